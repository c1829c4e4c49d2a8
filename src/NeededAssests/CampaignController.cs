/*
 * Runs the campaign's map screens: a chapter-division map, a level list for one division, a
 * difficulty picker, an optional tutorial followed by a short loading pause, a chapter info panel
 * and the running campaign game. A static pair of state fields chooses which of these Update and
 * Draw handle. The state setter only queues the target, and Update adopts it at the start of the
 * next frame, so Draw paints a black frame for any change made since the last Update. Initialize
 * must run before Update or Draw, because it creates the map, the chapter buttons and the stars,
 * and it loads saved progress and star counts. Picking a chapter configures the shared Campaign
 * and ChapterInfo, then queues the info panel. The first chapter first goes through the tutorial
 * path and reaches its setup by reflection on a stored method name.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.GUI;
using TitanTale.Screens;
using TitanTale.Save;
using TitanTale.Levels;
using TitanTale.Transition;
using TitanTale.CameraData;
using TitanTale.ArcadeScore.CampaignScore;
using TitanTale.Story;
using TitanTale.Screens.MainMenuScreens;
using TitanTale.Story.Chapters;
using TitanTale.NeededAssets;

namespace TitanTale.NeededAssests
{
    /// <summary>
    /// Owns one Campaign and one ChapterInfo, built in the constructor and reused for every
    /// chapter, so picking another chapter re-initializes them instead of replacing them.
    /// </summary>
    class CampaignController
    {
        //Core variables & map initialization/update
        #region Core, Map Initialization/Update
        public enum MapState
        {
            /// <summary>
            /// ChapterSelect shows the division buttons and the difficulty button; LevelSelect
            /// shows only the chapter buttons of the selected division.
            /// </summary>
            ChapterSelect, LevelSelect 
        }

        /// <summary>
        /// Six divisions of three chapters would make 18, but there are 16 chapters: divisions 0 to
        /// 4 hold three each and the last holds only chapter index 15.
        /// </summary>
        const int CHAPTER_DIVISIONS = 6, CHAPTER_NUMBERS = 16;

        ChapterSelect chapterSelect = new ChapterSelect();
        Button[] chapterDivisonButtons;
        /// <summary>
        /// selectedDivision is -1 while no division is open; the two limits form the half-open
        /// range [lower, upper) of chapterButtons indices that LevelSelect updates and draws.
        /// </summary>
        int selectedDivision, chapterLowerLimit, chapterUpperLimit;
        Button[] chapterButtons;
        Button mainDifButton;
        Button[] difficultyButtons;

        /// <summary>
        /// A value n for unlockedChapters enables chapter button indices 0 to n-1; difficultyCount
        /// sizes the difficulty buttons and matches the three names FindDifName knows.
        /// </summary>
        int unlockedChapters = 1, difficultyCount = 3;

        public Campaign currentCampaign;
        ChapterInfo chapterInfo;

        /// <summary>
        /// Static, so every controller instance shares it; Initialize resets it to ChapterSelect.
        /// </summary>
        public static MapState mapState = MapState.ChapterSelect;
        /// <summary>
        /// Set by HappensInEveryButton, and handed back to the camera by BackButton together with
        /// cameraLimits.
        /// </summary>
        public Vector2 cameraPosition;
        public Rectangle cameraLimits;

        DynamicGameBackground map;

        TutorialPrompt tutorialPrompt;
        /// <summary>
        /// Static and created only when the player accepts the tutorial prompt; while it is
        /// non-null, the Tutorial state runs it instead of the prompt.
        /// </summary>
        internal static HowTo tutorial;

        /// <summary>
        /// Seconds spent in the Other state; InvokeMethodAfterTutorial resets it to zero and Draw
        /// reads it.
        /// </summary>
        float asec;
        Button backButton;

        /// <summary>
        /// Reading returns the state Update and Draw use this frame; writing only queues the new
        /// state in _toState, which Update adopts at the start of its next call.
        /// </summary>
        public static CampaignState campaignState
        {
            get { return _campaignState; }
            set
            {
                _toState = value;

                //If State was changed due to another state calling it
                if (_toState == CampaignState.Map)
                    TransitionFadeOutIn.Initialize();
            }
        }
        /// <summary>
        /// Pending state; it is public, so other code can also queue a state here directly, without
        /// the fade the property setter starts for Map.
        /// </summary>
        public static CampaignState _toState = CampaignState.Map;
        /// <summary>
        /// Active state; in this class only the first line of Update assigns it.
        /// </summary>
        static CampaignState _campaignState = CampaignState.Map;

        /// <summary>
        /// Name of a public instance method on this class, run by reflection after the loading
        /// pause; an empty string means nothing is pending.
        /// </summary>
        string methodAfterTutorial = "";

        /// <summary>
        /// Builds only what does not depend on saved progress; the map, chapter buttons and stars
        /// are left for Initialize.
        /// </summary>
        public CampaignController()
        {
            currentCampaign = new Campaign();
            chapterInfo = new ChapterInfo(this);

            //Initialize Difficulty
            difficultyButtons = new Button[difficultyCount];
            for (int i = 0; i < difficultyCount; i++)
            {
                // Stacks the three difficulty buttons 110 scaled units apart, 110 units left of
                // the screen centre; for example, for i = 2 the Y is the screen centre minus 35
                // plus 220, all scaled vertically.
                difficultyButtons[i] = new Button(FindDifName(i),
                    new Vector2(TitanTale.ScreenSize.X / 2 - 110 * TitanTale.ScaleSize.X, TitanTale.ScreenSize.Y / 2 - 35 * TitanTale.ScaleSize.Y + 110 * TitanTale.ScaleSize.Y * i),
                    "Difficulty" + i, this);
            }

            // Shown on the chapter-select map; at draw time its texture is replaced by the one for
            // the current difficulty.
            mainDifButton = new Button("NormalButton", new Vector2(100, 540) * TitanTale.ScaleSize, "MainDif", this); 
        }

        public void Initialize()
        {
            // -1 marks that no division is open until one of the ChapterDiv handlers sets it.
            selectedDivision = -1;

            mapState = MapState.ChapterSelect;

            // The six division buttons sit at fixed design coordinates scaled to the screen. They
            // stay disabled until UnlockButtons enables the divisions that hold an unlocked
            // chapter.
            chapterDivisonButtons = new Button[CHAPTER_DIVISIONS];
            chapterDivisonButtons[0] = new Button("ButtonBorder", new Vector2(231 * TitanTale.ScaleSize.X, 361 * TitanTale.ScaleSize.Y), "ChapterDiv1", this, true);
            chapterDivisonButtons[1] = new Button("ButtonBorder", new Vector2(309 * TitanTale.ScaleSize.X, 257 * TitanTale.ScaleSize.Y), "ChapterDiv2", this, true);
            chapterDivisonButtons[2] = new Button("ButtonBorder", new Vector2(441 * TitanTale.ScaleSize.X, 257 * TitanTale.ScaleSize.Y), "ChapterDiv3", this, true);
            chapterDivisonButtons[3] = new Button("ButtonBorder", new Vector2(570 * TitanTale.ScaleSize.X, 257 * TitanTale.ScaleSize.Y), "ChapterDiv4", this, true);
            chapterDivisonButtons[4] = new Button("ButtonBorder", new Vector2(717 * TitanTale.ScaleSize.X, 257 * TitanTale.ScaleSize.Y), "ChapterDiv5", this, true);
            chapterDivisonButtons[5] = new Button("ButtonBorder", new Vector2(830 * TitanTale.ScaleSize.X, 257 * TitanTale.ScaleSize.Y), "ChapterDiv6", this, true);

            chapterButtons = new Button[CHAPTER_NUMBERS];

            // Every division lays out its chapters at the same three spots left of, on and right
            // of this origin, because only one division's range is drawn at a time.
            Vector2 originPosition = new Vector2(TitanTale.ScreenSize.X/2 - 50 * TitanTale.ScaleSize.X, TitanTale.ScreenSize.Y/2 + 50 * TitanTale.ScaleSize.Y);
            // Only the X component (200 scaled) is used, so the chapters sit on one row at
            // origin.X - 200, origin.X and origin.X + 200.
            Vector2 distanceBetweenX = new Vector2(200, 150) * TitanTale.ScaleSize;

            //Chapter 1's
            chapterButtons[0] = new Button(FindChapter(0), new Vector2(originPosition.X - distanceBetweenX.X,
                                                                    originPosition.Y), "Chapter1", this, true, 0f, true);
            chapterButtons[1] = new Button(FindChapter(1), new Vector2(originPosition.X,
                                                                    originPosition.Y), "Chapter2", this, true, 0f, true);
            chapterButtons[2] = new Button(FindChapter(2), new Vector2(originPosition.X + distanceBetweenX.X,
                                                                    originPosition.Y), "Chapter3", this, true, 0f, true);

            //Chapter 2's
            chapterButtons[3] = new Button(FindChapter(0), new Vector2(originPosition.X - distanceBetweenX.X,
                                                                    originPosition.Y), "Chapter4", this, true, 0f, true);
            chapterButtons[4] = new Button(FindChapter(1), new Vector2(originPosition.X,
                                                                    originPosition.Y), "Chapter5", this, true, 0f, true);
            chapterButtons[5] = new Button(FindChapter(2), new Vector2(originPosition.X + distanceBetweenX.X,
                                                                    originPosition.Y), "Chapter6", this, true, 0f, true);

            //Chapter 3's
            chapterButtons[6] = new Button(FindChapter(0), new Vector2(originPosition.X - distanceBetweenX.X,
                                                                    originPosition.Y), "Chapter7", this, true, 0f, true);
            chapterButtons[7] = new Button(FindChapter(1), new Vector2(originPosition.X,
                                                                    originPosition.Y), "Chapter8", this, true, 0f, true);
            chapterButtons[8] = new Button(FindChapter(2), new Vector2(originPosition.X + distanceBetweenX.X,
                                                                    originPosition.Y), "Chapter9", this, true, 0f, true);

            //Chapter 4's
            chapterButtons[9] = new Button(FindChapter(0), new Vector2(originPosition.X - distanceBetweenX.X,
                                                                    originPosition.Y), "Chapter10", this, true, 0f, true);
            chapterButtons[10] = new Button(FindChapter(1), new Vector2(originPosition.X,
                                                                    originPosition.Y), "Chapter11", this, true, 0f, true);
            chapterButtons[11] = new Button(FindChapter(2), new Vector2(originPosition.X + distanceBetweenX.X,
                                                                    originPosition.Y), "Chapter12", this, true, 0f, true);

            //Chapter 5's
            chapterButtons[12] = new Button(FindChapter(0), new Vector2(originPosition.X - distanceBetweenX.X,
                                                                    originPosition.Y), "Chapter13", this, true, 0f, true);
            chapterButtons[13] = new Button(FindChapter(1), new Vector2(originPosition.X,
                                                                    originPosition.Y), "Chapter14", this, true, 0f, true);
            chapterButtons[14] = new Button(FindChapter(2), new Vector2(originPosition.X + distanceBetweenX.X,
                                                                    originPosition.Y), "Chapter15", this, true, 0f, true);

            //Chapter 6's
            chapterButtons[15] = new Button(FindChapter(0), new Vector2(originPosition.X,
                                                                    originPosition.Y), "Chapter16", this, true, 0f, true);

            //Load Unlocked Levels/Chapters
            int? levels = SaveManager.LoadCampaignProgress(unlockedChapters);

            // When the save holds no progress, the default of one unlocked chapter stays, so only
            // the first chapter button is enabled.
            if (levels.HasValue)
            {
                unlockedChapters = levels.Value;
            }

            // Must run after both button arrays exist, because it enables and disables buttons in
            // each.
            UnlockButtons();

            backButton = new Button("BackButton", new Vector2(0, TitanTale.ScreenSize.Y), "BackButton", this, false);

            chapterSelect.Initialize();
            map = new DynamicGameBackground(chapterSelect);

            // Map camera bounds of 800 by 400 design units; BackButton returns the camera to these
            // limits.
            cameraLimits = new Rectangle(0, 0, (int)(800 * TitanTale.ScaleSize.X), (int)(400 * TitanTale.ScaleSize.Y));
            Camera.SetCamera(cameraLimits, new Vector2(0, 0));

            //Load Stars
            int?[] savedStars = SaveManager.LoadStars(CHAPTER_NUMBERS);

            // With no saved stars, every chapter keeps the zero of the fresh array.
            if (savedStars != null)
            {
                for (int i = 0; i < CHAPTER_NUMBERS; i++)
                {
                    // Copies the saved count for each of the 16 chapters; each entry is read
                    // through .Value, so each must hold a number here.
                    starLevel[i] = savedStars[i].Value;
                }
            }

            // InitializeStars places stars under the chapter buttons, so it must follow their
            // creation. ActivateStars then lights the stars from starLevel and writes the counts
            // back to the save.
            InitializeStars();
            ActivateStars();
        }
        #endregion

        //Core Update Function
        #region Core Update Function
        /// <summary>
        /// Core Update Function. Updates each state of the Campaign class.
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="currentTouch"></param>
        /// <param name="previousTouch"></param>
        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            // Adopts the state queued since the last frame. A state set during this Update
            // therefore takes effect next frame, and Draw shows black in between.
            _campaignState = _toState;
            // Spins the portal at one radian per second of game time; it advances in every state.
            portalRotation += (float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000;

            switch (campaignState)
            {
                case CampaignState.Map:

                    switch (mapState)
                    {
                        case MapState.ChapterSelect:
                            map.Update(gameTime, currentTouch, previousTouch);

                            // Only enabled divisions react to touch, so a locked division cannot
                            // open its level list.
                            foreach (Button chapterDivButton in chapterDivisonButtons)
                            {
                                if (chapterDivButton.IsEnabled())
                                    chapterDivButton.Update(gameTime, currentTouch, previousTouch);
                            }

                            mainDifButton.Update(gameTime, currentTouch, previousTouch);

                            break;
                        case MapState.LevelSelect:
                            // The limits come from ChapterDivButtonHit; for example, division 1
                            // gives indices 3, 4 and 5, and any locked chapters in that range are
                            // skipped.
                            for (int i = chapterLowerLimit; i < chapterUpperLimit; i++)
                            {
                                if(chapterButtons[i].IsEnabled())
                                    chapterButtons[i].Update(gameTime, currentTouch, previousTouch);
                            }
                            break;
                    }

                    backButton.Update(gameTime, currentTouch, previousTouch);
                    break;

                case CampaignState.ChapterInfo:
                    chapterInfo.Update(gameTime, currentTouch, previousTouch);
                    break;

                case CampaignState.Game:
                    currentCampaign.Update(gameTime, currentTouch, previousTouch);
                    break;

                case CampaignState.Tutorial:
                    // Until the tutorial object exists, the prompt is shown and polled for a
                    // choice.
                    if (tutorial == null)
                    {
                        tutorialPrompt.Update(gameTime, currentTouch, previousTouch);

                        switch (tutorialPrompt.choice)
                        {
                            case TutorialPrompt.Choice.Yes:
                                tutorial = new HowTo();
                                // The tutorial runs with a wider camera of 3120 by 540 design
                                // units; mapState is reset so the map opens at chapter select
                                // afterwards.
                                Camera.SetCamera(new Rectangle(0, 0, (int)(3120 * TitanTale.ScaleSize.X), (int)(540 * TitanTale.ScaleSize.Y)), Vector2.Zero);
                                tutorial.Initialize(true);
                                mapState = MapState.ChapterSelect;
                                break;
                            case TutorialPrompt.Choice.No:
                                // Declining goes straight to the loading pause and then to the
                                // pending chapter setup.
                                InvokeMethodAfterTutorial();
                                break;
                        }

                        // Cleared every frame so a choice is acted on only once; a frame with no
                        // choice changes nothing.
                        tutorialPrompt.choice = TutorialPrompt.Choice.None;
                    }
                    else
                    {
                        // A true result from the tutorial's Update ends it and starts the loading
                        // pause before the pending method.
                        if (tutorial.Update(gameTime, currentTouch, previousTouch))
                            InvokeMethodAfterTutorial();
                    }

                    break;
                case CampaignState.Difficulty:
                    // All three difficulty buttons stay active, whatever was chosen before.
                    foreach (Button difficultyButton in difficultyButtons)
                    {
                        difficultyButton.Update(gameTime, currentTouch, previousTouch);
                    }
                    break;

                case CampaignState.Other:
                    // Counts up the loading pause that Draw measures.
                    asec += (float)gameTime.ElapsedGameTime.TotalMilliseconds/1000;
                    break;

                    default:
                    break;
            }
        }
        #endregion

        //Core Draw Function
        #region Core Draw Function
        /// <summary>
        /// Core Draw Function. Draws GUI depending on Campaign's state.
        /// </summary>
        /// <param name="spriteBatch">Reference to the game's spritebatch object. Do not create a new instance.</param>
        public void Draw(SpriteBatch spriteBatch)
        {
            // A state change stays pending until the next Update, so a plain black frame is drawn
            // instead of a view whose state is only half switched.
            if (_campaignState != _toState)
            {
                spriteBatch.Draw(TextureLibrary.Instance.Black, new Rectangle(0, 0, (int)TitanTale.ScreenSize.X, (int)TitanTale.ScreenSize.Y), Color.White);
            }
            else
            {

                //Draw map depending on unlockedChapter
                if(campaignState != CampaignState.Game)
                {
                    map.Draw(spriteBatch);

                    // The background follows progress. Full gem parts override everything with the
                    // end-game map and portal. Otherwise each block of three unlocked chapters
                    // picks the next map; for example, unlockedChapters 7 falls to the <= 9 case
                    // and shows Chapter3Map.
                    if (GemPrompt.UnlockedGemParts >= GemPrompt.maxGemParts)
                    {
                        spriteBatch.Draw(TextureLibrary.Instance.EndGameMapIcon, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                        spriteBatch.Draw(TextureLibrary.Instance.UnderWorldPortal, portalPosition, null, Color.White, portalRotation, portalOrigin, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    }
                    else if (unlockedChapters <= 3)
                    {
                        spriteBatch.Draw(TextureLibrary.Instance.Chapter1Map, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    }
                    else if (unlockedChapters <= 6)
                    {
                        spriteBatch.Draw(TextureLibrary.Instance.Chapter2Map, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    }
                    else if (unlockedChapters <= 9)
                    {
                        spriteBatch.Draw(TextureLibrary.Instance.Chapter3Map, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    }
                    else if (unlockedChapters <= 12)
                    {
                        spriteBatch.Draw(TextureLibrary.Instance.Chapter4Map, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    }
                    else if (unlockedChapters <= 15)
                    {
                        spriteBatch.Draw(TextureLibrary.Instance.Chapter5Map, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    }
                    else if (unlockedChapters >= CHAPTER_NUMBERS)
                    {
                        // Reached only with all 16 chapters unlocked; the portal is also drawn
                        // here, rotated by portalRotation around portalOrigin.
                        spriteBatch.Draw(TextureLibrary.Instance.Chapter6Map, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                        spriteBatch.Draw(TextureLibrary.Instance.UnderWorldPortal, portalPosition, null, Color.White, portalRotation, portalOrigin, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    }
                }

                switch (campaignState)
                {
                    case CampaignState.Map:

                        switch (mapState)
                        {
                            case MapState.ChapterSelect:
                                // The button's texture shows the current difficulty value, 0 to 2.
                                mainDifButton.Draw(spriteBatch, TextureLibrary.Instance.DifficultyButtons(difficulty));
                            break;

                            case MapState.LevelSelect:
                                // Centres the division title horizontally: X is half the screen
                                // width minus half the texture width, and Y is 125 scaled units
                                // down.
                                spriteBatch.Draw(TextureLibrary.Instance.ChapterTitle(selectedDivision), new Vector2(TitanTale.ScreenSize.X/2 - TextureLibrary.Instance.ChapterTitle(selectedDivision).Width/2, 125*TitanTale.ScaleSize.Y), Color.White);

                                for (int i = chapterLowerLimit; i < chapterUpperLimit; i++)
                                {
                                    chapterButtons[i].Draw(spriteBatch);
                                }

                                // The range is passed as a Vector2, with X holding the lower
                                // chapter index and Y the exclusive upper one.
                                DrawStars(spriteBatch, new Vector2(chapterLowerLimit, chapterUpperLimit));
                            break;
                        }

                        // The star and gem totals are drawn in both map views.
                        DrawStarIndicator(spriteBatch);
                        DrawGemIndicator(spriteBatch);
                        backButton.Draw(spriteBatch);
                        break;

                    case CampaignState.ChapterInfo:
                        chapterInfo.Draw(spriteBatch);
                        break;

                    case CampaignState.Game:
                        currentCampaign.Draw(spriteBatch);
                        break;

                    case CampaignState.Tutorial:

                        if (tutorial != null)
                            tutorial.Draw(spriteBatch);

                        else
                            tutorialPrompt.Draw(spriteBatch);

                        break;
                    case CampaignState.Difficulty:
                        spriteBatch.Draw(TextureLibrary.Instance.DifficultySelection, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

                        foreach (Button difficultyButton in difficultyButtons)
                        {
                            difficultyButton.Draw(spriteBatch);
                        }
                        break;

                    case CampaignState.Other:
                        spriteBatch.Draw(TextureLibrary.Instance.Loading, new Rectangle(0, 0, (int)TitanTale.ScreenSize.X, (int)TitanTale.ScreenSize.Y), Color.White);

                        // The loading screen stays up until asec passes half a second in the
                        // Other state. Only then is the pending method invoked,
                        // and it is invoked from Draw rather than Update.
                        if (asec > .5)
                        {
                            InvokeMethodAfterLoadingTutorial();
                        }

                        break;
                }
            }
        }
        #endregion

        //Chapter Unlocking
        #region Chapter Unlocking
        //Unlock matching chapter's button
        public void UnlockNextLevel(int levelIndex)
        {
            // Only finishing the newest unlocked level advances progress, and by exactly one
            // chapter. With unlockedChapters 3, a levelIndex of 3 or more makes it 4, while a
            // lower index leaves it unchanged.
            if (levelIndex >= unlockedChapters)
            {
                unlockedChapters++;
                UnlockButtons();
                SaveManager.SaveCampaignProgress(unlockedChapters);

                // 4, 7, 10, 13 and 16 are the counts at which the first chapter of a new division
                // unlocks, so the view returns to chapter select, where the new division is shown.
                if (unlockedChapters == 4 || unlockedChapters == 7 || unlockedChapters == 10 || unlockedChapters == 13 || unlockedChapters == CHAPTER_NUMBERS)
                {
                    mapState = MapState.ChapterSelect;
                }

            }

            // Runs whether or not anything unlocked, refreshing the star visuals and saving the
            // star counts.
            ActivateStars();
        }

        //Unlock buttons based on unlocked chapters 
        public void UnlockButtons()
        {
            // All divisions are first disabled, then re-enabled only if they hold an unlocked
            // chapter, so the result depends only on unlockedChapters.
            for (int i = 0; i < chapterDivisonButtons.Length; i++)
            {
                chapterDivisonButtons[i].SetEnabled(false);
            }

            for (int i =0; i < chapterButtons.Length;i++)
            {
                if (i >= unlockedChapters)
                {
                    chapterButtons[i].SetEnabled(false);
                }
                else
                {
                    chapterButtons[i].SetEnabled(true);

                    // Three chapters per division: index 7 maps to division 2, and index 15 maps
                    // to 5, the last division.
                    int chapterDivision = i / 3;

                    // Keeps any index past the last division on the final division button.
                    if (chapterDivision >= chapterDivisonButtons.Length)
                        chapterDivision = chapterDivisonButtons.Length - 1;

                    chapterDivisonButtons[chapterDivision].SetEnabled(true);
                }
            }
        }
        #endregion

        //Button Delegates
        #region Button Delegates
        /// <summary>
        /// Sets Campaign state to Map, And Sets Camera to Default map limits.
        /// </summary>
        public void BackButton()
        {
            // Going through the property queues Map and starts the fade. The camera then returns
            // to the map limits, at the position stored when the chapter info opened.
            campaignState = CampaignState.Map;
            Camera.SetCamera(cameraLimits, cameraPosition);
        }

        /// <summary>
        /// Set's Campaign State to Game
        /// </summary>
        public void ContinueButton()
        {
            // The 3.5 loading transition starts only when the campaign has no story to show first.
            if (!currentCampaign.HasStory())
            {
                TransitionFadeOutIn.InitializeLoading(3.5f);
            }

            campaignState = CampaignState.Game;
            currentCampaign.SetCamera();
        }

        #region Chapter Selects
        /// <summary>
        /// Changes MapState to LevelSelect and sets variables necessary for LevelSelect to work
        /// </summary>
        public void ChapterDiv1Hit()
        {
            selectedDivision = 0;
            ChapterDivButtonHit();
        }

        /// <summary> <see cref="ChapterDiv1Hit()"/></summary>
        public void ChapterDiv2Hit()
        {
            selectedDivision = 1;
            ChapterDivButtonHit();
        }
        /// <summary> <see cref="ChapterDiv1Hit()"/></summary>
        public void ChapterDiv3Hit()
        {
            selectedDivision = 2;
            ChapterDivButtonHit();
        }

        /// <summary> <see cref="ChapterDiv1Hit()"/></summary>
        public void ChapterDiv4Hit()
        {
            selectedDivision = 3;
            ChapterDivButtonHit();
        }

        /// <summary> <see cref="ChapterDiv1Hit()"/></summary>
        public void ChapterDiv5Hit()
        {
            selectedDivision = 4;
            ChapterDivButtonHit();
        }

        /// <summary> <see cref="ChapterDiv1Hit()"/></summary>
        public void ChapterDiv6Hit()
        {
            selectedDivision = 5;
            ChapterDivButtonHit();
        }

        /// <summary> <see cref="ChapterDiv1Hit()"/></summary>
        public void ChapterDivButtonHit()
        {
            // Opens the level list for selectedDivision, which the caller must set first.
            mapState = MapState.LevelSelect;

            // Division 2 gives lower 6 and upper 9. The last division (5) gives lower 15 and an
            // upper of 16, the full array length, which covers its single chapter.
            chapterLowerLimit = selectedDivision * 3;

            if (selectedDivision >= chapterDivisonButtons.Length - 1)
                chapterUpperLimit = chapterButtons.Length;
            else
                chapterUpperLimit = chapterLowerLimit + 3;
        }
        #endregion

        #region Chapter 1's
        public void Chapter1Hit()
        {
            // Only the first chapter goes through the tutorial path. Its real setup is in
            // Chapter1Hit_Y, found by this name through reflection, so renaming that method or
            // making it non-public breaks this at run time.
            methodAfterTutorial = "Chapter1Hit_Y";
            // A fresh prompt each time, so an earlier choice never carries over.
            tutorialPrompt = new TutorialPrompt(null);

            // Players who have not finished the initial tutorial see the prompt; everyone else
            // goes straight to the loading pause.
            if (!SaveManager.LoadDoneInitialTutorial())
            {
                campaignState = CampaignState.Tutorial;
                return;
            }

            InvokeMethodAfterTutorial();
        }

        /// <summary>
        /// Reached after the loading pause through the name Chapter1Hit stores.
        /// </summary>
        public void Chapter1Hit_Y()
        {
            // The first chapter of each division passes a story object (Prologue here) and the
            // others pass null. The flag before difficulty is true for the third chapter of each
            // division and for chapter 16.
            currentCampaign.Initialize(1, 1, this, new Prologue(), false, difficulty);
            // Passes this chapter's best star count, starLevel[0], to the info panel.
            chapterInfo.Initialize(StoryLibrary.Level1Info, 1, 1, TextureLibrary.Instance.ChapterInfo(0), starLevel[0]);
            HappensInEveryButton();
        }

        public void Chapter2Hit()
        {
            currentCampaign.Initialize(1, 2, this, null, false, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level2Info, 1, 2, TextureLibrary.Instance.ChapterInfo(1), starLevel[1]);
            HappensInEveryButton();
        }

        public void Chapter3Hit()
        {
            currentCampaign.Initialize(1, 3, this, null, true, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level3Info, 1, 3, TextureLibrary.Instance.ChapterInfo(2), starLevel[2]);
            HappensInEveryButton();
        }
        #endregion

        #region Chapter 2's
        public void Chapter4Hit()
        {
            currentCampaign.Initialize(2, 1, this, new Chapter1(), false, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level4Info, 2, 1, TextureLibrary.Instance.ChapterInfo(3), starLevel[3]);
            HappensInEveryButton();
        }

        public void Chapter5Hit()
        {
            currentCampaign.Initialize(2, 2, this, null, false, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level5Info, 2, 2, TextureLibrary.Instance.ChapterInfo(4), starLevel[4]);
            HappensInEveryButton();
        }

        public void Chapter6Hit()
        {
            currentCampaign.Initialize(2, 3, this, null, true, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level6Info, 2, 3, TextureLibrary.Instance.ChapterInfo(5), starLevel[5]);
            HappensInEveryButton();
        }
        #endregion

        #region Chapter 3's
        public void Chapter7Hit()
        {
            currentCampaign.Initialize(3, 1, this, new Chapter2(), false, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level7Info, 3, 1, TextureLibrary.Instance.ChapterInfo(6), starLevel[6]);
            HappensInEveryButton();
        }

        public void Chapter8Hit()
        {
            currentCampaign.Initialize(3, 2, this, null, false, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level8Info, 3, 2, TextureLibrary.Instance.ChapterInfo(7), starLevel[7]);
            HappensInEveryButton();
        }

        public void Chapter9Hit()
        {
            currentCampaign.Initialize(3, 3, this, null, true, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level9Info, 3, 3, TextureLibrary.Instance.ChapterInfo(8), starLevel[8]);
            HappensInEveryButton();
        }
        #endregion

        #region Chapter 4's
        public void Chapter10Hit()
        {
            currentCampaign.Initialize(4, 1, this, new Chapter3(), false, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level10Info, 4, 1, TextureLibrary.Instance.ChapterInfo(9), starLevel[9]);
            HappensInEveryButton();
        }

        public void Chapter11Hit()
        {
            currentCampaign.Initialize(4, 2, this, null, false, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level11Info, 4, 2, TextureLibrary.Instance.ChapterInfo(10), starLevel[10]);
            HappensInEveryButton();
        }

        public void Chapter12Hit()
        {
            currentCampaign.Initialize(4, 3, this, null, true, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level12Info, 4, 3, TextureLibrary.Instance.ChapterInfo(11), starLevel[11]);
            HappensInEveryButton();
        }
        #endregion

        #region Chapter 5's
        public void Chapter13Hit()
        {
            currentCampaign.Initialize(5, 1, this, new Chapter4(), false, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level13Info, 5, 1, TextureLibrary.Instance.ChapterInfo(12), starLevel[12]);
            HappensInEveryButton();
        }

        public void Chapter14Hit()
        {
            currentCampaign.Initialize(5, 2, this, null, false, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level14Info, 5, 2, TextureLibrary.Instance.ChapterInfo(13), starLevel[13]);
            HappensInEveryButton();
        }

        public void Chapter15Hit()
        {
            currentCampaign.Initialize(5, 3, this, null, true, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level15Info, 5, 3, TextureLibrary.Instance.ChapterInfo(14), starLevel[14]);
            HappensInEveryButton();
        }
        #endregion

        #region Chapter 6's
        /// <summary>
        /// The only chapter of the last division, so it passes both a story object and a true flag.
        /// </summary>
        public void Chapter16Hit()
        {
            currentCampaign.Initialize(6, 1, this, new Chapter5(), true, difficulty);
            chapterInfo.Initialize(StoryLibrary.Level16Info, 6, 1, TextureLibrary.Instance.ChapterInfo(15), starLevel[15]);
            HappensInEveryButton();
        }
        #endregion
        #endregion

        #region Happens in everybutton
        /// <summary>
        /// Leads to the chapter info view through the same state and camera step as the chapter
        /// handlers.
        /// </summary>
        public void PromptConfirm()
        {
            HappensInEveryButton();
        }

        /// <summary>
        /// Every chapter setup ends here. It queues ChapterInfo and stores Camera.MOVE_DIFFERENCE
        /// as the position BackButton later restores.
        /// </summary>
        public void HappensInEveryButton()
        {
            //Set state to ChapterInfo
            campaignState = CampaignState.ChapterInfo;
            //Offset
            cameraPosition = Camera.MOVE_DIFFERENCE;
        }

        public void BackButtonHit()
        {
            // From a level list, going back closes the list; from chapter select, it hands control
            // to the main menu by setting that menu's static state.
            if (mapState == MapState.LevelSelect)
            {
                selectedDivision = -1;
                mapState = MapState.ChapterSelect;
            }
            else
            {
                MainMenuScreen.menuState = MenuState.MenuScreen;
            }

            
        }
        #endregion

        #region Stars
        /// <summary>
        /// Stars per chapter; with 16 chapters, the total shown is out of 48.
        /// </summary>
        int starCount = 3;
        /// <summary>
        /// Best star count per chapter, indexed from 0, while SetStars takes a 1-based level index.
        /// </summary>
        int[] starLevel = new int[CHAPTER_NUMBERS];
        /// <summary>
        /// Read from the save when the controller is constructed, before the constructor body runs.
        /// </summary>
        int difficulty = SaveManager.LoadDifficulty();
        /// <summary>
        /// Portal centre on the map. The origin stays unscaled because it is in texture pixels, and
        /// the draw call applies ScaleSize.
        /// </summary>
        Vector2 portalPosition = new Vector2(866, 199) * TitanTale.ScaleSize;
        Vector2 portalOrigin = new Vector2(40, 40);

        /// <summary>
        /// stars[chapter, slot] for every chapter, including those in divisions that are not shown.
        /// </summary>
        Star[,] stars;
        Star starIndicator;
        float portalRotation = 0;

        private void InitializeStars()
        {
            stars = new Star[CHAPTER_NUMBERS, starCount];

            for (int i = 0; i < CHAPTER_NUMBERS; i++)
            {
                Vector2 indiPosition = chapterButtons[i].position;
                // Star slots are 60 scaled units apart. For a button at X, the three stars sit at
                // X - 10, X + 50 and X + 110 (times scale), 150 scaled units below it.
                float distance = 60 * TitanTale.ScaleSize.X;

                for (int j = 0; j < starCount; j++)
                {
                    stars[i, j] = new Star(false, new Vector2(indiPosition.X - 10 * TitanTale.ScaleSize.X + distance * j, indiPosition.Y + 150 * TitanTale.ScaleSize.Y));
                }
            }

            // The star drawn next to the total counter by DrawStarIndicator.
            starIndicator = new Star(true, new Vector2(55, 60) * TitanTale.ScaleSize);
        }

        private void ActivateStars()
        {
            for (int i = 0; i <CHAPTER_NUMBERS; i++)
            {
                for (int j = 0; j < starCount; j++)
                {
                    // The first starLevel[i] slots light up: a level of 2 lights slots 0 and 1 and
                    // leaves slot 2 dark.
                    if (j < starLevel[i])
                    {
                        stars[i, j].Active = true;
                    }
                    else
                    {
                        stars[i, j].Active = false;
                    }
                }
            }

            // Saves the whole array each time the stars are refreshed.
            SaveManager.SaveStars(starLevel);
        }

        public void SetStars(int levelIndex, int starLevel)
        {
            // Keeps the best result: with a stored 2, a new 1 is ignored and a 3 replaces it. A
            // levelIndex of 1 maps to array slot 0.
            if (this.starLevel[levelIndex - 1] < starLevel)
                this.starLevel[levelIndex - 1] = starLevel;

            ActivateStars();
        }

        private void DrawStars(SpriteBatch spriteBatch, Vector2 range)
        {
            for (int i = (int)range.X; i < (int)range.Y; i++)
            {
                for (int j = 0; j < starCount; j++)
                {
                    stars[i, j].Draw(spriteBatch);
                }
            }
        }

        private void DrawStarIndicator(SpriteBatch spriteBatch)
        {
            starIndicator.Draw(spriteBatch);
            // Shows the total stars over the maximum, for example 20/48 with 16 chapters of 3
            // stars.
            spriteBatch.DrawString(TextureLibrary.Instance.GameFont, GetStarLevel().ToString() + "/" + (starLevel.Length * starCount).ToString(), new Vector2(starIndicator.Position.X + 30 * TitanTale.ScaleSize.X, starIndicator.Position.Y), Color.Black);
        }

        private void DrawGemIndicator(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(TextureLibrary.Instance.GemSmall, GemPrompt.gemMapPosition, null, Color.Yellow, 0, GemPrompt.gemMapOrigin, TitanTale.ScaleSize, SpriteEffects.None, 1);
            // The gem counts come from GemPrompt's static totals; once they reach the maximum,
            // Draw switches to the end-game map.
            spriteBatch.DrawString(TextureLibrary.Instance.GameFont, GemPrompt.UnlockedGemParts + "/" + GemPrompt.maxGemParts, GemPrompt.gemMapPosition + new Vector2(30 * TitanTale.ScaleSize.X, 0), Color.Black);
        }

        private int GetStarLevel()
        {
            // Adds up every chapter's best star count for the counter.
            return starLevel.Sum();
        }
        #endregion

        //Difficulty
        #region Difficulty
        public void MainDifHit()
        {
            // Queued like any other state change, so the picker appears after the next Update.
            campaignState = CampaignState.Difficulty;
        }

        /// <summary>
        /// Maps a difficulty index to a button texture name; any index outside 0 to 2 gives an
        /// empty string.
        /// </summary>
        public string FindDifName(int index)
        {
            string s = "";

            switch (index)
            {
                case 0:
                    s = "EasyButton";
                    break;
                case 1:
                    s = "NormalButton";
                    break;
                case 2:
                    s = "HardButton";
                    break;
            }

            return s;
        }

        /// <summary>
        /// Each difficulty handler stores and saves its value, then returns to the map, which
        /// starts the fade through the state setter. Chapters set up afterwards pass the new value
        /// to Campaign.Initialize.
        /// </summary>
        public void Difficulty0Hit()
        {
            difficulty = 0;
            SaveManager.SaveDifficulty(difficulty);
            campaignState = CampaignState.Map;
        }

        public void Difficulty1Hit()
        {
            difficulty = 1;
            SaveManager.SaveDifficulty(difficulty);
            campaignState = CampaignState.Map;
        }

        public void Difficulty2Hit()
        {
            difficulty = 2;
            SaveManager.SaveDifficulty(difficulty);
            campaignState = CampaignState.Map;
        }
        #endregion

        /// <summary>
        /// Maps a slot index 0 to 2 to a chapter button texture name; other indices give an empty
        /// string. Every division reuses the same three names, and chapter 16 uses the first.
        /// </summary>
        public string FindChapter(int index)
        {
            string s = "";

            switch (index)
            {
                case 0:
                    s = "ChapterButton1";
                    break;
                case 1:
                    s = "ChapterButton2";
                    break;
                case 2:
                    s = "ChapterButton3";
                    break;
            }

            return s;
        }

        #region Tutorial
        /// <summary>
        /// Switches to the loading state, after which the pending method is invoked.
        /// </summary>
        private void InvokeMethodAfterTutorial()
        {
            // This does not invoke anything directly. It enters the loading state, and the pending
            // method runs from Draw once asec exceeds 0.5, counted from here.
            asec = 0;
            // Going through the property queues Other; no fade starts, since that happens only for
            // Map.
            campaignState = CampaignState.Other;
        }

        /// <summary>
        /// Invokes the method after tutorial, depending on the method name that was set beforehand.
        /// </summary>
        private void InvokeMethodAfterLoadingTutorial()
        {
            if (!methodAfterTutorial.Equals(""))
            {
                // Marks the initial tutorial as done whether the player took it or declined it,
                // since both paths end here.
                SaveManager.SaveDoneInitialTutorial();
                // Calls the public, parameterless instance method named by the stored string. The
                // chapter setup it runs queues ChapterInfo, which ends the Other state.
                this.GetType().GetMethod(methodAfterTutorial).Invoke(this, null);
                // Cleared so that a later loading pause cannot repeat the call.
                methodAfterTutorial = "";
                // Leaves the map at chapter select for when the player returns from the chapter.
                mapState = MapState.ChapterSelect;
            }
        }

        #endregion
    }
}
