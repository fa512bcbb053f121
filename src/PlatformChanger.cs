using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DoodleJump
{
    /// <summary>
    /// Maps the score to the platform kind, image, x position and monster direction for each
    /// platform that is recycled to the top.
    /// </summary>
    class PlatformChanger
    {
        const int SCORETOSHOWBROWN = 1000;
        const int SCORETOSHOWSPRING = 2000;
        const int SCORETOSHOWWHITE = 3000;
        const int SCORETOSHOWTRAMP = 5000;
        const int SCORETOSHOWBLUE = 8000;
        const int SCORETOSHOWMONSTERS = 10000;
        const int SCORETOSHOWMOREMONSTERS = 15000;

        /// <summary>
        /// Treats the platforms as a ring. With 10 platforms, index 9 gives 0 and index 4 gives 5.
        /// </summary>
        public int LastPlat(int i, int totalPlatforms)
        {
            // add 1 to i if we are not looking a the last plat
            // otherwise return 0
            if (i == totalPlatforms - 1)
            {
                return 0;
            }

            return ++i;
        }

        /// <summary>
        /// Screen Y grows downward, so subtracting the spacing places the new platform above the
        /// last one. For example, 300 - 80 gives 220.
        /// </summary>
        public float ResetToTop(float lastPlatTop, int platformSpacing)
        {
            // puts a new platform at the lastPlats top - the spacing between platforms
            return lastPlatTop - platformSpacing;
        }

        /// <summary>
        /// Returns 1 to 6 for a platform kind, or 11 to 13 for a monster. The harder kinds only
        /// become reachable as the score passes each threshold.
        /// </summary>
        public int NewPlatType(int score, int lastPlatType)
        {
            int roll; // picks the plat type we need to move to top

            Random rand = new Random();

            // get a value depending on the score
            // the better the score the more challenging gets
            if (score > SCORETOSHOWMOREMONSTERS)
            {
                // Above 15000 the roll is 7 to 25, so kind 1 can only come from a blocked 7 to 10.
                roll = rand.Next(7, 26);
                // prevent the type 16 status line being picked
                if (roll == 16)
                {
                    // Moving 16 up to 17 means kind 5 is never returned above 15000, and 17 gives
                    // kind 6.
                    roll = 17;
                }
            }
            else if (score > SCORETOSHOWMONSTERS)
            {
                // Next(21) gives 0 to 20, so only a roll of 20 can reach the monster branch.
                roll = rand.Next(21);
            }
            else if (score > SCORETOSHOWBLUE)
            {
                roll = rand.Next(20);
            }
            else if (score > SCORETOSHOWTRAMP)
            {
                roll = rand.Next(17);
            }
            else if (score > SCORETOSHOWWHITE)
            {
                roll = rand.Next(16);
            }
            else if (score > SCORETOSHOWSPRING)
            {
                roll = rand.Next(12);
            }
            else if (score > SCORETOSHOWBROWN)
            {
                roll = rand.Next(11);
            }
            else
            {
                // Below 1000 the roll is 0 to 6, which always ends as kind 1.
                roll = rand.Next(7);
            }

            // determine the new plat type based on the random number we picked
            if (roll >= 20 && lastPlatType < 10 && lastPlatType != 2)
            {
                // The upper bound is exclusive, so this gives 11, 12 or 13.
                return rand.Next(11, 14);
            }
            else if (roll >= 17)
            {
                return 6;
            }
            else if (roll >= 16)
            {
                return 5;
            }
            else if (roll >= 12)
            {
                return 4;
            }
            else if (roll >= 11)
            {
                return 3;
            }
            // a monster cant spawn in succession
            // same goes for the broken plat
            else if (roll >= 7 && lastPlatType < 10 && lastPlatType != 2)
            {
                // After a monster or a kind 2, a roll of 7 to 10 gives kind 1 instead.
                return 2;
            }
            else { return 1; }
        }

        /// <summary>
        /// Any kind without a case falls back to the plain platform image.
        /// </summary>
        public string NewPlatImage(int newPlatType)
        {
            // determine the image for the new plat
            switch (newPlatType)
            {
                case 1:
                    return "image_plat01";
                // the broken plat is dependend on the plat02 being on the bottom

                case 2:
                    return "image_plat02";
                case 3:
                    return "image_plat03";
                case 4:
                    return "image_plat04";
                case 5:
                    return "image_plat05";
                case 6:
                    return "image_plat06";

                case 11:
                    return "image_monster01";
                case 12:
                    return "image_monster02";
                case 13:
                    return "image_monster03";
                case 14:
                    return "image_monster04";
                default:
                    return "image_plat01";
            }
        }

        /// <summary>
        /// Seeding with the score makes the same score always give the same x. The result is 0 to
        /// displayWidth - platWidth - 1. A platform wider than the display makes Next throw.
        /// </summary>
        public int NewLeftPos(int score, int displayWidth, int platWidth)
        {
            // where on the x axis should it be?
            Random rand = new Random(score);

            // from 0 to maximum space left
            return rand.Next(displayWidth - platWidth);
        }

        public char SetDirection()
        {
            // set the direction the monster should go in
            Random rand = new Random();

            if (rand.Next(2) == 0)
            {
                return 'l';
            }
            else
            {
                return 'r';
            }
        }
    }
}
