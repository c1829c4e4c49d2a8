using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Xna.Framework;
using TitanTale.Ammunition;
using TitanTale.CameraData;
using TitanTale.Levels;
using TitanTale.NeededAssets;
using TitanTale.NeededAssests;
using TitanTale.Save;
using TitanTale.Screens;
using TitanTale.Screens.MainMenuScreens;
using TitanTale.Story.Chapters;
using TitanTale.UnitClasses;
using TitanTale.UnitClasses.Bosses;
using TitanTale.UnitClasses.Heroes;
using TitanTale.UnitClasses.Monsters;
using TitanTale.UnitClasses.SoldierUnits;
using TitanTale.UnitClasses.Spawn;
using Xunit;

namespace TitanTale.Tests
{
    /// <summary>
    /// The battle of a campaign level, its village economy and its pause menu, played by tapping
    /// the battle screen.
    /// </summary>
    [Collection("game")]
    public class BattleTests
    {
        private readonly GameFixture game;

        public BattleTests(GameFixture game)
        {
            this.game = game;
        }

        private CampaignController Map
        {
            get { return game.On(() => game.Menu.campaginSelection); }
        }

        private Campaign Battle
        {
            get { return game.On(() => game.Menu.campaginSelection.currentCampaign); }
        }

        /// <summary>
        /// From the main menu to the first level's battle as a player goes: Campaign, chapter one,
        /// level one (No to the tutorial, if asked), Play on the level's page, Skip and Play on its
        /// story.
        /// </summary>
        private Campaign StartLevelOne()
        {
            game.ToMenu();
            bool tutorialDone = game.On(() => SaveManager.LoadDoneInitialTutorial());
            game.Tap(270, 205);
            game.FramesUntil(() => game.Menu.GetCurrentState() == MenuState.CampaginSelection && CampaignController.campaignState == CampaignState.Map);
            game.Frames(10);
            game.Tap(271, 321);
            game.Tap(280, 290);
            game.Frames(5);
            if (game.On(() => CampaignController.campaignState) == CampaignState.Tutorial)
                game.Tap(680, 400);
            game.FramesUntil(() => CampaignController.campaignState == CampaignState.ChapterInfo);
            // The tutorial is asked once a save: the question is given back for the arcade's
            // first start.
            if (!tutorialDone)
                game.Forget("dftfee.dat");
            return Play();
        }

        /// <summary>
        /// Play on the level's page, then Skip and Play on its story if it has one.
        /// </summary>
        private Campaign Play()
        {
            game.Frames(5);
            game.Tap(910, 490);
            Campaign battle = Battle;
            game.FramesUntil(() => CampaignController.campaignState == CampaignState.Game && (battle.state == State.Game || game.Field<Chapter>(battle, "chapter").StoryState == Chapter.State.Reading));
            if (game.On(() => battle.HasStory()))
            {
                game.Tap(910, 490);
                game.FramesUntil(() => game.Field<Chapter>(battle, "chapter").StoryState == Chapter.State.WaitingToPlay, 600);
                game.Tap(480, 440);
            }
            game.FramesUntil(() => battle.state == State.Game);
            game.Frames(40);
            return battle;
        }

        /// <summary>
        /// A level the map has not unlocked yet, started through its level button's handler, then
        /// Play on its page.
        /// </summary>
        private Campaign StartLevel(int level)
        {
            game.ToMenu();
            game.Tap(270, 205);
            game.FramesUntil(() => game.Menu.GetCurrentState() == MenuState.CampaginSelection && CampaignController.campaignState == CampaignState.Map);
            CampaignController map = Map;
            game.On(() => typeof(CampaignController).GetMethod("Chapter" + level + "Hit").Invoke(map, null));
            game.FramesUntil(() => CampaignController.campaignState == CampaignState.ChapterInfo);
            return Play();
        }

        [Fact]
        public void UnitsBoughtAtTheBarWalkOutToTheEnemyWavesAndTheCameraSwipesOverTheField()
        {
            Campaign battle = StartLevelOne();
            float gold = game.On(() => battle.village.GetCurrentGold());

            game.Tap(60, 490);
            Unit sword = game.On(() => battle.playerUnits.Last());
            Assert.Equal("SwordGuy1", sword.Name);
            Assert.InRange(game.On(() => battle.village.GetCurrentGold()), gold - 10, gold - 9);
            float start = sword.TruePosition.X;
            game.Frames(60);
            Assert.True(sword.TruePosition.X > start + 50);
            // The gate lifts to let him out, and the first wave has come out of the enemy's.
            Assert.True(game.On(() => game.Field<Vector2>(battle.playerUnits[0], "gateOffset").Y) < 0);
            Assert.Contains(game.On(() => battle.AIUnits.ToList()), u => u.Name == "EnemySwordGuy1");

            // A swipe on the field moves the camera, and the minimap's camera dot with it.
            Level level = game.On(() => game.Field<Level[]>(battle, "levels")[1]);
            float camera = game.On(() => Camera.Position.X);
            float dot = game.On(() => game.Field<Vector2>(level, "ourDotPosition").X);
            game.Swipe(new Vector2(700, 250), new Vector2(300, 250));
            Assert.True(game.On(() => Camera.Position.X) > camera + 500);
            Assert.True(game.On(() => game.Field<Vector2>(level, "ourDotPosition").X) > dot + 50);
            game.ToMenu();
        }

        [Fact]
        public void EachChaptersBossComesThroughItsFallenGateAndTheHeroesFightIt()
        {
            foreach (var (level, boss) in new[] { (3, typeof(HundredHandedOne)), (6, typeof(Alcyoneus)), (12, typeof(Crius)), (15, typeof(Kronos)), (9, typeof(Eurymedon)) })
            {
                Campaign battle = StartLevel(level);
                game.On(() => battle.AIUnits[0].ApplyDirectDamage(1000));
                game.FramesUntil(() => battle.BossSpawned());
                Assert.Equal(boss, game.On(() => battle.AIUnits.Last().GetType()));
                Assert.False(game.On(() => battle.Over));
                // Its health shows over the fallen gate's empty bar.
                Assert.Same(game.On(() => battle.AIUnits.Last().HealthBar), game.On(() => battle.bossHealthBar));
            }

            // Level 9 has the heroes' buttons: with gold and worship both come out.
            Campaign nine = Battle;
            Unit eurymedon = game.On(() => nine.AIUnits.Last());
            game.On(() => { nine.village.AddLoot(200); nine.village.AddWorship(100); });
            game.Tap(460, 510);
            game.Tap(560, 510);
            Unit[] heroes = game.On(() => nine.playerUnits.Where(u => u is Ajax || u is Achilles).ToArray());
            Assert.Equal(2, heroes.Length);

            game.On(() =>
            {
                foreach (Unit hero in heroes)
                    hero.TruePosition = new Vector2(eurymedon.TruePosition.X - 100, hero.TruePosition.Y);
            });
            float health = eurymedon.Health;
            game.Frames(240);
            Assert.True(eurymedon.Health < health);
            game.ToMenu();
        }

        [Fact]
        public void HadesLeadsTheFinalArmyAndBuffsItEveryTenSeconds()
        {
            Campaign battle = StartLevel(16);
            Unit hades = game.On(() => battle.AIUnits[0]);
            Assert.IsType<Hades>(hades);
            // A horseman out of the portal at the top of his lane, as one in two come, stands
            // higher on the field than Hades.
            Unit horseman = game.On(() =>
            {
                Unit unit = new Spawner(typeof(HorseGuy), battle.stats.HorseGuy3(), 0).CreateUnit();
                unit.TruePosition = new Vector2(unit.TruePosition.X, hades.TruePosition.Y + 30);
                battle.AIUnits.Add(unit);
                return unit;
            });
            game.Frames(2);
            Assert.Same(hades, game.On(() => battle.AIUnits[0]));
            game.On(() => ((Hades)hades).SpellProgress = 11);
            game.Frames(2);
            Assert.NotNull(game.On(() => horseman.damageMod));
            game.ToMenu();
        }

        [Fact]
        public void ACatapultsRocksFlyUpToTheEnemyGateAndBreakIt()
        {
            Campaign battle = StartLevel(8);
            // The opening wave (one at 1 s, two at 5 s) falls, so the gate is all there is to hit
            // until the next wave at 19.5 s.
            game.FramesUntil(() => battle.AIUnits.Count == 4, 600);
            game.On(() => { foreach (Unit u in battle.AIUnits.Skip(1)) u.ApplyDirectDamage(1000); });
            game.On(() => battle.village.AddLoot(100));
            game.Tap(360, 510);
            Unit catapult = game.On(() => battle.playerUnits.Last());
            Assert.Equal("Rocky1", catapult.Name);
            Unit gate = game.On(() => battle.AIUnits[0]);
            // In range of the gate only; the rocks are thrown from below the gate's middle.
            game.On(() => catapult.TruePosition = new Vector2(gate.TruePosition.X - 600, catapult.TruePosition.Y));
            game.FramesUntil(() => catapult.target == gate, 60);
            game.Frames(240);
            Assert.True(gate.Health < 400);
            game.ToMenu();
        }

        [Fact]
        public void AnArrowSteersAfterAMovingFoe()
        {
            game.Start();
            game.On(() =>
            {
                GameTime frame = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));
                Unit foe = new SwordGuy(new UnitStats().SwordGuy3(), new Vector2(500, 300));
                HomingArrow arrow = new HomingArrow(null, TextureLibrary.Instance.ArrowBlue, new Vector2(100, 300), .75f);
                arrow.Fire(foe);
                float x = arrow.Velocity.X;
                bool steered = false;
                for (int i = 0; i < 45; i++)
                {
                    foe.TruePosition += new Vector2(-2, 0);
                    arrow.Update(frame);
                    steered |= arrow.Velocity.X != x;
                }
                Assert.True(steered);
            });
        }

        [Fact]
        public void BossesAndTheCyclopsIdleBetweenSwings()
        {
            game.Start();
            game.On(() =>
            {
                UnitStats stats = new UnitStats();
                GameTime frame = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));
                foreach (Unit unit in new Unit[] { new Crius(stats.Crius(), Vector2.Zero), new HundredHandedOne(stats.HundredHandedOne(), Vector2.Zero), new Eurymedon(stats.Eurymedon(), Vector2.Zero), new Kronos(stats.Kronos(), Vector2.Zero), new Cyclops(stats.Cyclops(), Vector2.Zero) })
                {
                    Unit foe = new SwordGuy(stats.SwordGuy3(), Vector2.Zero);
                    foe.TruePosition = unit.TruePosition;
                    unit.target = foe;
                    unit.active = Unit.ActiveState.Attack;
                    unit.attackDelay = unit.AttackSpeed;
                    HashSet<int> frames = new HashSet<int>();
                    for (int i = 0; i < 30; i++)
                    {
                        unit.Update(frame, new List<Unit> { foe });
                        frames.Add(unit.animationPlayer.ImageColumnIndex);
                    }
                    Assert.Equal(Unit.ActiveState.Attack, unit.active);
                    Assert.True(frames.Count > 1, unit.Name + " stays on one frame of his idle");
                }
            });
        }

        [Fact]
        public void GoldAndWorshipComeInAndTheBarsButtonsSpendGoldOnMinersAndRoom()
        {
            Campaign battle = StartLevelOne();
            float gold = game.On(() => battle.village.GetCurrentGold());
            // Five miners bring a fifth of a gold each a second.
            Stopwatch clock = Stopwatch.StartNew();
            game.Frames(120);
            Assert.InRange(game.On(() => battle.village.GetCurrentGold()) - gold, 1, clock.Elapsed.TotalSeconds + 1);

            game.On(() => battle.village.AddLoot(100));
            gold = game.On(() => battle.village.GetCurrentGold());
            game.Tap(900, 490);
            Assert.Equal(7, game.On(() => battle.village.occupations[0].Workers));
            Assert.InRange(game.On(() => battle.village.GetCurrentGold()), gold - 25, gold - 24);
            game.Tap(900, 490);
            Assert.StartsWith("Wait", game.On(() => battle.errorMessage));
            Assert.Equal(7, game.On(() => battle.village.occupations[0].Workers));

            game.Tap(800, 490);
            Assert.Equal(40, game.On(() => battle.village.CurrentMaxPopulation));

            // A soldier costs his gold and his room; with no room left none comes out. Past 25
            // soldiers' room the upkeep cuts the miners' gold by a tenth.
            game.On(() => battle.village.AddSoldier(39, 0, 0));
            int units = game.On(() => battle.playerUnits.Count);
            game.Tap(60, 490);
            Assert.Equal(units, game.On(() => battle.playerUnits.Count));
            Assert.Equal("Not enough space", game.On(() => battle.errorMessage));
            Assert.Equal(.18f, game.On(() => battle.village.GoldCollectionAmount), 3);

            // A kill brings worship.
            game.On(() => battle.AIUnits.First(u => !u.IsDoor()).ApplyDirectDamage(1000));
            game.Frames(2);
            Assert.Equal(3, game.On(() => battle.village.GetCurrentWorship()));
            game.ToMenu();
        }

        [Fact]
        public void ADeathOnTheScreenIsSilentWhileTheGameIsMuted()
        {
            game.ToMenu();
            // How many effects a death in the middle of the screen starts.
            Func<int> death = () => game.EffectsStarted(() => SoundManager.PlaySoundAtPosition(new Vector2(400, 240), SoundLibrary.GetDeathSound()));
            game.On(() => SoundManager.isMuted = true);
            try
            {
                Assert.Equal(0, death());
            }
            finally
            {
                game.On(() => SoundManager.isMuted = false);
            }
            Assert.Equal(1, death());
        }

        [Fact]
        public void PauseFreezesTheBattleTogglesTheSoundAndExitAsksFirst()
        {
            Campaign battle = StartLevelOne();
            game.Tap(60, 490);
            Unit sword = game.On(() => battle.playerUnits.Last());

            game.Tap(910, 50);
            Assert.True(game.On(() => battle.paused));
            float x = sword.TruePosition.X;
            game.Frames(30);
            Assert.Equal(x, sword.TruePosition.X);

            bool music = game.On(() => Settings.settings.backgroundMusic);
            bool effects = game.On(() => Settings.settings.soundEffects);
            game.Tap(480, 200);
            game.Tap(480, 260);
            Assert.Equal(!music, game.On(() => Settings.settings.backgroundMusic));
            Assert.Equal(!effects, game.On(() => Settings.settings.soundEffects));
            Assert.Equal(!music, game.On(() => SaveManager.LoadGameSettings().backgroundMusic));
            Assert.Equal(!music, game.On(() => SoundManager.isPlaying));
            game.Tap(480, 200);
            game.Tap(480, 260);
            Assert.Equal(music, game.On(() => Settings.settings.backgroundMusic));
            Assert.Equal(effects, game.On(() => Settings.settings.soundEffects));
            Assert.Equal(music, game.On(() => SoundManager.isPlaying));

            // Exit asks first; No keeps the game paused, Resume goes on.
            game.Tap(480, 320);
            Assert.True(game.On(() => game.Field<bool>(battle.pauseMenu, "promptUp")));
            game.Tap(640, 380);
            Assert.False(game.On(() => game.Field<bool>(battle.pauseMenu, "promptUp")));
            Assert.True(game.On(() => battle.paused));
            game.Tap(480, 140);
            Assert.False(game.On(() => battle.paused));
            game.Frames(30);
            Assert.True(sword.TruePosition.X > x);

            // Yes leaves the level for the campaign map.
            game.Tap(910, 50);
            game.Tap(480, 320);
            game.Tap(340, 380);
            game.FramesUntil(() => CampaignController.campaignState == CampaignState.Map && game.Menu.GetCurrentState() == MenuState.CampaginSelection);
            game.ToMenu();
        }
    }
}
