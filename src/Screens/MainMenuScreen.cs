/*
 * Routes touch input and drawing to whichever sub-menu the shared static menu state selects. Six
 * invisible hit areas over the menu picture lead to campaign selection, arcade, stats, how-to,
 * settings and credits, and their name strings line up with the Hit handlers below. Every state
 * change goes through the menuState setter, which starts a fade-out-in transition and only records
 * the target. Update applies that target once the transition reports fadein or end. Before arcade
 * play, a one-time tutorial prompt may appear, and the follow-up action is stored as a method name
 * and invoked by reflection. Initialize must run before Update or Draw because it creates the
 * sub-menus and buttons.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using TitanTale.GUI;
using TitanTale.CameraData;
using TitanTale.Transition;
using TitanTale.Save;

using System;

using TitanTale.Screens.MainMenuScreens;
using TitanTale.NeededAssests;
using TitanTale.NeededAssets;

namespace TitanTale.Screens {
    class MainMenuScreen {
        public bool playingBackground;

        //Variables
        static MenuState _menuState;
        /// <summary>
        /// Pending target state, copied into _menuState by Update once the transition allows it;
        /// being static, a change made from another class such as Arcade.BackHit lands here too.
        /// </summary>
        static MenuState _toState;
        public MenuState lastMenu;
        public static MenuState menuState {
            get {
                return _menuState;
            }
            // The setter leaves _menuState untouched, so the getter keeps returning the old state
            // until Update swaps it; setting twice before that keeps only the last value and
            // restarts the transition each time.
            set {
                Transition.TransitionFadeOutIn.Initialize();

                _toState = value;
            }
        }
        /// <summary>
        /// Must equal the number of buttons assigned in Initialize (indices 0 to 5).
        /// </summary>
        int numberOfMainMenuButtons = 6;
        protected InvisibleButton[] mainMenuButtons;
        /// <summary>
        /// Name of a public parameterless method on this class to run after the tutorial prompt;
        /// the empty string means nothing is pending.
        /// </summary>
        string methodAfterTutorial = "";
        internal CampaignController campaginSelection;
        internal Arcade arcade;
        Credits credits;
        HowTo info;
        Settings settings;
        /// <summary>
        /// While null, the ArcadeTutorial state shows tutorialPrompt; once created, that state runs
        /// the tutorial instead.
        /// </summary>
        internal static HowTo tutorial;
        public static Stats stats;

        InvisibleButton screenButton;
        TutorialPrompt tutorialPrompt;

        TransitionFadeOutIn.TransitionFadeOutInState transitionState;

        //Methods
        public MainMenuScreen() {
            // Makes the first applied state the menu screen.
            _toState = MenuState.MenuScreen;
        }

        //Name: Initialize
        //Purpose: setup the main menu
        public void Initialize() {
            //initialize menus
            arcade = new Arcade();
            campaginSelection = new CampaignController();
            settings = new Settings();
            stats = new Stats();
            info = new HowTo();
            credits = new Credits();

            campaginSelection.Initialize();
            settings.Initialize();
            stats.Initialize();
            info.Initialize();
            credits.Initialize();

            mainMenuButtons = new InvisibleButton[numberOfMainMenuButtons];

            // Rectangles are in base units scaled by ScaleSize; with a scale of (2,2), button 0
            // covers x 360 to 720 and y 320 to 500. Buttons 0 to 2 form a left column and buttons
            // 3 to 5 a right column.
            mainMenuButtons[0] = new InvisibleButton(new Rectangle((int)( 180 * TitanTale.ScaleSize.X), (int)( 160 * TitanTale.ScaleSize.Y), (int)(180 * TitanTale.ScaleSize.X), (int)(90 * TitanTale.ScaleSize.Y)), "MainMenuButton0",    this, false);
            mainMenuButtons[1] = new InvisibleButton(new Rectangle((int)( 140 * TitanTale.ScaleSize.X), (int)( 270 * TitanTale.ScaleSize.Y), (int)(160 * TitanTale.ScaleSize.X), (int)(90 * TitanTale.ScaleSize.Y)), "MainMenuButton1",    this, false);
            mainMenuButtons[2] = new InvisibleButton(new Rectangle((int)( 200 * TitanTale.ScaleSize.X), (int)( 380 * TitanTale.ScaleSize.Y), (int)(160 * TitanTale.ScaleSize.X), (int)(90 * TitanTale.ScaleSize.Y)), "MainMenuButton2",    this, false);
            mainMenuButtons[3] = new InvisibleButton(new Rectangle((int)( 600 * TitanTale.ScaleSize.X), (int)( 160 * TitanTale.ScaleSize.Y), (int)(160 * TitanTale.ScaleSize.X), (int)(90 * TitanTale.ScaleSize.Y)), "MainMenuButton3",    this, false);
            mainMenuButtons[4] = new InvisibleButton(new Rectangle((int)( 685 * TitanTale.ScaleSize.X), (int)( 270 * TitanTale.ScaleSize.Y), (int)(160 * TitanTale.ScaleSize.X), (int)(90 * TitanTale.ScaleSize.Y)), "MainMenuButton4",    this, false);
            mainMenuButtons[5] = new InvisibleButton(new Rectangle((int)( 600 * TitanTale.ScaleSize.X), (int)( 380 * TitanTale.ScaleSize.Y), (int)(160 * TitanTale.ScaleSize.X), (int)(90 * TitanTale.ScaleSize.Y)), "MainMenuButton5",    this, false);

            // Covers the whole screen and is updated only in the Credits state, so any touch there
            // calls BackHit.
            screenButton = new InvisibleButton(new Rectangle( 0, 0, (int)TitanTale.ScreenSize.X, (int)TitanTale.ScreenSize.Y), "Back", this, false);
        }

        //Name: LoadContent
        //Purpose: Load assets needed
        public void LoadContent(ContentManager Content) {
        }

        //Name: Update
        //Purpose: Update the Screen
        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch) {
            // Runs every frame, even when no transition has been started.
            transitionState = TransitionFadeOutIn.Update(gameTime);

            // During the fade-out phase no input is handled at all, so a second press cannot fire
            // while the screen darkens.
            if (transitionState == TransitionFadeOutIn.TransitionFadeOutInState.fadein || transitionState == TransitionFadeOutIn.TransitionFadeOutInState.end) {
                _menuState = _toState;

                // The switch uses the state just applied, so the new menu handles input in the
                // same frame it becomes active.
                switch (menuState) {
                    case MenuState.MenuScreen:
                        for (int i = 0; i < mainMenuButtons.Length; ++i) {
                            mainMenuButtons[i].Update(gameTime, currentTouch, previousTouch);
                        }
                        break;

                    case MenuState.Arcade:
                        arcade.Update(gameTime, currentTouch, previousTouch);
                        break;

                    case MenuState.ArcadeTutorial:
                        if (tutorial == null) {
                            tutorialPrompt.Update(gameTime, currentTouch, previousTouch);

                            // The choice is read after the prompt's own Update; Yes builds the
                            // tutorial with a camera world of 3120 by 540 base units.
                            switch (tutorialPrompt.choice) {
                                case TutorialPrompt.Choice.Yes:
                                    tutorial = new HowTo();
                                    Camera.SetCamera(new Rectangle(0, 0, (int)(3120 * TitanTale.ScaleSize.X), (int)(540 * TitanTale.ScaleSize.Y)), Vector2.Zero);
                                    tutorial.Initialize();
                                break;

                                case TutorialPrompt.Choice.No:
                                    InvokeMethodAfterTutorial();
                                break;

                                default: break;
                            }

                            // Cleared so that one answer is not acted on again next frame.
                            tutorialPrompt.choice = TutorialPrompt.Choice.None;
                        }
                        else {
                            // A true result means the tutorial has finished, which triggers the
                            // stored follow-up action.
                            switch (tutorial.Update(gameTime, currentTouch, previousTouch)) {
                                case true:
                                    InvokeMethodAfterTutorial();
                                break;
                                default: break;
                            }
                        }
                    break;

                    case MenuState.CampaginSelection:
                        campaginSelection.Update(gameTime, currentTouch, previousTouch);
                        break;

                    case MenuState.Settings:
                        settings.Update(gameTime, currentTouch, previousTouch);
                        break;

                    case MenuState.HowTo:
                        info.Update(gameTime, currentTouch, previousTouch);
                        break;

                    case MenuState.Stats:
                        stats.Update(gameTime, currentTouch, previousTouch);
                        break;

                    case MenuState.Credits:
                        // Credits has no other controls; the full-screen button is its only way
                        // back.
                        screenButton.Update(gameTime, currentTouch, previousTouch);
                        break;
                }
            }
        }

        //Name: Draw
        //Purpose: Draw the passed in variables to the screen
        public void Draw(SpriteBatch spriteBatch, int fps) {
            // Draws the live state, not the pending one, so the old menu stays visible beneath the
            // fading overlay until Update swaps it.
            switch (menuState) {
                case MenuState.MenuScreen:
                    spriteBatch.Begin();

                    spriteBatch.Draw(TextureLibrary.Instance.MenuScreen, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, 0, 0);
                    // Called every frame while the menu screen is shown; the Arcade and campaign
                    // branches here do not call it.
                    SoundManager.UpdateSong(SoundLibrary.MenuBackGroundMusic);

                    spriteBatch.End();
                break;

                case MenuState.Arcade:
                    spriteBatch.Begin();

                    arcade.Draw(spriteBatch);

                    spriteBatch.End();
                    break;

                case MenuState.ArcadeTutorial:
                    spriteBatch.Begin();

                    // Mirrors the null check in Update so that the drawn element matches the one
                    // receiving input.
                    if (tutorial != null) {
                        tutorial.Draw(spriteBatch);
                    }
                    else {
                        tutorialPrompt.Draw(spriteBatch);
                    }

                    spriteBatch.End();
                break;

                case MenuState.CampaginSelection:
                    spriteBatch.Begin();

                    campaginSelection.Draw(spriteBatch);
                       
                    spriteBatch.End();
                    break;

                case MenuState.Settings:
                    SoundManager.UpdateSong(SoundLibrary.MenuBackGroundMusic);

                    spriteBatch.Begin();
                    settings.Draw(spriteBatch);
                    // The back button sits 100 scaled units above the bottom edge; with a screen
                    // height of 1080 and a scale of 2, that puts it at y 880.
                    spriteBatch.Draw(TextureLibrary.Instance.BackButton, new Vector2(0 , TitanTale.ScreenSize.Y - (100*TitanTale.ScaleSize.Y)), null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, 0, 0);

                    spriteBatch.End();
                    break;
                
                case MenuState.HowTo:
                    SoundManager.UpdateSong(SoundLibrary.MenuBackGroundMusic);

                    spriteBatch.Begin();
                        info.Draw(spriteBatch);
                    spriteBatch.End();
                    break;

                case MenuState.Stats:
                    SoundManager.UpdateSong(SoundLibrary.MenuBackGroundMusic);

                    spriteBatch.Begin();
                        stats.Draw(spriteBatch);               
                    spriteBatch.End();
                    break;

                case MenuState.Credits:
                    SoundManager.UpdateSong(SoundLibrary.MenuBackGroundMusic);

                    spriteBatch.Begin();
                    spriteBatch.Draw(TextureLibrary.Instance.CreditsScreen, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, 0, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.BackButton, new Vector2(0, TitanTale.ScreenSize.Y - (100 * TitanTale.ScaleSize.Y)), null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, 0, 0);

                    spriteBatch.End();
                    break;
            }

            // Drawn after every menu so the fade overlay lies on top of them.
            TransitionFadeOutIn.Draw(spriteBatch);
        }

        public void MainMenuButton0Hit() {
            // Restores the camera limits and position held by campaign selection before the state
            // switch.
            Camera.SetCamera(campaginSelection.cameraLimits, campaginSelection.cameraPosition);
            menuState = MenuState.CampaginSelection;
        }

        public void MainMenuButton1Hit() {
            // The follow-up is stored first because both branches below rely on it, and a new
            // prompt is built on each press.
            methodAfterTutorial = "MainMenuButton1Hit_Y";
            tutorialPrompt = new TutorialPrompt();

            // When the save says the tutorial was done, the prompt is skipped and the arcade
            // starts through the stored method.
            if (!SaveManager.LoadDoneInitialTutorial()) {
                menuState = MenuState.ArcadeTutorial;
            }
            else {
                InvokeMethodAfterTutorial();
            }
        }

        private void InvokeMethodAfterTutorial() {
            // An empty name means no follow-up is pending, so nothing is saved or invoked.
            if (!methodAfterTutorial.Equals("")) {
                // Marked done on every path that reaches here, whether the player finished the
                // tutorial, declined it, or had already done it.
                SaveManager.SaveDoneInitialTutorial();

                // GetMethod only finds public methods, so a stored name must match a public method
                // with no parameters, because it is invoked with a null argument list.
                System.Reflection.MethodInfo method = this.GetType().GetMethod(methodAfterTutorial);
                method.Invoke(this, null);

                // Cleared after the call so a later tutorial completion cannot repeat the action.
                methodAfterTutorial = "";
            }
        }

        public void MainMenuButton1Hit_Y() {
            // Reset rebuilds the arcade game before the state change, and then the arcade's camera
            // limits are applied.
            arcade.Reset();
            menuState = MenuState.Arcade;
            arcade.SetCamera();
        }

        public void MainMenuButton2Hit() {
            menuState = MenuState.Stats;
            // Stats are refreshed right away, while the visible switch waits for the transition.
            stats.InitalizeStats();
        }

        public void MainMenuButton3Hit() {
            menuState = MenuState.HowTo;

            // A new HowTo is built on each press so it restarts from its beginning, using the same
            // 3120 by 540 camera world as the tutorial.
            info = new HowTo();
            info.Initialize();
           
            Camera.SetCamera(new Rectangle(0, 0, (int)(3120 * TitanTale.ScaleSize.X), (int)(540 * TitanTale.ScaleSize.Y)), Vector2.Zero);
        }

        public void MainMenuButton4Hit() {
            menuState = MenuState.Settings;
        }

        public void MainMenuButton5Hit() {
            menuState = MenuState.Credits;
        }

        public void BackHit() {
            menuState = MenuState.MenuScreen;
        }

        /// <summary>
        /// Returns the live state, which can lag a pending target until Update applies it.
        /// </summary>
        public MenuState GetCurrentState() {
            return menuState;
        }

        /// <summary>
        /// Goes through the setter, so it also starts a transition.
        /// </summary>
        public void SetCurrentState(MenuState newMenuState) {
            menuState = newMenuState;
        }

        public void ResetCampaign() {
            // Reinitializes the current campaign, returns the shared campaign states to the map's
            // chapter select, and resets the arcade as well.
            campaginSelection.currentCampaign.Initialize();

            CampaignController.campaignState = CampaignState.Map;
            CampaignController.mapState = CampaignController.MapState.ChapterSelect;

            arcade.Reset();
        }
    }
}
