using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using TitanTale.Save;
using TitanTale.Screens;
using TitanTale.Stubs;
using Xunit;

namespace TitanTale.Tests
{
    /// <summary>
    /// The one running game that every test shares: MonoGame runs one Game at a time, on the
    /// thread that made it, so the game lives on a thread of its own and the tests hand it work.
    /// The saves go to a fresh folder, so each run starts as a first start.
    /// </summary>
    public sealed class GameFixture : IDisposable
    {
        private static readonly FieldInfo platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance);
        private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private readonly Thread thread;
        private Exception crash;

        internal TitanTale Game;
        private bool started;

        /// <summary>
        /// What the start showed, frame by frame: the game's screen, and the loading bar's fill.
        /// </summary>
        internal readonly List<string> StartScreens = new List<string>();
        internal readonly List<float> LoadingBar = new List<float>();

        internal MainMenuScreen Menu
        {
            get { return Field<MainMenuScreen>(Game, "mainMenuScreen"); }
        }

        public GameFixture()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("titantale").FullName);
            thread = new Thread(() =>
            {
                try
                {
                    Game = new TitanTale();
                    TouchScreen.Attach(Game);
                    BackKey.Attach();
                }
                catch (Exception e)
                {
                    crash = e;
                }
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
                Game?.Dispose();
            });
            thread.Start();
        }

        /// <summary>
        /// Runs the call on the game's thread and hands back its result.
        /// </summary>
        public T On<T>(Func<T> call)
        {
            T result = default(T);
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        if (crash != null)
                            throw crash;
                        result = call();
                    }
                    catch (Exception e) { failure = e; }
                    done.Set();
                });
                if (!done.Wait(TimeSpan.FromMinutes(2)))
                    throw new TimeoutException("the game's thread did not answer (a frozen frame, or On called inside On)");
            }
            if (failure != null)
                throw new Exception("on the game's thread", failure);
            return result;
        }

        public void On(Action call)
        {
            On(() => { call(); return 0; });
        }

        /// <summary>
        /// Steps the game as its run loop does: the window's events, then one frame.
        /// </summary>
        public void Frames(int count = 1)
        {
            On(() =>
            {
                for (int i = 0; i < count; i++)
                {
                    object host = platform.GetValue(Game);
                    host.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host, null);
                    Game.RunOneFrame();
                }
            });
        }

        /// <summary>
        /// Steps frames until the condition holds; fails after the given count.
        /// </summary>
        public void FramesUntil(Func<bool> condition, int most = 2000)
        {
            for (int i = 0; i < most; i++)
            {
                if (On(condition))
                    return;
                Frames();
            }
            Assert.Fail("the game did not get there in " + most + " frames");
        }

        /// <summary>
        /// A finger's tap at a point of the 960x540 design screen, as the touchscreen gives it.
        /// </summary>
        public void Tap(float x, float y)
        {
            Vector2 point = new Vector2(x, y) * TitanTale.ScaleSize;
            On(() => TouchScreen.Touch(TouchLocationState.Pressed, point));
            Frames();
            On(() => TouchScreen.Touch(TouchLocationState.Released, point));
            Frames(2);
        }

        /// <summary>
        /// A finger dragged from one design point to another.
        /// </summary>
        public void Swipe(Vector2 from, Vector2 to, int steps = 10)
        {
            On(() => TouchScreen.Touch(TouchLocationState.Pressed, from * TitanTale.ScaleSize));
            Frames();
            for (int i = 1; i <= steps; i++)
            {
                Vector2 point = Vector2.Lerp(from, to, i / (float)steps) * TitanTale.ScaleSize;
                On(() => TouchScreen.Touch(TouchLocationState.Moved, point));
                Frames();
            }
            On(() => TouchScreen.Touch(TouchLocationState.Released, to * TitanTale.ScaleSize));
            Frames(2);
        }

        /// <summary>
        /// Starts the game, once, and steps it until the main menu shows.
        /// </summary>
        public void Start()
        {
            if (started)
                return;
            started = true;
            FramesUntil(() =>
            {
                string screen = Field<object>(Game, "mainGameState").ToString();
                StartScreens.Add(screen);
                if (screen == "LoadingScreen")
                    LoadingBar.Add(Field<float>(Field<FasterLoader>(Game, "loadingScreen"), "percent"));
                return screen == "MainMenu";
            });
            Frames(30);
        }

        /// <summary>
        /// Starts the game if it has not, and brings it back to the main menu as the back key
        /// does.
        /// </summary>
        public void ToMenu()
        {
            Start();
            if (On(() => Menu.GetCurrentState()) != MenuState.MenuScreen)
                On(() => Game.PromptConfirm());
            Frames(30);
        }

        /// <summary>
        /// How many sound effects the call starts, counted in MonoGame's pool of playing ones.
        /// </summary>
        public int EffectsStarted(Action play)
        {
            FieldInfo playing = typeof(SoundEffect).Assembly.GetType("Microsoft.Xna.Framework.Audio.SoundEffectInstancePool").GetField("_playingInstances", BindingFlags.NonPublic | BindingFlags.Static);
            return On(() =>
            {
                int before = ((IList)playing.GetValue(null)).Count;
                play();
                return ((IList)playing.GetValue(null)).Count - before;
            });
        }

        /// <summary>
        /// The save folder that the game's SaveManager writes to.
        /// </summary>
        internal IsolatedStorageFile Storage
        {
            get { return (IsolatedStorageFile)typeof(SaveManager).GetField("storage", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        /// <summary>
        /// Removes a save file, as a save that never held it; the tests share one save folder.
        /// </summary>
        public void Forget(string file)
        {
            On(() =>
            {
                if (Storage.FileExists(file))
                    Storage.DeleteFile(file);
            });
        }

        public T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
        }

        public void Dispose()
        {
            work.CompleteAdding();
            thread.Join();
        }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
