using System.Collections;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;
using static Euphorium.Tests.Play;

namespace Euphorium.Tests
{
    /// <summary>
    /// Jobs of the full game: each test's own code sets the trial off (Play.Run's trial: false).
    /// </summary>
    public class FullGameTests
    {
        /// <summary>
        /// While paused: RB slides the jukebox in and waits until it rests.
        /// </summary>
        private static IEnumerator OpenJukebox(Play play)
        {
            yield return Press(Buttons.Start);
            yield return Press(Buttons.RightShoulder);
            Menu_Jukebox jukebox = play.Get<Menu_Jukebox>("menu_JukeBox");
            // It takes input once it rests 300 px inside the play area's right edge.
            yield return Until(() => jukebox.getActive() && jukebox.getPosition().X == 852, "jukebox in");
        }

        /// <summary>
        /// From the first song (item 0): down, down, right and down reach "Kitty!" (item 10); A
        /// picks it; RB closes the jukebox and Start resumes.
        /// </summary>
        private static IEnumerator PickKittyAndResume(Play play)
        {
            Menu_Jukebox jukebox = play.Get<Menu_Jukebox>("menu_JukeBox");
            while (jukebox.getItem() < 2)
            {
                yield return Stick(0, -1);
            }
            yield return Stick(0, -1);
            yield return Stick(1, 0);
            yield return Stick(0, -1);
            Assert.Equal(10, jukebox.getItem());
            yield return Press(Buttons.A);
            Assert.Equal(4, play.Get<int>("currentSFX"));
            yield return Press(Buttons.RightShoulder);
            yield return Until(() => !jukebox.getActive(), "jukebox out");
            yield return Press(Buttons.Start);
            Assert.False(play.Get<bool>("isPaused"));
        }

        /// <summary>
        /// Free mode: aims at the crowd, one A, and waits until the chain is over (or, where
        /// given, until done holds). The orbs can all slip out of the growing blast (about one
        /// shot in forty), so up to three shots are taken until one destroys an orb.
        /// </summary>
        private static IEnumerator FreeShot(Play play, System.Func<bool> done = null)
        {
            int before = play.Get<int>("free_totalDestroyed");
            for (int i = 0; i < 3 && play.Get<int>("free_totalDestroyed") == before; i++)
            {
                yield return play.AimAtCrowd();
                yield return Press(Buttons.A);
                yield return Until(() => done != null && done() || play.Get<Explosion>("explosion").getTime() == -1 && play.Get<int>("comboCount") == 0, "chain over");
            }
            Assert.True(play.Get<int>("free_totalDestroyed") > before);
        }

        private static IEnumerator ToFreeMode(Play play)
        {
            yield return play.ToTitle();
            yield return Stick(0, -1);
            yield return Press(Buttons.A);
            Assert.Equal("MODE_FREE", play.State);
        }

        [Fact]
        public void JukeboxPlaysASongAndKittyCountsEachDestroyedOrb()
        {
            Play play = new Play();
            play.Run(() => Script(play), trial: false);

            static IEnumerator Script(Play play)
            {
                yield return play.ToLevelSelect();
                yield return play.StartLevel();
                yield return OpenJukebox(play);
                yield return Stick(0, -1);
                yield return Press(Buttons.A);
                Assert.Equal(1, play.Get<int>("currentSong"));
                Assert.Same(play.Get<Song>("music2"), MediaPlayer.Queue.ActiveSong);
                yield return PickKittyAndResume(play);
                yield return play.Shoot(true);
                Assert.True(play.Destroyed > 0);
                Assert.Equal(play.Destroyed, play.Get<int>("kittyCount"));
            }
        }

        [Fact]
        public void FreeModeDestroysOrbsResetsChangesSettingsAndKeepsTheTotal()
        {
            Play play = new Play();
            play.Run(() => Script(play), trial: false);

            static IEnumerator Script(Play play)
            {
                yield return ToFreeMode(play);
                yield return Wait(60);
                yield return FreeShot(play);
                // Explosions go off whenever none is running.
                yield return FreeShot(play);
                Ball[] balls = play.Get<Ball[]>("balls");
                Assert.Contains(balls, b => b.getBlownUp());
                yield return Press(Buttons.Y);
                Assert.All(balls, b => Assert.False(b.getBlownUp()));
                // The panel: orb amount is its first item; the stick left lowers it.
                yield return Press(Buttons.Start);
                yield return Press(Buttons.LeftShoulder);
                Menu_FreeMode panel = play.Get<Menu_FreeMode>("menu_freeMode");
                yield return Until(() => panel.getActive(), "settings panel in");
                Assert.Equal(1, panel.getItem());
                yield return Stick(-1, 0, 10);
                Assert.InRange(play.Get<int>("ballAmount"), 160, 174);
                yield return Stick(0, -1);
                int speed = (int)(play.Get<float>("ballSpeed") * 5);
                yield return Stick(1, 0);
                Assert.Equal(speed + 1, (int)System.Math.Round(play.Get<float>("ballSpeed") * 5));
                while (panel.getItem() < 5)
                {
                    yield return Stick(0, -1);
                }
                yield return Press(Buttons.A);
                Assert.Equal("TITLE", play.State);
                Assert.Equal(play.Get<int>("free_totalDestroyed"), play.Saved().totalOrbsDestroyed);
            }
        }

        [Fact]
        public void MedalsUnlockShowTheBannerAndAreSaved()
        {
            Play play = new Play((ref Game1.SaveGameData data) =>
            {
                data.totalOrbsDestroyed = 4999;
                data.kittyCount = 1999;
            });
            play.Run(() => Script(play), trial: false);
            Game1.SaveGameData saved = play.Saved();
            Assert.True(saved.ach_orbs1);
            Assert.True(saved.ach_kitty);
            Assert.Equal(2, saved.totalAchievements);

            static IEnumerator Script(Play play)
            {
                yield return ToFreeMode(play);
                Assert.Equal(4999, play.Get<int>("free_totalDestroyed"));
                yield return OpenJukebox(play);
                yield return PickKittyAndResume(play);
                Achievement orbs = play.Get<Achievement>("ach_orbs1"), kitty = play.Get<Achievement>("ach_kitty");
                yield return FreeShot(play, () => orbs.isActivated() && kitty.isActivated());
                Assert.True(orbs.isActivated() && kitty.isActivated());
                // The banner shows the medal just won.
                Assert.True(play.Get<int>("achTimer") > 0);
                Assert.Contains(play.Get<Achievement>("currentAch"), new[] { orbs, kitty });
                yield return play.ReturnToMenu();
                Assert.Equal("TITLE", play.State);
            }
        }

        [Fact]
        public void WinningLevel70RollsTheCreditsAndAReturnsToTheTitle()
        {
            Play play = new Play((ref Game1.SaveGameData data) =>
            {
                for (int i = 60; i < 70; i++)
                {
                    data.normalModeLevel[i].completed = true;
                }
            });
            play.Run(() => Script(play), trial: false);

            static IEnumerator Script(Play play)
            {
                yield return play.ToLevelSelect();
                for (int i = 0; i < 3; i++)
                {
                    yield return Press(Buttons.RightShoulder);
                }
                yield return Stick(0, -1);
                for (int i = 0; i < 4; i++)
                {
                    yield return Stick(1, 0);
                }
                Assert.Equal(70, play.Get<int>("currentLevel"));
                yield return play.StartLevel();
                yield return play.Shoot(true);
                // Level 70 needs exactly 174 of 175 orbs, which cannot be aimed for: the count is
                // set, and the game's own result screen takes it from there.
                yield return play.ShowResult(174);
                yield return Press(Buttons.A);
                Assert.Equal("CREDITS", play.State);
                // A does nothing until the credits reach their end; the stick up speeds them.
                yield return Press(Buttons.A);
                Assert.Equal("CREDITS", play.State);
                Microsoft.Xna.Framework.Vector2 up = new Microsoft.Xna.Framework.Vector2(0, 1);
                VirtualGamePad.SetLeftStick(up);
                yield return Until(() => play.Get<float>("creditsYPos") <= -2250, "credits end", 2000);
                VirtualGamePad.SetLeftStick(Microsoft.Xna.Framework.Vector2.Zero);
                yield return Press(Buttons.A);
                Assert.Equal("TITLE", play.State);
            }
        }
    }
}
