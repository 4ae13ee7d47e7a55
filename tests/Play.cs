using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Xml.Serialization;
using Euphorium;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Euphorium.Tests
{
    /// <summary>
    /// Runs Game1 as Program builds it, headless, and drives it through the virtual pad with a
    /// script: an iterator that yields once a frame (or yields another iterator to run it first).
    /// Every game runs on one long-lived thread and none is disposed, as MonoGame needs.
    /// </summary>
    public class Play
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        // Games that have run are kept, never disposed or finalized: MonoGame crashed here when
        // one was released before the next ran.
        private static readonly List<Game1> games = new List<Game1>();

        static Play()
        {
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.Start();
        }

        public readonly string Home = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid());
        public Game1 Game;
        public bool Exited;
        public int Frame;

        public string SavePath
        {
            get { return Path.Combine(Home, "SavedGames", "Euphorium", "save0001.sav"); }
        }

        public delegate void Seed(ref Game1.SaveGameData data);

        /// <summary>
        /// A fresh home folder; seed, where given, writes the save the game finds at its start.
        /// </summary>
        public Play(Seed seed = null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SavePath));
            if (seed != null)
            {
                Game1.SaveGameData data = new Game1.SaveGameData();
                data.normalModeLevel = new Game1.NormalModeLevel[70];
                seed(ref data);
                using (FileStream stream = File.Create(SavePath))
                {
                    new XmlSerializer(typeof(Game1.SaveGameData)).Serialize(stream, data);
                }
            }
        }

        /// <summary>
        /// Starts a game, runs the script to its end (or Exit Game), and returns when Run() does.
        /// </summary>
        public void Run(Func<IEnumerator> script, bool trial = true, int maxFrames = 60000)
        {
            Exception failure = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    Environment.SetEnvironmentVariable("HOME", Home);
                    Guide.SimulateTrialMode = trial;
                    Game = new Game1();
                    games.Add(Game);
                    Game.IsFixedTimeStep = false;
                    VirtualGamePad.Attach();
                    Script runner = new Script(this, script(), maxFrames);
                    Game.Components.Add(runner);
                    Game.Run();
                    Exited = true;
                    failure = runner.Failure;
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    Guide.SimulateTrialMode = true;
                    Release();
                    done.Set();
                }
            });
            done.Wait();
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        private static void Release()
        {
            foreach (Buttons button in new[] { Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Start, Buttons.LeftShoulder, Buttons.RightShoulder })
            {
                VirtualGamePad.SetButton(button, false);
            }
            VirtualGamePad.SetLeftStick(Vector2.Zero);
        }

        public T Get<T>(string field)
        {
            return (T)Field(field).GetValue(Game);
        }

        public void Set(string field, object value)
        {
            Field(field).SetValue(Game, value);
        }

        private static FieldInfo Field(string name)
        {
            return typeof(Game1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public string State
        {
            get { return Field("myState").GetValue(Game).ToString(); }
        }

        public Game1.SaveGameData Saved()
        {
            using (FileStream stream = File.OpenRead(SavePath))
            {
                return (Game1.SaveGameData)new XmlSerializer(typeof(Game1.SaveGameData)).Deserialize(stream);
            }
        }

        // Script steps

        public static IEnumerator Wait(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                yield return null;
            }
        }

        public static IEnumerator Until(Func<bool> condition, string what, int maxFrames = 20000)
        {
            for (int i = 0; !condition(); i++)
            {
                if (i == maxFrames)
                {
                    throw new TimeoutException("never reached: " + what);
                }
                yield return null;
            }
        }

        /// <summary>
        /// Holds a button three frames, then waits out the game's 15-frame repeat lockout.
        /// </summary>
        public static IEnumerator Press(Buttons button)
        {
            VirtualGamePad.SetButton(button, true);
            yield return Wait(3);
            VirtualGamePad.SetButton(button, false);
            yield return Wait(16);
        }

        public static IEnumerator Stick(float x, float y, int frames = 3)
        {
            VirtualGamePad.SetLeftStick(new Vector2(x, y));
            yield return Wait(frames);
            VirtualGamePad.SetLeftStick(Vector2.Zero);
            yield return Wait(16);
        }

        /// <summary>
        /// From a fresh start: Start picks the pad and opens the save; waits for the title menu.
        /// </summary>
        public IEnumerator ToTitle()
        {
            yield return Wait(5);
            yield return Press(Buttons.Start);
            yield return Until(() => Get<bool>("hasDeviceBeenChosen"), "save opened");
            yield return Wait(5);
        }

        /// <summary>
        /// From a fresh start: A on Normal Mode opens the level select.
        /// </summary>
        public IEnumerator ToLevelSelect()
        {
            yield return ToTitle();
            yield return Press(Buttons.A);
            yield return Until(() => State == "MODE_NORMAL_LEVELSELECT", "level select");
        }

        /// <summary>
        /// A on the level select starts the selected level; waits until its goal has faded.
        /// </summary>
        public IEnumerator StartLevel()
        {
            yield return Press(Buttons.A);
            yield return Until(() => State == "MODE_NORMAL" && Get<float>("fadeAlphaGame") <= 0, "level started");
        }

        /// <summary>
        /// Start pauses; LB slides the side menu in; down to "Return to Menu"; A.
        /// </summary>
        public IEnumerator ReturnToMenu()
        {
            yield return Press(Buttons.Start);
            yield return Press(Buttons.LeftShoulder);
            Menu_FreeMode panel = Get<Menu_FreeMode>("menu_freeMode");
            yield return Until(() => panel.getActive(), "settings panel in");
            while (panel.getItem() < 5)
            {
                yield return Stick(0, -1);
            }
            yield return Press(Buttons.A);
        }

        /// <summary>
        /// On the result screen: sets the destroyed count, for counts no blast can be aimed for,
        /// and lets the game's own result code take it from there.
        /// </summary>
        public IEnumerator ShowResult(int destroyed)
        {
            Set("normal_totalDestroyed", destroyed);
            yield return Wait(2);
        }

        public Game1.NormalModeLevel Level
        {
            get { return Get<Game1.NormalModeLevel[]>("normalLevels")[Get<int>("currentLevel") - 1]; }
        }

        public int Destroyed
        {
            get { return Get<int>("normal_totalDestroyed"); }
        }

        public bool ResultShown
        {
            get { return Get<bool>("hasFinishedSoundPlayed"); }
        }

        public bool Won
        {
            get { return Get<int>("currentLevel") <= 60 ? Destroyed >= Level.goalOrbs : Destroyed == Level.goalOrbs; }
        }

        /// <summary>
        /// Moves the cursor with the stick until its centre is on the target (the orbs move).
        /// </summary>
        public IEnumerator AimAt(Func<Vector2> target)
        {
            for (int i = 0; i < 1000; i++)
            {
                Vector2 distance = target() - new Vector2(Get<float>("cursorPosX") + 11, Get<float>("cursorPosY") + 11);
                if (Math.Abs(distance.X) <= 6 && Math.Abs(distance.Y) <= 6)
                {
                    break;
                }
                VirtualGamePad.SetLeftStick(new Vector2(Math.Abs(distance.X) > 6 ? Math.Sign(distance.X) : 0, Math.Abs(distance.Y) > 6 ? -Math.Sign(distance.Y) : 0));
                yield return null;
            }
            VirtualGamePad.SetLeftStick(Vector2.Zero);
            yield return Wait(2);
        }

        /// <summary>
        /// Where to aim: the middle of the pair of orbs (or the one orb) round which the blast at
        /// its fullest (11 * radius each side of the centre, less a margin for the orbs' drift)
        /// takes in the most orbs. The point follows the two orbs as they move.
        /// </summary>
        public Func<Vector2> Crowd()
        {
            Ball[] balls = Get<Ball[]>("balls");
            float reach = 8 * Get<int>("radius");
            int[] live = Enumerable.Range(0, Get<int>("ballAmount")).Where(i => !balls[i].getBlownUp()).ToArray();
            Func<int, int, Vector2> middle = (i, j) => (Position(i) + Position(j)) / 2;
            var best = (from i in live
                        from j in live
                        where i <= j
                        let centre = middle(i, j)
                        orderby live.Count(k => Math.Abs(Position(k).X - centre.X) < reach && Math.Abs(Position(k).Y - centre.Y) < reach) descending
                        select new { i, j }).First();
            return () => middle(best.i, best.j);
        }

        /// <summary>
        /// Aims at the crowd; chooses again once there, since the orbs have moved on the way.
        /// </summary>
        public IEnumerator AimAtCrowd()
        {
            yield return AimAt(Crowd());
            yield return AimAt(Crowd());
        }

        public Vector2 Position(int ball)
        {
            Ball orb = Get<Ball[]>("balls")[ball];
            return new Vector2(orb.getPosX(), orb.getPosY());
        }

        /// <summary>
        /// Aims at the most crowded orb, or at the emptiest corner, sets off the explosion with
        /// one A and waits for the result screen.
        /// </summary>
        public IEnumerator Shoot(bool hit)
        {
            yield return hit ? AimAtCrowd() : AimAt(() => new Vector2(144, 88));
            yield return Press(Buttons.A);
            yield return Until(() => ResultShown, "result shown");
        }

        /// <summary>
        /// Shoots at the crowd until a result is a win, retrying (A) each loss.
        /// </summary>
        public IEnumerator Win()
        {
            List<int> tries = new List<int>();
            for (int i = 0; ; i++)
            {
                yield return Shoot(true);
                if (Won)
                {
                    yield break;
                }
                tries.Add(Destroyed);
                if (i == 10)
                {
                    throw new Exception("no win in ten tries at level " + Get<int>("currentLevel") + ", destroyed: " + string.Join(", ", tries));
                }
                yield return Press(Buttons.A);
                yield return Until(() => Get<float>("fadeAlphaGame") <= 0, "level restarted");
            }
        }

        /// <summary>
        /// Steps the game's script one frame each Update, and exits the game when it ends.
        /// </summary>
        private class Script : GameComponent
        {
            private readonly Play play;
            private readonly Stack<IEnumerator> steps = new Stack<IEnumerator>();
            private readonly int maxFrames;
            public Exception Failure;

            public Script(Play play, IEnumerator script, int maxFrames) : base(play.Game)
            {
                this.play = play;
                this.maxFrames = maxFrames;
                steps.Push(script);
            }

            public override void Update(GameTime gameTime)
            {
                play.Frame++;
                try
                {
                    if (play.Frame > maxFrames)
                    {
                        throw new TimeoutException("script ran past " + maxFrames + " frames");
                    }
                    while (steps.Count > 0)
                    {
                        IEnumerator top = steps.Peek();
                        if (!top.MoveNext())
                        {
                            steps.Pop();
                        }
                        else if (top.Current is IEnumerator next)
                        {
                            steps.Push(next);
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                catch (Exception e)
                {
                    Failure = e;
                }
                Game.Exit();
            }
        }
    }
}
