/*
 * Checks that saved data shapes the level select at start: one test seeds a play time and reads it
 * back on the stats tab, then scrolls that tab; the other seeds level 5 as opened with a best of 9
 * and finds both. Each builds a Play with a delegate that edits the Game1.SaveGameData by ref,
 * then runs a script whose yields hand frames and input to the game.
 */
using System.Collections;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static Euphorium.Tests.Play;

namespace Euphorium.Tests
{
    public class SaveTests
    {
        [Fact]
        public void StatsTabShowsTimePlayedAndScrolls()
        {
            // Read as hours, minutes and seconds (1:05:07); the seconds stay open in the pattern
            // below because the game timer keeps counting.
            Play play = new Play((ref Game1.SaveGameData data) => data.time = new Microsoft.Xna.Framework.Vector3(1, 5, 7));
            play.Run(() => Script(play));

            static IEnumerator Script(Play play)
            {
                yield return play.ToLevelSelect();
                for (int i = 0; i < 4; i++)
                {
                    yield return Press(Buttons.RightShoulder);
                }
                // Three presses reach level 61 in other tests, so a fourth passes the last level
                // set onto the stats tab.
                Assert.Equal(4, play.Get<int>("levelSetDisplay"));
                // Loaded time, counted on by the game timer: h:mm:ss.
                Assert.Matches(@"^1:05:[0-5][0-9]$", play.Get<string>("timeString"));
                int top = play.Get<int>("startYPos");
                yield return Stick(0, -1);
                // One stick push down scrolls startYPos by exactly -100, and one push up restores
                // it.
                Assert.Equal(top - 100, play.Get<int>("startYPos"));
                yield return Stick(0, 1);
                Assert.Equal(top, play.Get<int>("startYPos"));
                // A starts no level from the stats tab.
                yield return Press(Buttons.A);
                Assert.Equal("MODE_NORMAL_LEVELSELECT", play.State);
            }
        }

        [Fact]
        public void ASavedGameOpensItsLevelsAndBestsAtTheNextStart()
        {
            Play play = new Play((ref Game1.SaveGameData data) =>
            {
                // Zero-based: index 4 is level 5, just as winning level 1 marks index 1 for level
                // 2.
                data.normalModeLevel[4].completed = true;
                data.normalModeLevel[4].best = 9;
            });
            play.Run(() => Script(play));

            static IEnumerator Script(Play play)
            {
                yield return play.ToLevelSelect();
                for (int i = 0; i < 5; i++)
                {
                    yield return Stick(1, 0);
                }
                // Level 5 opened from the save; level 6 was never won.
                Assert.Equal(5, play.Get<int>("currentLevel"));
                Assert.Equal(9, play.Level.best);
            }
        }
    }
}
