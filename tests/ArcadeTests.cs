/*
 * Drives the arcade through the GameFixture of the "game" collection by tapping screen points and
 * running frames until a state is reached, then reading the game's objects and private fields
 * through game.On and game.Field. OpenArcade and Play take a test from the main menu to the info
 * screen and then into a battle. Tests that need no screen call game.Start and build an
 * ArcadeSpawn or ThunderStorm directly. Save files are wiped with game.Forget before first-visit
 * and high-score checks, and most tests end on game.ToMenu. TitanTale.random is swapped for one
 * test and restored in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using TitanTale.ArcadeScore;
using TitanTale.Enums;
using TitanTale.NeededAssets;
using TitanTale.Save;
using TitanTale.Screens;
using TitanTale.Screens.MainMenuScreens;
using TitanTale.UnitClasses;
using TitanTale.UnitClasses.Abilities.Powers;
using TitanTale.UnitClasses.Bosses;
using TitanTale.UnitClasses.SoldierUnits;
using TitanTale.UnitClasses.Spawn;
using Xunit;

namespace TitanTale.Tests
{
    /// <summary>
    /// The arcade: the tutorial question of the first visit, a run from the difficulty choice to
    /// the score screen and the saved high score, the enemy spawner, and the god powers of the
    /// battle bar.
    /// </summary>
    [Collection("game")]
    public class ArcadeTests
    {
        /// <summary>
        /// The fixture xUnit hands in for the "game" collection; every tap, frame and read below
        /// goes through it.
        /// </summary>
        private readonly GameFixture game;

        public ArcadeTests(GameFixture game)
        {
            this.game = game;
        }

        /// <summary>
        /// Read afresh on each access; the run test keeps it in a local so the same arcade can be
        /// checked after leaving and coming back.
        /// </summary>
        private Arcade Arcade
        {
            get { return game.On(() => game.Menu.arcade); }
        }

        private MenuState Screen()
        {
            return game.On(() => game.Menu.GetCurrentState());
        }

        private string TutorialPage()
        {
            // tutorialState is private and is compared by its ToString name, such as "Swipe" or
            // "PlayGame".
            return game.On(() => game.Field<object>(MainMenuScreen.tutorial, "tutorialState").ToString());
        }

        /// <summary>
        /// Taps Arcade on the menu, answers No if the tutorial question comes, and waits for the
        /// info screen.
        /// </summary>
        private void OpenArcade()
        {
            game.Tap(220, 315);
            // Waits only for the menu to go, because the next screen is either the tutorial
            // question or the arcade itself, depending on the save.
            game.FramesUntil(() => game.Menu.GetCurrentState() != MenuState.MenuScreen);
            // (680, 400) is the No answer, the same point the No test taps.
            if (Screen() == MenuState.ArcadeTutorial)
                game.Tap(680, 400);
            // Both conditions are needed: the menu can already be on Arcade while the arcade is
            // still in another state.
            game.FramesUntil(() => game.Menu.GetCurrentState() == MenuState.Arcade && game.Menu.arcade.arcadeState == Arcade.ArcadeState.Info);
            game.Frames(30);
        }

        /// <summary>
        /// Taps Easy, Normal or Hard on the info screen and waits for the battle.
        /// </summary>
        private void Play(int difficulty)
        {
            // The three buttons are 117 apart: difficulty 0 taps y 208, 1 taps y 325 and 2 taps y
            // 442.
            game.Tap(480, 208 + 117 * difficulty);
            game.FramesUntil(() => game.Menu.arcade.arcadeState == Arcade.ArcadeState.Game);
            game.Frames(30);
        }

        [Fact]
        public void TheFirstArcadeVisitAsksForTheTutorialAndYesRunsItThenTheArcadeAndAsksNoMore()
        {
            game.ToMenu();
            // This save file records that the tutorial question was answered; without it the
            // question comes back.
            game.Forget("dftfee.dat");

            game.Tap(220, 315);
            game.FramesUntil(() => game.Menu.GetCurrentState() == MenuState.ArcadeTutorial);
            // The tutorial object exists only once Yes is chosen.
            Assert.Null(game.On(() => MainMenuScreen.tutorial));

            // (280, 400) is Yes.
            game.Tap(280, 400);
            Assert.NotNull(game.On(() => MainMenuScreen.tutorial));
            // Welcome and Health have Next; Swipe goes on once the map is dragged to its end.
            game.Tap(890, 260);
            game.Tap(890, 260);
            // At most five swipes; the loop stops as soon as the page leaves Swipe.
            for (int i = 0; i < 5 && TutorialPage() == "Swipe"; i++)
                game.Swipe(new Vector2(900, 200), new Vector2(100, 200));
            // From At Base to Pause, ten pages of Next; then a tap anywhere plays.
            for (int i = 0; i < 10; i++)
                game.Tap(890, 260);
            // Twelve Next taps and the swipes must land exactly on PlayGame, or the later taps
            // miss.
            Assert.Equal("PlayGame", TutorialPage());
            game.Tap(480, 150);

            game.FramesUntil(() => game.Menu.GetCurrentState() == MenuState.Arcade);
            Assert.Equal(Arcade.ArcadeState.Info, game.On(() => game.Menu.arcade.arcadeState));
            // The tutorial is cleared again once play begins.
            Assert.Null(game.On(() => MainMenuScreen.tutorial));

            // Asked once: the next visit goes straight to the arcade.
            game.ToMenu();
            game.Tap(220, 315);
            game.FramesUntil(() => game.Menu.GetCurrentState() != MenuState.MenuScreen);
            // Arcade rather than ArcadeTutorial shows the answer was saved.
            Assert.Equal(MenuState.Arcade, Screen());
            game.ToMenu();
        }

        [Fact]
        public void NoToTheTutorialGoesStraightToTheArcadeAndIsRemembered()
        {
            game.ToMenu();
            game.Forget("dftfee.dat");

            game.Tap(220, 315);
            game.FramesUntil(() => game.Menu.GetCurrentState() == MenuState.ArcadeTutorial);
            game.Tap(680, 400);

            game.FramesUntil(() => game.Menu.GetCurrentState() == MenuState.Arcade);
            Assert.Equal(Arcade.ArcadeState.Info, game.On(() => game.Menu.arcade.arcadeState));
            // No is remembered just like Yes.
            Assert.True(game.On(() => SaveManager.LoadDoneInitialTutorial()));
            game.ToMenu();
        }

        [Fact]
        public void ARunScoresByDifficultyGoesWaveAfterWaveAndSavesTheHighScoreShownOnTheNextRun()
        {
            game.ToMenu();
            // With the high score file gone, the arcade starts from zero.
            game.Forget("hs.dat");
            OpenArcade();
            Arcade arcade = Arcade;
            Assert.Equal(0UL, game.On(() => arcade.HighScore));
            // Difficulty 2 is Hard, which triples the scores below.
            Play(2);

            // An archer from the battle bar costs 10 gold and scores its spawn, 3 times 3 on Hard.
            game.Tap(160, 510);
            Assert.Equal(10, game.On(() => GameController.victoryStats.goldSpent));
            // score is private and is read by reflection.
            Scoring score = game.Field<Scoring>(arcade, "score");
            // The archer's spawn worth of 3, times 3 on Hard, gives 9.
            Assert.Equal(9UL, game.On(() => score.GetTotalScore()));
            // Pausing saves the high score the run has reached; Resume plays on.
            game.Tap(910, 50);
            // (910, 50) is the pause button.
            Assert.Equal(9UL, game.On(() => SaveManager.LoadHighScore()));
            // (480, 140) is Resume.
            game.Tap(480, 140);
            Assert.False(game.On(() => arcade.paused));

            // The enemy gate falls: 150 a gate, times 3; the wave is cleared and beats the high
            // score of a fresh save.
            game.On(() => arcade.AIUnits.First(u => u.IsDoor()).ApplyDirectDamage(100000));
            // Summery is the score screen's state; up to 600 frames are allowed for the gate to
            // fall and the wave to end.
            game.FramesUntil(() => arcade.arcadeState == Arcade.ArcadeState.Summery, 600);
            ScoreScreen scoreScreen = game.Field<ScoreScreen>(arcade, "scoreScreen");
            Assert.Equal("Wave 1 Cleared!", game.Field<string>(scoreScreen, "titleMessage"));
            // 9 from the archer plus 150 times 3 for the gate gives 459.
            Assert.Equal("Score: 459", game.Field<string>(scoreScreen, "scoreMessage"));
            Assert.True(game.Field<bool>(scoreScreen, "newHighScore"));
            Assert.Equal(459UL, game.On(() => SaveManager.LoadHighScore()));

            // Continue: the next wave, a new gate, the same run and spawner.
            ArcadeSpawn spawn = game.Field<ArcadeSpawn>(arcade, "arcadeSpawn");
            // (910, 520) is Continue on the score screen.
            game.Tap(910, 520);
            game.FramesUntil(() => arcade.arcadeState == Arcade.ArcadeState.Game);
            Assert.Equal(2, game.On(() => score.WaveNumber));
            // The same spawner instance carries on, so enemy power is not reset between waves.
            Assert.Same(spawn, game.Field<ArcadeSpawn>(arcade, "arcadeSpawn"));
            Assert.Contains(game.On(() => arcade.AIUnits.ToList()), u => u.IsDoor() && u.Health > 0);

            // The player's gate falls: the wave is lost, the score is saved, Back leaves.
            game.Frames(30);
            game.On(() => arcade.playerUnits.First(u => u.IsDoor()).ApplyDirectDamage(100000));
            game.FramesUntil(() => arcade.arcadeState == Arcade.ArcadeState.Summery, 600);
            scoreScreen = game.Field<ScoreScreen>(arcade, "scoreScreen");
            Assert.Equal("Wave 2 Not Cleared!", game.Field<string>(scoreScreen, "titleMessage"));
            // Whatever the run reached, the score shown on the screen must equal the saved high
            // score.
            ulong saved = game.On(() => SaveManager.LoadHighScore());
            Assert.Equal("Score: " + saved, game.Field<string>(scoreScreen, "scoreMessage"));
            // (50, 500) is Back on the score screen.
            game.Tap(50, 500);
            game.FramesUntil(() => game.Menu.GetCurrentState() == MenuState.MenuScreen);

            OpenArcade();
            // A fresh arcade visit shows the saved high score.
            Assert.Equal(saved, game.On(() => arcade.HighScore));
            game.ToMenu();
        }

        [Fact]
        public void EnemyPowerRisesEveryTwentySecondsAndTheNextTierBringsHorsemen()
        {
            game.Start();
            game.On(() =>
            {
                // Built without any screen, with fresh stats.
                ArcadeSpawn spawn = new ArcadeSpawn(new UnitStats());
                List<Unit> enemies = new List<Unit>();
                // Each update reports 20.5 s elapsed, just over the twenty-second step.
                GameTime twentySeconds = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(20.5));

                // Three steps give power level 3, still tier One, with no horse spawner.
                for (int i = 0; i < 3; i++)
                    spawn.Update(twentySeconds, enemies);
                Assert.Equal(3, spawn.PowerLevel);
                Assert.Equal(ArcadeSpawn.PowerTier.One, spawn.tier);
                Assert.DoesNotContain(spawn.spawners, s => s.Name.Contains("Horse"));
                Assert.Contains(enemies, u => u.Name == "EnemySwordGuy1");

                // A fourth step moves to tier Two and adds exactly one EnemyHorseGuy1 spawner.
                spawn.Update(twentySeconds, enemies);
                Assert.Equal(ArcadeSpawn.PowerTier.Two, spawn.tier);
                Assert.Single(spawn.spawners, s => s.Name == "EnemyHorseGuy1");
            });
        }

        [Fact]
        public void GodPowersCostWorshipWaitOutTheirCooldownAndRageFrenzyHealAndStrike()
        {
            game.ToMenu();
            OpenArcade();
            Arcade arcade = Arcade;
            Play(0);

            // Without worship, nothing is cast.
            game.Tap(25, 48);
            // With no worship the Rage slot stays empty and an error is shown instead.
            Assert.Null(game.On(() => arcade.powers[(int)Abilities.Rage]));
            Assert.Equal("Not enough power", game.On(() => arcade.errorMessage));

            // (60, 510) buys a soldier, giving the powers a unit to act on.
            game.Tap(60, 510);
            Unit soldier = game.On(() => arcade.playerUnits.First(u => !u.IsDoor()));
            game.On(() => arcade.village.AddWorship(250));

            game.Tap(25, 48);
            // Rage costs 25: 250 drops to 225, and the soldier's damage buff is 1.5.
            Assert.Equal(225, game.On(() => arcade.village.GetCurrentWorship()));
            Assert.Equal(1.5f, game.On(() => soldier.DamageBuff));
            // The button cools down: a second tap casts nothing.
            game.Tap(25, 48);
            Assert.Equal(225, game.On(() => arcade.village.GetCurrentWorship()));

            // The bar's second button is Frenzy, not the enum's second slot; it costs 50, taking
            // 225 to 175, and sets a movement buff of 1.3.
            game.Tap(85, 48);
            Assert.Equal(175, game.On(() => arcade.village.GetCurrentWorship()));
            Assert.Equal(1.3f, game.On(() => soldier.MovementBuff));

            float health = game.On(() => soldier.Health);
            game.On(() => soldier.ApplyDirectDamage(40));
            // The third button, Healing Rain, costs 75, taking 175 to 100.
            game.Tap(145, 48);
            Assert.Equal(100, game.On(() => arcade.village.GetCurrentWorship()));
            game.FramesUntil(() => soldier.Health == health, 120);
            // Healing Rain lasts five seconds, then its slot is free.
            game.FramesUntil(() => arcade.powers[(int)Abilities.HealingRain] == null, 400);

            // Storm is cast only once an enemy soldier is on the field, so the lightning has
            // something to strike.
            game.FramesUntil(() => arcade.AIUnits.Any(u => !u.IsDoor()), 600);
            game.Tap(205, 48);
            // Storm takes the last 100, leaving 0.
            Assert.Equal(0, game.On(() => arcade.village.GetCurrentWorship()));
            ThunderStorm storm = game.On(() => (ThunderStorm)arcade.powers[(int)Abilities.Storm]);
            game.FramesUntil(() => storm.lightning.Count > 0, 120);
            game.ToMenu();
        }

        [Fact]
        public void TheGateFallingUnderRageWithNoSoldierLeftEndsTheWave()
        {
            game.ToMenu();
            OpenArcade();
            Arcade arcade = Arcade;
            Play(0);
            game.On(() => arcade.village.AddWorship(250));
            game.Tap(25, 48);
            // Rage must be active when the gate falls.
            Assert.NotNull(game.On(() => arcade.powers[(int)Abilities.Rage]));

            // Single holds because no soldier was bought, so the gate is the only player unit.
            game.On(() => arcade.playerUnits.Single().ApplyDirectDamage(100000));
            game.FramesUntil(() => arcade.playerUnits.Count == 0, 300);
            game.FramesUntil(() => arcade.arcadeState == Arcade.ArcadeState.Summery, 600);
            game.ToMenu();
        }

        /// <summary>
        /// Random numbers as the game draws them, but a storm that keeps drawing is stopped.
        /// </summary>
        private class Draws : Random
        {
            /// <summary>
            /// Counts every Next call made while this instance is TitanTale.random.
            /// </summary>
            private int count;

            public override int Next(int minValue, int maxValue)
            {
                // Fails after 999 draws instead of letting a storm that keeps picking dead units
                // loop forever.
                Assert.True(++count < 1000, "the storm kept picking dead units");
                return base.Next(minValue, maxValue);
            }
        }

        [Fact]
        public void TheStormStrikesTheOnlyLivingEnemyAtIndexZeroAndALoneEnemyButNoBoss()
        {
            game.Start();
            game.On(() =>
            {
                // The shared random is kept so the finally block can restore it.
                Random random = TitanTale.random;
                TitanTale.random = new Draws();
                try
                {
                    UnitStats stats = new UnitStats();
                    ThunderStorm storm = new ThunderStorm(new PowerStats().GetStorm());
                    // Each update reports 1.1 s, so every call lets the storm strike once.
                    GameTime second = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1.1));

                    Unit living = new SwordGuy(stats.SwordGuy3(), Vector2.Zero);
                    Unit dying = new SwordGuy(stats.SwordGuy3(), Vector2.Zero);
                    // The dead unit sits at index 1, so the only valid target is the living one at
                    // index 0.
                    dying.SetDeath();
                    float health = living.Health;
                    storm.Update(second);
                    storm.ApplyEffect(new List<Unit> { living, dying });
                    // A strike takes 200 health.
                    Assert.Equal(health - 200, living.Health);

                    Unit alone = new SwordGuy(stats.SwordGuy3(), Vector2.Zero);
                    health = alone.Health;
                    storm.Update(second);
                    storm.ApplyEffect(new List<Unit> { alone });
                    Assert.Equal(health - 200, alone.Health);

                    // A living boss beside a soldier is never struck.
                    Unit boss = new Crius(stats.Crius(), Vector2.Zero);
                    health = boss.Health;
                    // Twenty rounds give the storm many chances; the boss's health must still be
                    // unchanged.
                    for (int i = 0; i < 20; i++)
                    {
                        storm.Update(second);
                        storm.ApplyEffect(new List<Unit> { boss, new SwordGuy(stats.SwordGuy3(), Vector2.Zero) });
                    }
                    Assert.Equal(health, boss.Health);
                    // The bolt hangs from its texture's top centre, whatever the screen's scale.
                    Assert.Equal(new Vector2(TextureLibrary.Instance.Lightning.Width / 2, 300), storm.lightning[0].Origin);
                }
                finally
                {
                    // Restored even when an assertion fails, so later tests draw from the game's
                    // own random again.
                    TitanTale.random = random;
                }
            });
        }
    }
}
