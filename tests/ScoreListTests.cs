/*
 * Each test gets a fresh instance with its own random temporary file, which ScoreList writes and
 * Dispose deletes. Table fills the first slots of the default table with names player0, player1
 * and so on and the given scores, leaving the rest at their defaults.
 */
using System;
using System.IO;
using Xunit;

namespace DoodleJump.Tests
{
    public class ScoreListTests : IDisposable
    {
        readonly string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly ScoreList list;

        public ScoreListTests()
        {
            list = new ScoreList(file);
        }

        public void Dispose()
        {
            // File.Delete does nothing when the file was never written, as in the tests that
            // expect no save.
            File.Delete(file);
        }

        ScoreList.HighScoreData Table(params int[] scores)
        {
            // Assumes the default table has at least as many slots as scores given; the tests
            // below expect ten.
            ScoreList.HighScoreData data = list.DefaultScoreData();
            for (int i = 0; i < scores.Length; i++)
            {
                data.PlayerName[i] = "player" + i;
                data.Score[i] = scores[i];
            }
            return data;
        }

        [Fact]
        public void SavedScoreIsInsertedInItsSlotAndReadBack()
        {
            // 35 beats 30, so it takes index 2 under the current user's name, the later entries
            // shift down one, and the last slot is dropped.
            list.SaveHighScore(Table(50, 40, 30, 20), 35);

            ScoreList.HighScoreData read = list.LoadFromFile();
            Assert.Equal(new[] { 50, 40, 35, 30, 20, 0, 0, 0, 0, 0 }, read.Score);
            Assert.Equal(Environment.UserName, read.PlayerName[2]);
            Assert.Equal("player2", read.PlayerName[3]);
        }

        [Fact]
        public void OwnEntryIsReplacedOnlyWhenBeaten()
        {
            ScoreList.HighScoreData data = Table(50, 40, 30, 20);
            data.PlayerName[2] = Environment.UserName;

            // The user's own 30 at index 2 is not beaten by 25, so no file is written.
            list.SaveHighScore(data, 25);
            Assert.False(File.Exists(file));

            // 45 lands at index 1 and the old own entry is removed, so 20 moves up: 50, 45, 40,
            // 20.
            list.SaveHighScore(data, 45);
            ScoreList.HighScoreData read = list.LoadFromFile();
            Assert.Equal(new[] { 50, 45, 40, 20, 0, 0, 0, 0, 0, 0 }, read.Score);
            Assert.Equal(Environment.UserName, read.PlayerName[1]);
        }

        [Fact]
        public void ScoreThatBeatsNoEntryIsNotSaved()
        {
            // 5 beats none of ten filled entries.
            list.SaveHighScore(Table(90, 80, 70, 60, 50, 40, 30, 20, 10, 10), 5);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void MissingOrCorruptFileGivesAnEmptyTableAndWritesIt()
        {
            ScoreList.HighScoreData missing = list.LoadFromFile();
            Assert.Equal(10, missing.Count);
            Assert.True(File.Exists(file));

            // Unreadable text yields zero scores and null names, and the third load shows the
            // empty table was written back.
            File.WriteAllText(file, "not a score table");
            ScoreList.HighScoreData corrupt = list.LoadFromFile();
            Assert.Equal(new int[10], corrupt.Score);
            Assert.Equal(new string[10], corrupt.PlayerName);
            Assert.Equal(new int[10], list.LoadFromFile().Score);
        }

        [Fact]
        public void TableTextCapitalisesSplitsAndCutsNamesAndSkipsEmptySlots()
        {
            ScoreList.HighScoreData data = Table(300, 200);
            data.PlayerName[0] = "john.smith";
            data.PlayerName[1] = "abcdefghijklmnopqrstu";

            // Each dot-separated part is capitalised, and the 21-letter name is cut to 17 letters
            // plus three dots; empty slots add no lines.
            Assert.Equal("John Smith\nAbcdefghijklmnopq...\n", list.GetPlayerNamesString(data));
            Assert.Equal("300\n200\n", list.GetScoresString(data));
        }
    }
}
