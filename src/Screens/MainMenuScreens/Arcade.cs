using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using TitanTale.CameraData;
using TitanTale.GUI;
using TitanTale.NeededAssets;
using TitanTale.NeededAssests.ButtonControls;
using TitanTale.UnitClasses;
using TitanTale.UnitClasses.Spawn;
using TitanTale.VillageInfo;
using TitanTale.Save;
using TitanTale.ArcadeScore;
using TitanTale.Transition;

namespace TitanTale.Screens.MainMenuScreens {
    /// <summary>
    /// Arcade mode built on GameController: an info screen with difficulty choice, then endless
    /// waves, then a summary. A game runs as long as score is not null.
    /// </summary>
    class Arcade : GameController {
        public enum ArcadeState {
            Info, Game, Summery
        }
        public ulong HighScore { get { return highScore; } set { highScore = value; } }

        ArcadeSpawn arcadeSpawn;
        Texture2D arcadeInfo = TextureLibrary.Instance.ArcadeInfo;
        ArcadeState _toState;
        ArcadeState _arcadeState;
        /// <summary>
        /// Works like MainMenuScreen.menuState: the target is stored and applied at the start of
        /// the next Update. Only entering Game starts the loading fade.
        /// </summary>
        public ArcadeState arcadeState {
            get {
                return _arcadeState;
            }
            set {
                _toState = value;

                if (_toState == ArcadeState.Game) {
                    TransitionFadeOutIn.InitializeLoading();
                }
            }
        }
        int difficultyCount = 3;
        public Rectangle cameraLimits;
        InvisibleButton backButton;
        Button backButtonImage;
        float endScreenOpacity;
        float fadeSpeed = 0.005f;
        Scoring score;
        ScoreScreen scoreScreen;
        ulong highScore;
        Button[] difficultyButtons;
        bool newHighScore;
        bool showingScreen;
        float oldGold;

        public Arcade() : base() {
            cameraLimits = new Rectangle(0, 0, (int)(3120 * TitanTale.ScaleSize.X), (int)(540 * TitanTale.ScaleSize.Y));

            difficultyButtons = new Button[difficultyCount];
            for (int i = 0; i < difficultyCount; ++i) {
                // Buttons are stacked down from screen centre, 110 scaled units apart; index 1
                // sits 75 units below centre. Each button's name is paired with a Difficulty{i}Hit
                // method.
                difficultyButtons[i] = new Button(FindDifName(i), new Vector2((TitanTale.ScreenSize.X / 2) - (110 * TitanTale.ScaleSize.X), (TitanTale.ScreenSize.Y / 2) - (35 * TitanTale.ScaleSize.Y) + (110 * TitanTale.ScaleSize.Y) * i), "Difficulty" + i, this, false);
            }
        }

        internal override void Initialize() {
            //if scoring is null then we start a new game
            if (score == null) {
                score = new Scoring();                
                arcadeState = ArcadeState.Info;
                // Gold is counted from zero in a new game; between waves oldGold keeps the
                // previous total so each summary counts only the new gold.
                oldGold = 0;
                highScore = SaveManager.LoadHighScore();
            }
            else {
                arcadeState = ArcadeState.Game;
                // Initialize runs again for each new wave, which is where the wave count goes up.
                score.WaveNumber += 1;
            }

            endScreenOpacity = 0;

            scoreScreen = new ScoreScreen(score, this);

            backButton = new InvisibleButton(new Rectangle(0, (int)((TitanTale.ScreenSize.Y - (buttonDimensions * TitanTale.ScaleSize.Y))), (int)(buttonDimensions * TitanTale.ScaleSize.X), (int)(buttonDimensions * TitanTale.ScaleSize.Y)), "Back", this, false);
            backButtonImage = new Button("BackButton", new Vector2(0, Camera.ViewPort().Height), "Back", this, false);

            base.Initialize();

            //if the arcade spawn is not made, make it
            if (arcadeSpawn == null) {
                arcadeSpawn = new ArcadeSpawn(stats);
            }

            //if the village is not made, we set up the level
            if (village == null) {
                // Only building a new village resets it; later waves reuse it and only reset its
                // population.
                SetUpLevel(0);
            }
            else {
                levels[0].Initialize();
                gameBackground = new DynamicGameBackground(levels[0]);

                // Later waves keep buildings and gold but put the population back.
                village.ResetPop();             
            }

            //if the village button control is not made, we make it
            if (villageButtonControl == null) {
                villageButtonControl = new VillageButtonControl(this, true);
            }

            ButtonSetUp();

            SetUpPauseMenu(this);

            newHighScore = false;
            showingScreen = false;

            // The fade speed is reset because nothing stops it being changed during a game.
            fadeSpeed = 0.005f;
        }

        //Name: SetUpLevel
        //Purpose: Sets up a level
        public override void SetUpLevel(int level) {
            levels[level].Initialize();
            gameBackground = new DynamicGameBackground(levels[level]);

            village = new Village();
            village.SetVillageUp(levels[level].GatherLevelData());
        }

        //Name: SetCamera
        //Purpose: Sets up the camera to its original dimensions
        public override void SetCamera() {
            Camera.SetCamera(cameraLimits, new Vector2(0,0));
        }

        //Name: Update
        //Purpose: Updates the values in the arcade
        internal override void Update(GameTime gameTime, TouchCollection touchBuffer, TouchLocation previousTouch) {
            // A state set through arcadeState is applied here, one frame after it was set.
            _arcadeState = _toState;

            switch (arcadeState) {
                case ArcadeState.Info:
                    backButton.Update(gameTime, touchBuffer, previousTouch);

                    foreach (Button dif in difficultyButtons) {
                        dif.Update(gameTime, touchBuffer, previousTouch);
                    }
                break;

                case ArcadeState.Game:
                    //only update if game is not paused
                    if (!paused) {
                        base.Update(gameTime, touchBuffer, previousTouch);

                        SpawnUnits(gameTime);

                        //if the score is higher than the old high score, then update the high score
                        if (highScore <= score.GetTotalScore()) {
                            highScore = score.GetTotalScore();
                            newHighScore = true;
                        }

                        //if the game is over and the end screen hasnt been spawned
                        if (Over == true && showingScreen == false) {
                            //add each of the hero units damage done to the total
                            foreach (Unit unit in playerUnits) {
                                victoryStats.damageDone += unit.TotalDamage;
                            }

                            victoryStats.favoriteUnit = MainMenuScreen.stats.GetFavorite(favoriteUnit);

                            //find the gold collected based on the beggining value
                            victoryStats.goldCollected += village.GetTotalGold() - oldGold;
                            oldGold = village.GetTotalGold();

                            //if new high score is reached we update the save data
                            if (highScore <= score.GetTotalScore()) {
                                highScore = score.GetTotalScore();
                                SaveManager.SaveHighScore(highScore);
                            }

                            scoreScreen.Initialize(PlayerWon, victoryStats, favoriteUnit, newHighScore);
                            showingScreen = true;
                        }
                        //so long as the endscreen is not yet made, we fade it in
                        else if (Over == true) {
                            // At 0.005 per frame the end screen needs 200 frames to become fully
                            // visible, about 3.3 seconds at 60 frames per second.
                            endScreenOpacity += fadeSpeed;
                        }

                        //once we have full opacity of the endscreen, we show the summery
                        if (endScreenOpacity >= 1) {
                            arcadeState = ArcadeState.Summery;
                        }
                    }
                    //if the game is paused we update the pause menu
                    else {
                        pauseMenu.Update(gameTime, touchBuffer, previousTouch);
                    }
                break;

                case ArcadeState.Summery:
                    // Runs every frame while the summary is showing, not just once.
                    upgrades.ResetUpgrades();
                    scoreScreen.Update(gameTime, touchBuffer, previousTouch);

                break;
            }
        }

        //Name: SpawnUnits
        //Purpose: Spawn Units in the level
        private void SpawnUnits(GameTime gameTime) {
            arcadeSpawn.Update(gameTime, AIUnits);
        }

        //Name: Draw
        //Purpose: Draws the level
        internal override void Draw(SpriteBatch spriteBatch) {
            // For the frame between setting a new state and Update applying it, a black screen is
            // drawn instead of a half-ready screen.
            if(arcadeState != _toState) {
                spriteBatch.Draw(TextureLibrary.Instance.Black, new Rectangle(0, 0, (int)(TitanTale.ScreenSize.X), (int)(TitanTale.ScreenSize.Y)), Color.White);
                return;
            }

            switch (arcadeState) {
                case ArcadeState.Info:
                    spriteBatch.Draw(arcadeInfo, new Rectangle(0, 0, (int)(arcadeInfo.Width * TitanTale.ScaleSize.X), (int)(arcadeInfo.Height * TitanTale.ScaleSize.Y)), Color.White);
                    score.DrawHighScore(spriteBatch, highScore);
                    backButtonImage.Draw(spriteBatch);
                
                    foreach(Button dif in difficultyButtons) {
                        dif.Draw(spriteBatch);
                    }
                    break;

                case ArcadeState.Game:
                    base.Draw(spriteBatch);
                    SoundManager.UpdateSong(SoundLibrary.ArcadeBackground);

                    //draws score if game is on battlefield
                    if (OnBattlefield) {
                        score.Draw(spriteBatch, highScore);
                    }

                    //if paused, we draw the menu
                    if (paused) {
                        pauseMenu.Draw(spriteBatch);
                    }
                    
                    if (Over == true) {
                        //draw victory screen with needed opacity
                        if (PlayerWon == true) {
                            spriteBatch.Draw(TextureLibrary.Instance.VictoryScreen, Vector2.Zero, null, Color.White * endScreenOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1);
                        }
                        //draw defeat screen with needed opacity
                        else {
                            spriteBatch.Draw(TextureLibrary.Instance.DefeatScreen, Vector2.Zero, null, Color.White * endScreenOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1);
                        }
                    }
                    break;

                case ArcadeState.Summery:
                    scoreScreen.Draw(spriteBatch);
                    break;
            }
        }

        //Name: AddScore
        //Purpose: Adds a score to the scoring
        public override void AddScore(ScoreAction action, string name) {
            score.AddScore(action, name);
        }

        //Name: Reset
        //Purpose: Resets the arcade for a new game
        public void Reset() {
            // Nulling these makes Initialize treat the next game as new: a new score, village,
            // spawner and button control.
            score = null;
            unitButtonControl = null;
            villageButtonControl = null;
            village = null;
            arcadeSpawn = null;

            Initialize();
        }

        //Name: BackHit
        //Purpose: Sets the new state to the main menu
        public void BackHit() {
            MainMenuScreen.menuState = MenuState.MenuScreen;
        }

        //Name: ButtonSetUp
        //Purpose: Sets up the buttons on the screen
        public void ButtonSetUp() {
        }

        //Name: UnlockSwordGuy
        //Purpose: Unlocks the sword guy
        public override void UnlockSwordGuy() {
            unitButtonControl.UnlockSwordGuy();
        }

        //Name: UnlockArrowGuy
        //Purpose: Unlocks the arrow guy
        public override void UnlockArrowGuy() {
            unitButtonControl.UnlockArrowGuy();
        }

        //Name: UnlockHorseGuy
        //Purpose: Unlocks the horse guy
        public override void UnlockHorseGuy() {
            // A disabled main button is enabled first; otherwise the horse unit gets the follow-up
            // unlock.
            if(unitButtonControl.mainButtons[unitButtonControl.horseIndex].IsDisabled()) {
                unitButtonControl.UnlockMainHorse();
            }
            else {
                unitButtonControl.UnlockHorseGuy();
            }
        }

        //Name: UnlockRocky
        //Purpose: Unlocks Rocky
        public override void UnlockRocky() {
            if (unitButtonControl.mainButtons[unitButtonControl.rockyIndex].IsDisabled()) {
                unitButtonControl.UnlockMainRocky();
            }
        }

        /// <summary>
        /// Anything but 0 to 2 gives an empty name.
        /// </summary>
        public string FindDifName(int index) {
            string difName = "";

            switch (index) {
                case 0:
                    difName = "EasyButton";
                    break;
                case 1:
                    difName = "NormalButton";
                    break;
                case 2:
                    difName = "HardButton";
                    break;
            }

            return difName;
        }

        public void Difficulty0Hit() {
            // Difficulty goes to the base game, stats and score multiplier before the state change
            // starts the game.
            Difficulty = 0;
            stats.SetDifficulty(Difficulty);
            score.SetDifficultyMultiplier(Difficulty);
            arcadeState = ArcadeState.Game;
        }

        public void Difficulty1Hit() {
            Difficulty = 1;
            stats.SetDifficulty(Difficulty);
            score.SetDifficultyMultiplier(Difficulty);
            arcadeState = ArcadeState.Game;
        }

        public void Difficulty2Hit() {
            Difficulty = 2;
            stats.SetDifficulty(Difficulty);
            score.SetDifficultyMultiplier(Difficulty);
            arcadeState = ArcadeState.Game;
        }

        public override void PauseHit() {
            base.PauseHit();

            //if high score is reached during the battle, we save it when the pause menu is up
            if(newHighScore) {
                SaveManager.SaveHighScore(highScore);
                newHighScore = false;
            }
        }
    }
}
