/*
 * Three end-to-end tests of normal mode, run with the trial on, which is Play.Run's default. Each
 * test builds a Play with its own empty home folder and no save. It hands Run a local iterator
 * that the game steps once a frame, and each yielded helper such as Press, Stick or Until runs to
 * its end before the script goes on. Asserts read the game's private fields by name through
 * Play.Get, so a renamed field fails only when the test runs.
 */
using System.Collections;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static Euphorium.Tests.Play;

namespace Euphorium.Tests
{
    public class LevelTests
    {
        [Fact]
        public void LevelSelectMovesOverUnlockedLevelsAndSwitchesTabs()
        {
            Play play = new Play();
            play.Run(() => Script(play));

            static IEnumerator Script(Play play)
            {
                yield return play.ToLevelSelect();
                Assert.Equal(1, play.Get<int>("currentLevel"));
                yield return Press(Buttons.RightShoulder);
                // RB shows the second tab of levels (index 1), and the cursor lands on that tab's
                // first level, 21.
                Assert.Equal(1, play.Get<int>("levelSetDisplay"));
                Assert.Equal(21, play.Get<int>("currentLevel"));
                // Level 22 is locked: the cursor stays on 21.
                yield return Stick(1, 0);
                Assert.Equal(21, play.Get<int>("currentLevel"));
                yield return Press(Buttons.LeftShoulder);
                Assert.Equal(1, play.Get<int>("currentLevel"));
                // The trial opens level 2.
                yield return Stick(1, 0);
                Assert.Equal(2, play.Get<int>("currentLevel"));
                yield return Press(Buttons.B);
                Assert.Equal("TITLE", play.State);
            }
        }

        [Fact]
        public void PlayingALevelShowsTheResultAndAActsOnIt()
        {
            Play play = new Play();
            play.Run(() => Script(play));

            static IEnumerator Script(Play play)
            {
                yield return play.ToLevelSelect();
                yield return play.StartLevel();
                yield return play.Shoot(false);
                // Shoot(false) aims at the point (144, 88) rather than the crowd, but the blast
                // can still catch orbs, so the result may be a win or a loss and both paths are
                // handled.
                Assert.InRange(play.Destroyed, 0, play.Level.totalOrbs);
                if (!play.Won)
                {
                    // Loss: A retries the same level.
                    yield return Press(Buttons.A);
                    Assert.Equal("MODE_NORMAL", play.State);
                    Assert.Equal(1, play.Get<int>("currentLevel"));
                    Assert.False(play.Get<bool>("normalExplosionTrigger"));
                    Assert.Equal(0, play.Destroyed);
                    // Win starts aiming at once, so it has to wait until the retried level has
                    // faded in, as StartLevel does for the first start.
                    yield return Until(() => play.Get<float>("fadeAlphaGame") <= 0, "level restarted");
                    yield return play.Win();
                }
                // Win: A goes on to the next level.
                yield return Press(Buttons.A);
                Assert.Equal(2, play.Get<int>("currentLevel"));
                Assert.False(play.ResultShown);
                yield return Until(() => play.Get<float>("fadeAlphaGame") <= 0, "level 2 started");
                yield return play.Win();
                int best = play.Destroyed;
                // Win returns only once Won holds, and level 2 is at most 60, so Won means at
                // least goalOrbs were destroyed.
                Assert.InRange(best, play.Level.goalOrbs, play.Level.totalOrbs);
                yield return Press(Buttons.B);
                Assert.Equal("MODE_NORMAL_LEVELSELECT", play.State);
                // normalModeLevel is indexed from zero, so index 1 is level 2, the same offset
                // Level uses with currentLevel - 1.
                Assert.Equal(best, play.Saved().normalModeLevel[1].best);
            }
        }

        [Fact]
        public void StartPausesAndReturnToMenuSavesAndGoesBackToLevelSelect()
        {
            Play play = new Play();
            play.Run(() => Script(play));

            static IEnumerator Script(Play play)
            {
                yield return play.ToLevelSelect();
                yield return play.StartLevel();
                yield return Press(Buttons.Start);
                Assert.True(play.Get<bool>("isPaused"));
                yield return Press(Buttons.Start);
                Assert.False(play.Get<bool>("isPaused"));
                // A Play built without a seed writes no save, so the file can only have come from
                // ReturnToMenu.
                Assert.False(System.IO.File.Exists(play.SavePath));
                yield return play.ReturnToMenu();
                Assert.Equal("MODE_NORMAL_LEVELSELECT", play.State);
                Assert.True(System.IO.File.Exists(play.SavePath));
                Assert.False(play.Get<bool>("isPaused"));
                // The cursor moves on the first press right.
                yield return Stick(1, 0);
                Assert.Equal(2, play.Get<int>("currentLevel"));
            }
        }
    }
}
