using System.Collections;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static Euphorium.Tests.Play;

namespace Euphorium.Tests
{
    /// <summary>
    /// The rules the jobs rest on. Counts one orb either side of a goal cannot be aimed for, so
    /// these tests set normal_totalDestroyed on the result screen and let the game's own result
    /// code act on it.
    /// </summary>
    public class RuleTests
    {
        private static bool Open(Play play, int level)
        {
            return play.Get<LevelSelectBox[]>("normalLevelSelectBox")[level - 1].isActive();
        }

        [Fact]
        public void FullGameResultsUnlockOneLevelGiveTheMissByOneMedalAndSurviveARestart()
        {
            Play play = new Play();
            play.Run(() => Script(play), trial: false);
            // The next start loads what was saved.
            play.Run(() => Reload(play), trial: false);

            static IEnumerator Script(Play play)
            {
                yield return play.ToLevelSelect();
                // The full game does not open levels 2-4 by itself.
                Assert.False(Open(play, 2));
                yield return play.StartLevel();
                yield return play.Shoot(true);
                int goal = play.Level.goalOrbs;
                // Levels 1-60: one short is a loss, and gives the medal.
                yield return play.ShowResult(goal - 1);
                Assert.True(play.Get<Achievement>("ach_missOne").isActivated());
                Assert.Equal(1, play.Get<int>("totalAchievements"));
                // The goal or more wins; B after a win unlocks only the next level.
                yield return play.ShowResult(goal + 1);
                yield return Press(Buttons.B);
                Assert.Equal("MODE_NORMAL_LEVELSELECT", play.State);
                Assert.True(Open(play, 2));
                Assert.False(Open(play, 3));
                Game1.SaveGameData saved = play.Saved();
                Assert.True(saved.normalModeLevel[1].completed);
                Assert.False(saved.normalModeLevel[2].completed);
                Assert.True(saved.ach_missOne);
                // Levels 61-70 win only at the goal exactly: one over is a loss, and A retries.
                for (int i = 0; i < 3; i++)
                {
                    yield return Press(Buttons.RightShoulder);
                }
                yield return play.StartLevel();
                Assert.Equal(61, play.Get<int>("currentLevel"));
                yield return play.Shoot(false);
                yield return play.ShowResult(play.Level.goalOrbs + 1);
                yield return Press(Buttons.A);
                Assert.Equal(61, play.Get<int>("currentLevel"));
                Assert.Equal("MODE_NORMAL", play.State);
            }

            static IEnumerator Reload(Play play)
            {
                yield return play.ToLevelSelect();
                Game1.SaveGameData saved = play.Saved();
                Assert.True(Open(play, 2));
                Assert.False(Open(play, 3));
                Assert.Equal(saved.normalModeLevel[0].best, play.Level.best);
                Assert.True(play.Level.best > 0);
                Assert.True(play.Get<Achievement>("ach_missOne").isActivated());
                Assert.Equal(1, play.Get<int>("totalAchievements"));
                Assert.Equal(saved.totalOrbsDestroyed, play.Get<int>("free_totalDestroyed"));
                Assert.True(saved.totalOrbsDestroyed > 0);
                Assert.True(play.Get<Game1.SaveGameData>("saveGameData").time.Y * 60 + play.Get<Game1.SaveGameData>("saveGameData").time.Z >= saved.time.Y * 60 + saved.time.Z);
            }
        }

        [Fact]
        public void TrialOpensLevels2To4UnlocksNothingAndGivesNoMedal()
        {
            Play play = new Play();
            play.Run(() => Script(play));

            static IEnumerator Script(Play play)
            {
                yield return play.ToLevelSelect();
                Assert.True(Open(play, 2) && Open(play, 3) && Open(play, 4));
                Assert.False(Open(play, 5));
                yield return play.StartLevel();
                yield return play.Shoot(true);
                int goal = play.Level.goalOrbs;
                yield return play.ShowResult(goal - 1);
                Assert.False(play.Get<Achievement>("ach_missOne").isActivated());
                yield return play.ShowResult(goal);
                yield return Press(Buttons.B);
                Assert.Equal("MODE_NORMAL_LEVELSELECT", play.State);
                Assert.False(Open(play, 5));
            }
        }
    }
}
