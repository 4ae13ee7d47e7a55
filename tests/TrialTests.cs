using System.Collections;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static Euphorium.Tests.Play;

namespace Euphorium.Tests
{
    public class TrialTests
    {
        [Fact]
        public void FreeModeOpensTheTrialScreenWhereXGoesBackAndBQuits()
        {
            Play play = new Play();
            play.Run(() => Script(play));
            Assert.True(play.Exited);
            Assert.Equal("TRIALNAG", play.State);

            static IEnumerator Script(Play play)
            {
                yield return play.ToTitle();
                yield return Stick(0, -1);
                yield return Press(Buttons.A);
                Assert.Equal("TRIALNAG", play.State);
                // Nobody is signed in: X asks for a sign-in and goes back to the title.
                yield return Press(Buttons.X);
                Assert.Equal("TITLE", play.State);
                yield return Press(Buttons.A);
                Assert.Equal("TRIALNAG", play.State);
                yield return Press(Buttons.B);
                // Not reached: B has ended the game.
                yield return Wait(100000);
            }
        }

        [Fact]
        public void TrialJumpsFromLevel4To21AndWinning61OpensTheTrialScreen()
        {
            Play play = new Play();
            play.Run(() => Script(play));

            static IEnumerator Script(Play play)
            {
                yield return play.ToLevelSelect();
                for (int i = 0; i < 3; i++)
                {
                    yield return Stick(1, 0);
                }
                Assert.Equal(4, play.Get<int>("currentLevel"));
                yield return play.StartLevel();
                yield return play.Win();
                yield return Press(Buttons.A);
                Assert.Equal(21, play.Get<int>("currentLevel"));
                Assert.Equal("MODE_NORMAL", play.State);
                // Back to the level select by the side menu, then to level 61.
                yield return Until(() => play.Get<float>("fadeAlphaGame") <= 0, "level 21 started");
                yield return play.ReturnToMenu();
                for (int i = 0; i < 3; i++)
                {
                    yield return Press(Buttons.RightShoulder);
                }
                Assert.Equal(61, play.Get<int>("currentLevel"));
                yield return play.StartLevel();
                yield return play.Shoot(false);
                // Level 61's goal is exactly 0 of 100 orbs, which no blast can be aimed for: the
                // count is set, and the game's own result screen takes it from there.
                yield return play.ShowResult(0);
                yield return Press(Buttons.A);
                Assert.Equal("TRIALNAG", play.State);
            }
        }
    }
}
