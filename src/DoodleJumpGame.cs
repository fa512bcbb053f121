using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO;
using System.Xml.Serialization;

namespace DoodleJump
{
    class PhysicsChecker
    {
        private const int WIDTHPADDING = 40;
        private const int HEIGHTPADDING = 34;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern uint MessageBox(IntPtr hWnd, String text, String caption, uint type);

        public bool IsOnTop(Shape movingObject, Shape staticObject)
        {
            // The figure counts as on top when its bottom edge lies strictly inside the platform's
            // vertical span. WIDTHPADDING is trimmed from both sides, so a figure hanging over an
            // edge by less than 40 px does not land. Disabled platforms never catch it.
            if (staticObject.Enabled && (movingObject.Y + movingObject.Height > staticObject.Y && movingObject.Y + movingObject.Height < staticObject.Y + staticObject.Height) && (movingObject.X + movingObject.Width - WIDTHPADDING > staticObject.X && movingObject.X + WIDTHPADDING < staticObject.X + staticObject.Width))
                return true;
            else return false;
        }

        public bool IsOnBottom(Shape movingObject, Shape staticObject)
        {
            // Tests a head bump. The figure's top is below the platform's top, and its top plus
            // HEIGHTPADDING is above the platform's bottom. The same horizontal trim applies, and
            // disabled platforms, such as a stomped monster, never hit it.
            if (staticObject.Enabled && (movingObject.Y + HEIGHTPADDING < staticObject.Y + staticObject.Height) && (movingObject.Y > staticObject.Y) && (movingObject.X + movingObject.Width - WIDTHPADDING > staticObject.X && movingObject.X + WIDTHPADDING < staticObject.X + staticObject.Width))
                return true;
            else return false;
        }

        public bool BulletIsOnBottom(Shape movingObject, Shape platform)
        {
            // The shot's top edge must lie strictly inside the platform's vertical span, with full
            // horizontal overlap and no padding. Disabled platforms never stop it.
            if (platform.Enabled && movingObject.Y < platform.Y + platform.Height && movingObject.Y > platform.Y && movingObject.X + movingObject.Width > platform.X && movingObject.X < platform.X + platform.Width)
                return true;
            else return false;
        }
    }

    public class Label
    {
        public SpriteFont Font;
        public Column[] Columns;
        public bool Enabled;

        public Label(int columns)
        {
            Columns = new Column[columns];
        }

        /// <summary>
        /// Text and Position act on the first column only, so a Label built with zero columns
        /// throws here.
        /// </summary>
        public string Text
        {
            get { return Columns[0].Text; }
            set { Columns[0].Text = value; }
        }

        public Vector2 Position
        {
            get { return Columns[0].Position; }
            set { Columns[0].Position = value; }
        }

        public struct Column
        {
            public Vector2 Position;
            public string Text;
            public Color Color;
        }
    }

    public class ScoreList
    {
        //High scores data file.
        public string HighScoresFilename;

        //Flag indiciating whether the high scores table
        //has been loaded.
        public bool Loaded = false;

        //Fonts.
        public Section Title, NamesTitle, Names, ScoresTitle, Scores;

        public HighScoreData Data;

        //Constructor.
        public ScoreList(string filename)
        {
            HighScoresFilename = filename;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern uint MessageBox(IntPtr hWnd, String text, String caption, uint type);

        public string GetPlayerNamesString(HighScoreData data)
        {
            string names = "";
            for (int i = 0; i < data.Count; i++)
            {
                // A null name marks an unused slot. Such slots are skipped rather than printed as
                // blank lines.
                if (data.PlayerName[i] != null)
                {
                    string name = "";
                    // The first letter is always capitalised. An empty name would throw here.
                    name += Char.ToUpper(data.PlayerName[i][0]);
                    for (int k = 1; k < data.PlayerName[i].Length; k++)
                    {

                        if (data.PlayerName[i][k] == '.')
                        {
                            name += ' ';
                            // A dot is shown as a space and the next letter is capitalised, so
                            // "first.last" reads "First Last". The ++k skips that letter in the
                            // loop. A name ending in a dot would index past its end.
                            name += Char.ToUpper(data.PlayerName[i][++k]);
                        }
                        else name += data.PlayerName[i][k];

                        // Cuts long names after index 16 and adds "..." so the names column keeps
                        // a bounded width.
                        if (k >= 16)
                        {
                            name += "...";
                            break;
                        }
                    }
                    names += name + '\n';
                }
            }

            return names;
        }

        public string GetScoresString(HighScoreData data)
        {
            string scores = "";
            for (int i = 0; i < data.Count; i++)
            {
                // Zero marks an unused slot, so empty rows print nothing. A name can then be
                // listed with no score beside it, which shifts the two columns out of step.
                if (data.Score[i] != 0)
                {
                    scores += data.Score[i].ToString() + '\n';
                }
            }

            return scores;
        }

        //Construct a new, empty high score table.
        public HighScoreData DefaultScoreData()
        {
            return new HighScoreData(10);
        }

        public void SaveHighScore(HighScoreData data, int score)
        {
            int insertIndex = -1;
            int PlayerUserIndex = -1;
            int UserScoreIndex = -1;
            bool PlayerUserScoreExist = false;

            // Walking from the bottom up leaves insertIndex at the highest slot whose score is
            // beaten, which is the insert slot. An existing entry under the user's name is
            // recorded too. If that name appears more than once, the topmost one wins.
            for (int i = data.Count - 1; i >= 0; i--)
            {
                if (score > data.Score[i])
                    insertIndex = i;
                if (data.PlayerName[i] == Environment.UserName)
                {
                    PlayerUserScoreExist = true;
                    PlayerUserIndex = i;
                }

            }

            if (insertIndex > -1)
            {
                //Check if the player has a save file and if the new score for the current level is higher
                if (PlayerUserScoreExist && score > data.Score[PlayerUserIndex])
                    UserScoreIndex = PlayerUserIndex;
                else if (!PlayerUserScoreExist)//Else save to the last file
                    UserScoreIndex = data.Count - 1;
                if (UserScoreIndex > -1)
                {
                    // Moves each entry from the insert slot down to the source slot one place
                    // down, dropping the entry at the source. Example with scores 50,40,30,20
                    // where this user holds 20 and scores 35: the insert slot is 2 and the source
                    // is 3, so 30 moves to slot 3 and 35 goes in at 2.
                    for (int i = UserScoreIndex; i > insertIndex; i--)
                    {
                        data.PlayerName[i] = data.PlayerName[i - 1];
                        data.Score[i] = data.Score[i - 1];
                    }

                    data.PlayerName[insertIndex] = Environment.UserName;
                    data.Score[insertIndex] = score;

                    SaveToFile(data);
                }
            }
        }

        private void SaveToFile(HighScoreData data)
        {

            // FileMode.Create truncates any existing file, so each save rewrites the whole table.
            FileStream stream = File.Open(HighScoresFilename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            XmlSerializer ser = new XmlSerializer(typeof(HighScoreData));
            ser.Serialize(stream, data);
            stream.Close();

        }

        //Loads the high score table from disk.
        public HighScoreData LoadFromFile()
        {
            HighScoreData data = new HighScoreData(10);

            FileStream stream = null;

            try
            {
                stream = File.Open(HighScoresFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                XmlSerializer ser = new XmlSerializer(typeof(HighScoreData));
                data = (HighScoreData)ser.Deserialize(stream);
            }
            catch (FileNotFoundException)
            {
                data = DefaultScoreData();
                SaveToFile(data);
            }
            catch (InvalidOperationException)
            {
                data = DefaultScoreData();
                SaveToFile(data);
            }
            finally
            {
                if (stream != null) stream.Close();
            }
            return data;
        }

        //The high score table.
        [Serializable]
        public struct HighScoreData
        {
            public string[] PlayerName;
            public int[] Score;
            public int Count;

            public HighScoreData(int count)
            {
                PlayerName = new string[count];
                Score = new int[count];
                Count = count;
            }
        }

        //Encapsulates fonts and other meta-data for various sections of the Highscore List.
        public struct Section
        {
            public SpriteFont Font;
            public Vector2 Position;
            public Color Color;
            public string Text;
        }
    }
}
