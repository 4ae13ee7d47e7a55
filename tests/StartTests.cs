/*
 * Drives the game from launch. The first test waits ten frames, then uses reflection to check that
 * each Texture2D, SpriteFont, Song and SoundEffect instance field of Game1 holds a value, that the
 * state is TITLE and that the title fade has begun. The second walks the title menu, checks the
 * menu song is playing, and picks option 2, Exit Game. Both read play.Exited to tell a game exit
 * from a script that simply ran out.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;
using static Euphorium.Tests.Play;

namespace Euphorium.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsLoadsEveryAssetDrawsTheTitleAndExits()
        {
            Play play = new Play();
            play.Run(() => Script(play));
            Assert.True(play.Exited);

            static IEnumerator Script(Play play)
            {
                yield return Wait(10);
                // Every texture, font, song and sound field that LoadContent fills is loaded.
                FieldInfo[] assets = typeof(Game1).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(Texture2D) || f.FieldType == typeof(SpriteFont) || f.FieldType == typeof(Song) || f.FieldType == typeof(Microsoft.Xna.Framework.Audio.SoundEffect)).ToArray();
                // Assert.All passes on an empty array, so this floor catches a filter that matched
                // too few fields.
                Assert.True(assets.Length >= 85);
                Assert.All(assets, f => Assert.NotNull(f.GetValue(play.Game)));
                Assert.Equal("TITLE", play.State);
                // The title's fade counts down in Draw, so the title has been drawn.
                Assert.True(play.Get<float>("fadeAlpha") < 1);
            }
        }

        [Fact]
        public void StartPicksThePadPlaysTheMenuSongAndExitGameEndsTheProgram()
        {
            Play play = new Play();
            // The frame cap ends a run that never exits; Exited being true shows the game itself
            // ended it.
            play.Run(() => Script(play), maxFrames: 3000);
            // Exit Game ended Run() before the script ran out.
            Assert.True(play.Exited);
            // The chosen option stays readable after exit: 2 is Exit Game.
            Assert.Equal(2, play.Get<int>("titleOption"));

            static IEnumerator Script(Play play)
            {
                yield return play.ToTitle();
                Assert.True(play.Get<bool>("hasControllerBeenChosen"));
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
                Assert.Same(play.Get<Song>("menuSong"), MediaPlayer.Queue.ActiveSong);
                // Down moves from option 0 to 1, up back to 0; two more downs reach 2 before A.
                yield return Stick(0, -1);
                Assert.Equal(1, play.Get<int>("titleOption"));
                yield return Stick(0, 1);
                Assert.Equal(0, play.Get<int>("titleOption"));
                yield return Stick(0, -1);
                yield return Stick(0, -1);
                yield return Press(Buttons.A);
                // Not reached: Exit Game has ended the game.
                yield return Wait(100000);
            }
        }
    }
}
