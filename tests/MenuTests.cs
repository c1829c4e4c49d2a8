using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using TitanTale.NeededAssets;
using TitanTale.Save;
using TitanTale.Screens;
using TitanTale.Screens.MainMenuScreens;
using TitanTale.Stubs;
using TitanTale.Transition;
using Xunit;

namespace TitanTale.Tests
{
    /// <summary>
    /// The main menu and the screens it opens: Settings, Credits, How To and Stats, and the back key.
    /// </summary>
    [Collection("game")]
    public class MenuTests
    {
        // Points of the 960x540 design screen where the player taps.
        private static readonly Vector2 CampaignButton = new Vector2(270, 205), ArcadeButton = new Vector2(220, 315),
            StatsButton = new Vector2(280, 425), HowToButton = new Vector2(680, 205), SettingsButton = new Vector2(765, 315),
            CreditsButton = new Vector2(680, 425), MusicToggle = new Vector2(480, 270), EffectsToggle = new Vector2(480, 385),
            NextArrow = new Vector2(890, 260), BackArrow = new Vector2(80, 260), Middle = new Vector2(480, 270);

        private readonly GameFixture game;

        public MenuTests(GameFixture game)
        {
            this.game = game;
        }

        private MenuState Screen()
        {
            return game.On(() => game.Menu.GetCurrentState());
        }

        private void Tap(Vector2 point)
        {
            game.Tap(point.X, point.Y);
        }

        private void WaitFor(MenuState screen)
        {
            game.FramesUntil(() => game.Menu.GetCurrentState() == screen);
        }

        private void Open(Vector2 button, MenuState screen)
        {
            Tap(button);
            WaitFor(screen);
        }

        private TransitionFadeOutIn.TransitionFadeOutInState Fade()
        {
            return game.On(() => (TransitionFadeOutIn.TransitionFadeOutInState)typeof(TransitionFadeOutIn).GetField("state", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        }

        private bool PromptUp()
        {
            return game.On(() => game.Field<bool>(game.Game, "promptUp"));
        }

        /// <summary>
        /// The back key held for a frame, as the Android device sends it.
        /// </summary>
        private void PressBack()
        {
            BackKey.Hold(true);
            game.Frames();
            BackKey.Hold(false);
            game.Frames();
        }

        [Fact]
        public void EachMenuButtonOpensItsScreenBehindAFade()
        {
            game.ToMenu();
            // On a first start the arcade asks first whether to run the tutorial.
            MenuState arcade = game.On(() => SaveManager.LoadDoneInitialTutorial()) ? MenuState.Arcade : MenuState.ArcadeTutorial;
            var buttons = new (Vector2 point, MenuState screen)[]
            {
                (CampaignButton, MenuState.CampaginSelection), (ArcadeButton, arcade), (StatsButton, MenuState.Stats),
                (HowToButton, MenuState.HowTo), (SettingsButton, MenuState.Settings), (CreditsButton, MenuState.Credits),
            };
            foreach (var (point, screen) in buttons)
            {
                // The frame of the press starts the fade, and the menu stays until the fade has
                // covered it.
                game.On(() => TouchScreen.Touch(TouchLocationState.Pressed, point * TitanTale.ScaleSize));
                game.Frames();
                Assert.Equal((MenuState.MenuScreen, true), (Screen(), Fade() != TransitionFadeOutIn.TransitionFadeOutInState.end));
                game.On(() => TouchScreen.Touch(TouchLocationState.Released, point * TitanTale.ScaleSize));
                WaitFor(screen);
                game.ToMenu();
            }
        }

        [Fact]
        public void SettingsTogglesAreSavedAndObeyedBySoundManager()
        {
            game.ToMenu();
            Open(SettingsButton, MenuState.Settings);
            // How many effects a button click starts: the one the sound manager plays, or none.
            Func<int> click = () => game.EffectsStarted(() => SoundManager.PlaySound(SoundLibrary.ButtonClick));

            Tap(MusicToggle);
            Tap(EffectsToggle);
            Settings.SettingsParams saved = game.On(() => SaveManager.LoadGameSettings());
            Assert.Equal((false, false), (saved.backgroundMusic, saved.soundEffects));
            Assert.Equal((MediaState.Stopped, 0), (game.On(() => MediaPlayer.State), click()));

            Tap(MusicToggle);
            Tap(EffectsToggle);
            saved = game.On(() => SaveManager.LoadGameSettings());
            Assert.Equal((true, true), (saved.backgroundMusic, saved.soundEffects));
            Assert.Equal((MediaState.Playing, 1), (game.On(() => MediaPlayer.State), click()));

            // The back corner of the screen.
            game.Tap(50, 490);
            WaitFor(MenuState.MenuScreen);
        }

        [Fact]
        public void CreditsGoBackToTheMenuOnATapAnywhere()
        {
            game.ToMenu();
            Open(CreditsButton, MenuState.Credits);
            Tap(Middle);
            WaitFor(MenuState.MenuScreen);
        }

        [Fact]
        public void HowToPagesGoOnWithNextAndTheSwipeAndLeaveByPlayOrBack()
        {
            game.ToMenu();
            Open(HowToButton, MenuState.HowTo);
            Func<string> page = () => game.On(() => game.Field<object>(game.Field<HowTo>(game.Menu, "info"), "tutorialState").ToString());

            Tap(NextArrow);
            Tap(NextArrow);
            // The swipe page has no Next: only dragging the view to the far end of the field goes on.
            Tap(NextArrow);
            Assert.Equal("Swipe", page());
            game.Swipe(new Vector2(900, 150), new Vector2(100, 150));
            Assert.Equal("AtBase", page());
            for (int i = 0; i < 10; i++)
                Tap(NextArrow);
            Assert.Equal("PlayGame", page());
            Tap(Middle);
            WaitFor(MenuState.MenuScreen);

            // A new visit starts again at the first page, whose Back goes to the menu.
            Open(HowToButton, MenuState.HowTo);
            Assert.Equal("Welcome", page());
            Tap(BackArrow);
            WaitFor(MenuState.MenuScreen);
        }

        [Fact]
        public void StatsShowTheLifetimeFiguresOfTheSaves()
        {
            game.ToMenu();
            IsolatedStorageFile storage = game.Storage;
            var kept = new Dictionary<string, byte[]>();
            foreach (string file in new[] { "hs.dat", "stats.dat" })
            {
                kept[file] = storage.FileExists(file) ? ReadAll(storage, file) : null;
                if (kept[file] != null)
                    storage.DeleteFile(file);
            }
            // The stats as saved when there were fewer units: the totals, and one unit's count.
            using (StreamWriter old = new StreamWriter(storage.CreateFile("stats.dat")))
                old.Write("0\n0\n0\n0\n0\n0\n0\n");
            try
            {
                // Three battles end, each handing its figures to the saves as the victory screen
                // does; the favourite is the unit that was favourite in the most battles.
                game.On(() =>
                {
                    Battle(400, 2, 10, 1250, 300, 500, 14, 5);
                    Battle(900, 5, 20, 2000, 700, 1200, 0, 9);
                    Battle(100, 0, 4, 0, 50, 100, 14, 1);
                    SaveManager.SaveHighScore(4321);
                });

                Open(StatsButton, MenuState.Stats);

                Assert.Equal(new[]
                {
                    "Total Kills: 1.40 K", "Units Lost: 7", "Total Units: 34", "Damage Done: 3.25 K", "Favorite Unit: Cavalry (Horse Guy)",
                    "Gold Spent: 1.05 K", "Gold Collected: 1.80 K", "Arcade High Score: 4321",
                }, game.On(() => game.Field<string[]>(MainMenuScreen.stats, "allTimeStats")));
                // The back button in the bottom corner.
                game.Tap(40, 500);
                WaitFor(MenuState.MenuScreen);
            }
            finally
            {
                foreach (var file in kept)
                {
                    if (storage.FileExists(file.Key))
                        storage.DeleteFile(file.Key);
                    if (file.Value != null)
                        using (Stream stream = storage.CreateFile(file.Key))
                            stream.Write(file.Value);
                }
            }
        }

        private static void Battle(ulong kills, ulong lost, ulong spawned, double damage, double spent, double collected, int favourite, ulong made)
        {
            var battle = new GameController.VictoryStats
            {
                kills = kills, unitsLost = lost, unitsSpawned = spawned, damageDone = damage, goldSpent = spent, goldCollected = collected, favoriteUnit = "",
            };
            ulong[] units = new ulong[23];
            units[favourite] = made;
            MainMenuScreen.stats.ApplyStats(battle, units);
        }

        private static byte[] ReadAll(IsolatedStorageFile storage, string file)
        {
            using (Stream stream = storage.OpenFile(file, FileMode.Open))
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }

        [Fact]
        public void BackKeyDuringPlayRaisesTheQuitPrompt()
        {
            game.ToMenu();
            // Into the arcade as the menu goes once the tutorial prompt is answered (the prompt
            // itself is left for the first-time arcade test), then a game on easy.
            game.On(() => game.Menu.MainMenuButton1Hit_Y());
            WaitFor(MenuState.Arcade);
            game.Tap(480, 208);
            game.FramesUntil(() => game.Menu.arcade.arcadeState == Arcade.ArcadeState.Game);

            // No keeps the game going, Yes leaves it for the menu.
            PressBack();
            Assert.True(PromptUp());
            game.Tap(642, 384);
            Assert.Equal((false, MenuState.Arcade), (PromptUp(), Screen()));
            PressBack();
            game.Tap(347, 384);
            WaitFor(MenuState.MenuScreen);
            Assert.False(PromptUp());
        }

        [Fact]
        public void BackKeyReturnsToTheMenuAndOnTheMenuQuits()
        {
            game.ToMenu();
            Open(StatsButton, MenuState.Stats);
            PressBack();
            WaitFor(MenuState.MenuScreen);
            game.Frames(30);

            // Quitting asks the window's platform to end its run loop, which the shared game,
            // stepped frame by frame, does not run: the request is seen and taken back.
            object platform = game.On(() => typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.Game));
            FieldInfo exiting = platform.GetType().GetField("_isExiting", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                PressBack();
                Assert.True(game.On(() => (int)exiting.GetValue(platform)) > 0);
            }
            finally
            {
                // As leaving the window does, so the menu music starts again.
                game.On(() =>
                {
                    exiting.SetValue(platform, 0);
                    SoundManager.StopSong();
                });
                game.Frames(2);
            }
        }
    }
}
