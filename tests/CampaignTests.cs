using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework.Media;
using TitanTale.ArcadeScore.CampaignScore;
using TitanTale.GUI;
using TitanTale.NeededAssests;
using TitanTale.NeededAssets;
using TitanTale.Save;
using TitanTale.Screens;
using TitanTale.Screens.MainMenuScreens;
using TitanTale.Story.Chapters;
using TitanTale.UnitClasses;
using Xunit;

namespace TitanTale.Tests
{
    /// <summary>
    /// The campaign map, the chapters' stories and the ends of levels, tapped through as a player
    /// does. Taps are in 960x540 design points: the map's chapter marks and level buttons, the
    /// bottom-left back button, the bottom-right play button.
    /// </summary>
    [Collection("game")]
    public class CampaignTests : IDisposable
    {
        private static readonly float[,] chapterMarks = { { 271, 321 }, { 349, 217 }, { 481, 217 }, { 610, 217 }, { 757, 217 }, { 870, 217 } };
        private static readonly float[] levelButtons = { 280, 480, 680 };

        private readonly GameFixture game;
        private readonly bool tutorialWasDone;
        private readonly int difficulty;
        private readonly int? progress;
        private readonly int?[] stars;

        public CampaignTests(GameFixture game)
        {
            this.game = game;
            game.ToMenu();
            tutorialWasDone = game.On(() => SaveManager.LoadDoneInitialTutorial());
            difficulty = game.On(() => SaveManager.LoadDifficulty());
            progress = game.On(() => SaveManager.LoadCampaignProgress(1));
            stars = game.On(() => SaveManager.LoadStars(16));
        }

        /// <summary>
        /// Puts back what the tests changed for the tests after them: the campaign's progress and
        /// difficulty, and the tutorial question that level 1 shares with the arcade.
        /// </summary>
        public void Dispose()
        {
            game.ToMenu();
            game.On(() =>
            {
                SaveManager.SaveCampaignProgress(progress ?? 1);
                SaveManager.SaveStars(stars == null ? new int[16] : stars.Select(s => s.Value).ToArray());
                Controller.Initialize();
                if (SaveManager.LoadDifficulty() != difficulty)
                    typeof(CampaignController).GetMethod("Difficulty" + difficulty + "Hit").Invoke(Controller, null);
            });
            if (!tutorialWasDone)
                game.Forget("dftfee.dat");
            game.ToMenu();
        }

        private CampaignController Controller
        {
            get { return game.Menu.campaginSelection; }
        }

        private Campaign Level
        {
            get { return Controller.currentCampaign; }
        }

        private Chapter Story
        {
            get { return game.Field<Chapter>(Level, "chapter"); }
        }

        private object GemPrompt
        {
            get { return typeof(GameController).GetField("gemPrompt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Level); }
        }

        private int Unlocked
        {
            get { return game.Field<int>(Controller, "unlockedChapters"); }
        }

        private int[] StarLevels
        {
            get { return game.Field<int[]>(Controller, "starLevel"); }
        }

        private void TapAndSettle(float x, float y)
        {
            game.Tap(x, y);
            game.Frames(40);
        }

        /// <summary>
        /// The campaign as saved with this many levels unlocked and these stars, loaded as the
        /// game loads it at its start.
        /// </summary>
        private void Saved(int unlocked, params int[] bestStars)
        {
            int[] all = new int[16];
            bestStars.CopyTo(all, 0);
            game.On(() =>
            {
                SaveManager.SaveCampaignProgress(unlocked);
                SaveManager.SaveStars(all);
                Controller.Initialize();
            });
        }

        /// <summary>
        /// From the menu or the map to the level's briefing: Campaign, its chapter's mark, its
        /// button, and No if the tutorial is offered.
        /// </summary>
        private void OpenLevel(int level)
        {
            int chapter = Math.Min((level - 1) / 3, 5);
            if (game.On(() => game.Menu.GetCurrentState()) == MenuState.MenuScreen)
                TapAndSettle(270, 205);
            if (CampaignController.mapState == CampaignController.MapState.ChapterSelect)
                TapAndSettle(chapterMarks[chapter, 0], chapterMarks[chapter, 1]);
            TapAndSettle(level == 16 ? 480 : levelButtons[(level - 1) % 3], 270);
            if (CampaignController.campaignState == CampaignState.Tutorial)
                TapAndSettle(680, 400);
            game.FramesUntil(() => CampaignController.campaignState == CampaignState.ChapterInfo);
            game.Frames(10);
        }

        /// <summary>
        /// The briefing's play, then through the story if the level has one: skip, and play on
        /// its last page.
        /// </summary>
        private void Play()
        {
            TapAndSettle(910, 490);
            if (Level.state == State.Story)
                SkipStory();
            game.FramesUntil(() => Level.state == State.Game);
            game.Frames(10);
        }

        /// <summary>
        /// The briefing's play, up to the story's first page. The placeholder voice-overs last a
        /// second, so what plays is looked at straight away.
        /// </summary>
        private void StartStory()
        {
            game.Tap(910, 490);
            game.FramesUntil(() => Story.StoryState == Chapter.State.Reading);
        }

        private void SkipStory()
        {
            game.FramesUntil(() => Story.StoryState == Chapter.State.Reading);
            TapAndSettle(910, 490);
            game.FramesUntil(() => Story.StoryState == Chapter.State.WaitingToPlay);
            TapAndSettle(480, 440);
        }

        private void Break(Func<Unit, bool> which, bool ofPlayer = false)
        {
            game.On(() =>
            {
                Unit unit = (ofPlayer ? Level.playerUnits : Level.AIUnits).First(which);
                unit.ApplyDirectDamage(unit.Health);
            });
        }

        private string Song()
        {
            return game.On(() => MediaPlayer.State == MediaState.Playing ? MediaPlayer.Queue.ActiveSong.Name : "");
        }

        [Fact]
        public void MapOpensOnlyUnlockedChaptersAndLevelsTakesADifficultyAndGoesBack()
        {
            Saved(1);
            TapAndSettle(270, 205);
            Assert.Equal(MenuState.CampaginSelection, game.On(() => game.Menu.GetCurrentState()));
            Assert.Equal(CampaignController.MapState.ChapterSelect, CampaignController.mapState);

            // Hard is chosen and saved, and the map comes back.
            TapAndSettle(210, 500);
            Assert.Equal(CampaignState.Difficulty, CampaignController.campaignState);
            TapAndSettle(480, 415);
            Assert.Equal(CampaignState.Map, CampaignController.campaignState);
            Assert.Equal(2, game.On(() => SaveManager.LoadDifficulty()));

            // Chapter 2 is locked; chapter 1 opens on its levels, of which the second is locked.
            TapAndSettle(349, 217);
            Assert.Equal(CampaignController.MapState.ChapterSelect, CampaignController.mapState);
            TapAndSettle(271, 321);
            Assert.Equal(CampaignController.MapState.LevelSelect, CampaignController.mapState);
            TapAndSettle(480, 270);
            Assert.Equal(CampaignState.Map, CampaignController.campaignState);

            // Back goes from the levels to the chapters, then to the menu.
            TapAndSettle(50, 490);
            Assert.Equal(CampaignController.MapState.ChapterSelect, CampaignController.mapState);
            TapAndSettle(50, 490);
            Assert.Equal(MenuState.MenuScreen, game.On(() => game.Menu.GetCurrentState()));

            // The first level opens on its briefing, set to be played at Hard, and back leaves it
            // for the map.
            OpenLevel(1);
            Assert.Equal(3, game.Field<StarScore>(Level, "starScore").GetStarCount(true));
            TapAndSettle(50, 490);
            Assert.Equal(CampaignState.Map, CampaignController.campaignState);
        }

        [Fact]
        public void StoryPlaysItsVoiceOverAndTakesBackSkipAndPlay()
        {
            OpenLevel(1);
            StartStory();
            Assert.IsType<Prologue>(Story);
            Assert.Equal(SoundLibrary.PrologueVoiceOver.Name, Song());

            // Back silences the story and leaves it for the map.
            game.Tap(50, 490);
            Assert.Equal("", Song());
            game.Frames(40);
            Assert.Equal(CampaignState.Map, CampaignController.campaignState);

            game.ToMenu();
            OpenLevel(1);
            TapAndSettle(910, 490);
            SkipStory();
            game.FramesUntil(() => Level.state == State.Game);
            Assert.Equal(SoundLibrary.BattleFieldBackGroundMusic.Name, Song());
        }

        [Fact]
        public void EveryLaterChapterTellsItsOwnStoryBeforeItsFirstLevel()
        {
            Saved(16);
            var chapters = new[] { (4, typeof(Chapter1), SoundLibrary.Chapter1VoiceOver), (7, typeof(Chapter2), SoundLibrary.Chapter2VoiceOver), (10, typeof(Chapter3), SoundLibrary.Chapter3VoiceOver), (13, typeof(Chapter4), SoundLibrary.Chapter4VoiceOver), (16, typeof(Chapter5), SoundLibrary.Chapter5VoiceOver) };
            foreach (var (level, story, voiceOver) in chapters)
            {
                game.ToMenu();
                OpenLevel(level);
                StartStory();
                Assert.IsType(story, Story);
                Assert.Equal(voiceOver.Name, Song());
                SkipStory();
                game.FramesUntil(() => Level.state == State.Game);
            }
        }

        [Fact]
        public void WinningShowsVictoryThenUnlocksTheNextLevelWithStarsSavedForTheNextStart()
        {
            Saved(1);
            OpenLevel(1);
            Play();
            Break(u => u.IsDoor());
            game.FramesUntil(() => Level.state == State.EndGame);
            game.FramesUntil(() => Level.state == State.Summery);
            Assert.Equal("Chapter 1-1 Cleared", game.Field<string>(Level.Victory, "titleMessage"));

            TapAndSettle(50, 490);
            int stars = game.Field<int>(Controller, "difficulty") + 1;
            Assert.Equal(CampaignState.Map, CampaignController.campaignState);
            Assert.Equal(2, Unlocked);
            Assert.Equal(stars, StarLevels[0]);

            // A new start loads the same progress.
            CampaignController loaded = game.On(() =>
            {
                CampaignController c = new CampaignController();
                c.Initialize();
                return c;
            });
            Assert.Equal(2, game.Field<int>(loaded, "unlockedChapters"));
            Assert.Equal(stars, game.Field<int[]>(loaded, "starLevel")[0]);

            // Level 2 now opens.
            OpenLevel(2);
        }

        [Fact]
        public void AStarFileOfFewerLevelsIsSavedOverWithEveryLevel()
        {
            IsolatedStorageFile storage = game.Storage;
            // Stars saved when the campaign had two levels, loaded as the game loads them at its
            // start, which saves them back.
            game.On(() =>
            {
                using (StreamWriter old = new StreamWriter(storage.CreateFile("star.dat")))
                    old.Write("3\n2\n");
                Controller.Initialize();
            });
            Assert.NotNull(game.On(() => SaveManager.LoadStars(16)));
        }

        [Fact]
        public void LosingShowsDefeatAndUnlocksNothing()
        {
            Saved(1);
            OpenLevel(1);
            Play();
            Break(u => u.IsDoor(), ofPlayer: true);
            game.FramesUntil(() => Level.state == State.Summery);
            Assert.Equal("Chapter 1-1 Incomplete", game.Field<string>(Level.Victory, "titleMessage"));

            TapAndSettle(50, 490);
            Assert.Equal(CampaignState.Map, CampaignController.campaignState);
            Assert.Equal(1, Unlocked);
            Assert.Equal(0, StarLevels[0]);
        }

        [Fact]
        public void ReplayingAnEarlierLevelUnlocksNothingAndKeepsItsBestStars()
        {
            Saved(3, 3, 3);
            OpenLevel(1);
            Play();
            Break(u => u.IsDoor());
            game.FramesUntil(() => Level.state == State.Summery);
            TapAndSettle(50, 490);

            Assert.Equal(3, Unlocked);
            Assert.Equal(3, StarLevels[0]);
        }

        [Fact]
        public void BossLevelEndsOnlyWhenTheBossFallsAndItsGemPartIsTappedAway()
        {
            Saved(3);
            OpenLevel(3);
            Play();
            Break(u => u.IsDoor());
            game.FramesUntil(() => Level.AIUnits.Any(u => u.IsBoss()));
            Assert.False(Level.Over);

            Break(u => u.IsBoss());
            game.FramesUntil(() => GemPrompt != null);
            int gems = game.On(() => global::TitanTale.GUI.GemPrompt.UnlockedGemParts);
            Assert.Equal(gems, game.On(() => SaveManager.LoadGemParts()));
            Assert.True(gems >= 1);

            // The prompt takes no tap while its new part fades in; then a tap anywhere, even in
            // the screen's far corner, ends the level as won.
            game.Frames(60);
            TapAndSettle(930, 380);
            Assert.False(Level.Over);
            game.Frames(480);
            TapAndSettle(930, 380);
            Assert.True(Level.Over);
            game.FramesUntil(() => Level.state == State.Summery);
            Assert.Equal("Chapter 1-3 Cleared", game.Field<string>(Level.Victory, "titleMessage"));

            // The win opens chapter 2, and the map goes back to the chapters to show it.
            TapAndSettle(50, 490);
            Assert.Equal(4, Unlocked);
            Assert.Equal(CampaignController.MapState.ChapterSelect, CampaignController.mapState);
        }

        [Fact]
        public void GemPromptLeftUpDoesNotFollowIntoTheNextLevel()
        {
            Saved(3);
            OpenLevel(3);
            Play();
            Break(u => u.IsDoor());
            game.FramesUntil(() => Level.AIUnits.Any(u => u.IsBoss()));
            Break(u => u.IsBoss());
            game.FramesUntil(() => GemPrompt != null);

            // The back key's quit prompt leaves the level with the gem prompt up.
            game.ToMenu();
            OpenLevel(2);
            Play();
            Assert.Null(GemPrompt);
        }

        [Fact]
        public void FinalLevelWinTellsTheEpilogueAndEndsOnTheCredits()
        {
            Saved(16);
            OpenLevel(16);
            Play();
            Break(u => u.IsHades());
            game.FramesUntil(() => GemPrompt != null);
            game.Frames(540);
            TapAndSettle(480, 270);

            game.FramesUntil(() => Level.state == State.Story);
            Assert.IsType<Epilogue>(Story);
            SkipStory();
            game.FramesUntil(() => Level.state == State.Summery);
            Assert.Equal("Chapter 6-1 Cleared", game.Field<string>(Level.Victory, "titleMessage"));

            TapAndSettle(50, 490);
            Assert.Equal(MenuState.Credits, game.On(() => game.Menu.GetCurrentState()));
            Assert.Equal(16, Unlocked);
            Assert.Equal(game.Field<int>(Controller, "difficulty") + 1, StarLevels[15]);
        }
    }
}
