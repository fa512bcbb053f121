/*
 * Checks PlatformChanger by sampling and by fixed values. Kinds calls NewPlatType 3000 times for
 * one score and previous kind and keeps the distinct results, so a kind too rare to show in that
 * sample would go unnoticed.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DoodleJump.Tests
{
    public class PlatformChangerTests
    {
        readonly PlatformChanger changer = new PlatformChanger();

        HashSet<int> Kinds(int score, int lastPlatType)
        {
            HashSet<int> kinds = new HashSet<int>();
            for (int i = 0; i < 3000; i++)
                kinds.Add(changer.NewPlatType(score, lastPlatType));
            return kinds;
        }

        [Fact]
        public void EachScoreBandGivesItsKinds()
        {
            // Score 500 yields only kind 1; score 1500 adds kind 2.
            Assert.Equal(new[] { 1 }, Kinds(500, 1));
            Assert.Equal(new[] { 1, 2 }, Kinds(1500, 1).OrderBy(k => k));
            Assert.DoesNotContain(Kinds(9000, 1), k => k > 10);
            Assert.Contains(Kinds(12000, 1), k => k >= 11 && k <= 13);
            // After kind 11 or kind 2, neither kind 2 nor any kind above 10 follows.
            Assert.DoesNotContain(Kinds(12000, 11), k => k > 10 || k == 2);
            Assert.DoesNotContain(Kinds(12000, 2), k => k > 10 || k == 2);
            HashSet<int> top = Kinds(20000, 1);
            Assert.DoesNotContain(5, top);
            Assert.Contains(6, top);
        }

        [Fact]
        public void PlatformsFormARingAndRestackAboveTheLastOne()
        {
            // Both pairs fit (index + 1) mod count: 8 of 9 wraps to 0, and 4 gives 5.
            Assert.Equal(0, changer.LastPlat(8, 9));
            Assert.Equal(5, changer.LastPlat(4, 9));
            // Expected value is 300 - 133.
            Assert.Equal(167f, changer.ResetToTop(300, 133));
        }

        [Fact]
        public void LeftPositionFitsTheScreenAndRepeatsForOneScore()
        {
            for (int score = 0; score < 2000; score += 7)
            {
                // For width 640 and image width 114, x must lie in 0 to 525, and the same score
                // must give the same x.
                int x = changer.NewLeftPos(score, 640, 114);
                Assert.InRange(x, 0, 640 - 114 - 1);
                Assert.Equal(x, changer.NewLeftPos(score, 640, 114));
            }
        }
    }
}
