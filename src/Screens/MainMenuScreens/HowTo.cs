/*
 * Runs a tutorial on top of a live TutorialLevel scene, stepping through a fixed series of
 * full-screen instruction images. Initialize must run before Update or Draw, because it creates
 * the village, background, doors and buttons that both of them read; the constructor only measures
 * the Blank texture. Each Update ticks the doors and village, then passes touch input only to the
 * controls that the current TutorialState step exposes. Draw paints the game scene and HUD first
 * and then that step's overlay. Update returns true once EndHit or BackButtonHit has run, and
 * BackHit hands control back to the main menu or campaign map by clearing their static tutorial
 * references.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using TitanTale.NeededAssets;
using TitanTale.UnitClasses;
using TitanTale.Levels;
using TitanTale.CameraData;
using TitanTale.NeededAssests;
using TitanTale.NeededAssests.ButtonControls;
using TitanTale.GUI;
using TitanTale.VillageInfo;

namespace TitanTale.Screens.MainMenuScreens
{
    /// <summary>
    /// Holds all tutorial state in instance fields, and tutorialState is the single value that
    /// decides which input is handled and which overlay is drawn. The button objects are given this
    /// instance when they are created.
    /// </summary>
    public class HowTo
    {
        /// <summary>
        /// Public constant that is always true.
        /// </summary>
        public const bool HAS_END_BUTTON = true;
        private InvisibleButton backButton;
        private InvisibleButton nextButton;
        private InvisibleButton playButton;
        private Button[] mainButtons;
        private Button[] godPowerButtons;
        private Button goldIncreaseButton;
        private Button populationButton;

        /// <summary>
        /// Two doors, filled in by Initialize: index 0 is built from UnitStats().Door(false) and
        /// index 1 from Door(true). Update and Draw skip any slot that is still null.
        /// </summary>
        private Door[] doors = new Door[2];
        private Rectangle[] screenRects = new Rectangle[3];
        private Vector2[] screenPositions = new Vector2[3];
        private Village village;

        /// <summary>
        /// Current step of the tutorial. It moves forward one enum member at a time, so the
        /// declaration order of TutorialState is the order the player sees.
        /// </summary>
        private TutorialState tutorialState;
        /// <summary>
        /// Latched to true by EndHit or BackButtonHit and returned from every later Update. Only
        /// Initialize resets it to false.
        /// </summary>
        private bool endHit;

        /// <summary>
        /// Index window into TextureLibrary.Instance.TutorialScreens that getNextScreen and
        /// getPrevScreen shift. A null prevImage or nextImage marks the first or last screen.
        /// </summary>
        private int? prevImage;
        private int currentImage;
        private int? nextImage;
        private Vector2 imageCenter;
        private int sampledImageWidth;
        private int sampledImageHeight;

        private DynamicGameBackground background;
        private UnitButtonControl GUI;

        /// <summary>
        /// Takes its sample size from the Blank texture and centres imageCenter in it. For example,
        /// a 64 by 32 texture gives (32, 16); the division is by 2f, so odd sizes keep their half
        /// pixel. Nothing else is built here, so Initialize is still required.
        /// </summary>
        public HowTo()
        {
            Texture2D blank = TextureLibrary.Instance.Blank;
            sampledImageHeight = blank.Height;
            sampledImageWidth = blank.Width;
            
            imageCenter = new Vector2(sampledImageWidth / 2f, sampledImageHeight / 2f);
        }

        /// <summary>
        /// Builds a fresh tutorial. It sets up the village from the level's data before calling
        /// level.Initialize, then wraps the level in the background. The screen window starts at
        /// prev null, current 0, next 1, and the step starts at Welcome. Calling it again discards
        /// all earlier objects and state.
        /// </summary>
        public void Initialize()
        {
            TutorialLevel level = new TutorialLevel();
            village = new Village();
            village.SetVillageUp(level.levelData);
            level.Initialize();

            background = new DynamicGameBackground(level);
            prevImage = null;
            currentImage = 0;
            nextImage = 1;

            // Both doors come from new UnitStats instances and differ only by the boolean passed
            // to Door.
            doors[0] = new Door(new UnitStats().Door(false));
            doors[1] = new Door(new UnitStats().Door(true));

            // Hit areas are in a base layout scaled by ScaleSize. At scale 1 the back area spans x
            // 0 to 160 and y 220 to 300, and the next area spans x 810 to 970 at the same height.
            backButton = new InvisibleButton(new Rectangle(0, (int)(220 * TitanTale.ScaleSize.Y), (int)(160 * TitanTale.ScaleSize.X), (int)(80 * TitanTale.ScaleSize.Y)), "BackButton", this, false);
            nextButton = new InvisibleButton(new Rectangle((int)(810 * TitanTale.ScaleSize.X), (int)(220 * TitanTale.ScaleSize.Y), (int)(160 * TitanTale.ScaleSize.X), (int)(80 * TitanTale.ScaleSize.Y)), "NextButton", this, false);
            // Covers the whole screen, so in the PlayGame step a touch anywhere reaches it.
            playButton = new InvisibleButton(new Rectangle(0, 0, (int)TitanTale.ScreenSize.X, (int)TitanTale.ScreenSize.Y), "BackButton", this, false);

            // Six unit buttons laid out 100 scaled units apart, starting 10 units in, all at
            // ScreenSize.Y plus 6 scaled units. The last argument is 1 for i 0 and 1, 5 for i 2,
            // 10 for i 3, and 15 for i 4 and 5. At scale 1, i = 3 sits at x 310 with the value 10.
            // Names come from GetName, so i = 5 gets HeroButton1.
            mainButtons = new Button[6];
            for (int i = 0; i < 6; i++)
            {
                if (i < 2)
                    mainButtons[i] = new Button(GetName(i), new Vector2(10 * TitanTale.ScaleSize.X + (100 * TitanTale.ScaleSize.X) * i, TitanTale.ScreenSize.Y + 6 * TitanTale.ScaleSize.Y), "MainButton" + i, this, false, 1);
                else if (i < 3)
                    mainButtons[i] = new Button(GetName(i), new Vector2(10 * TitanTale.ScaleSize.X + (100 * TitanTale.ScaleSize.X) * i, TitanTale.ScreenSize.Y + 6 * TitanTale.ScaleSize.Y), "MainButton" + i, this, false, 5);
                else if (i < 4)
                    mainButtons[i] = new Button(GetName(i), new Vector2(10 * TitanTale.ScaleSize.X + (100 * TitanTale.ScaleSize.X) * i, TitanTale.ScreenSize.Y + 6 * TitanTale.ScaleSize.Y), "MainButton" + i, this, false, 10);
                else
                    mainButtons[i] = new Button(GetName(i), new Vector2(10 * TitanTale.ScaleSize.X + (100 * TitanTale.ScaleSize.X) * i, TitanTale.ScreenSize.Y + 6 * TitanTale.ScaleSize.Y), "MainButton" + i, this, false, 15);
            }

            // Only position.Y is read below, to line the population and miner buttons up with the
            // unit row. The two buttons sit at 750 and 850 scaled units.
            Vector2 position = new Vector2(TitanTale.ScreenSize.X - 300 * TitanTale.ScaleSize.X, TitanTale.ScreenSize.Y + 6 * TitanTale.ScaleSize.Y);
            Vector2 dimensions = new Vector2(100 * TitanTale.ScaleSize.X, 100 * TitanTale.ScaleSize.Y);

            populationButton = new Button("PopulationButton", new Vector2(750 * TitanTale.ScaleSize.X, position.Y), "PopulationButton", this, false, 1);
            goldIncreaseButton = new Button("MinerButton", new Vector2(850 * TitanTale.ScaleSize.X, position.Y), "MinerButton", this, false, 1);

            // God power buttons sit in a row 60 base units apart at y 65, with each vector scaled
            // component-wise by ScaleSize. Their last arguments are 30, 40, 50 and 60.
            godPowerButtons = new Button[4];
            godPowerButtons[0] = new Button("RageButton", new Vector2(5, 65) * TitanTale.ScaleSize, "RageButton", this, false, 30);
            godPowerButtons[1] = new Button("FrenzyButton", new Vector2(65, 65) * TitanTale.ScaleSize, "FrenzyButton", this, false, 40);
            godPowerButtons[2] = new Button("HealButton", new Vector2(125, 65) * TitanTale.ScaleSize, "HealButton", this, false, 50);
            godPowerButtons[3] = new Button("StormButton", new Vector2(185, 65) * TitanTale.ScaleSize, "StormButton", this, false, 60);

            tutorialState = TutorialState.Welcome;
            endHit = false;
        }

        /// <summary>
        /// Runs the same setup steps as the parameterless Initialize and leaves the tutorial in the
        /// same starting state, at Welcome with endHit false.
        /// </summary>
        public void Initialize(bool hasEndTutorialButton)
        {
            TutorialLevel level = new TutorialLevel();
            village = new Village();
            village.SetVillageUp(level.levelData);
            level.Initialize();

            background = new DynamicGameBackground(level);
            prevImage = null;
            currentImage = 0;
            nextImage = 1;

            doors[0] = new Door(new UnitStats().Door(false));
            doors[1] = new Door(new UnitStats().Door(true));

            backButton = new InvisibleButton(new Rectangle(0, (int)(220 * TitanTale.ScaleSize.Y), (int)(160 * TitanTale.ScaleSize.X), (int)(80 * TitanTale.ScaleSize.Y)), "BackButton", this, false);
            nextButton = new InvisibleButton(new Rectangle((int)(810 * TitanTale.ScaleSize.X), (int)(220 * TitanTale.ScaleSize.Y), (int)(160 * TitanTale.ScaleSize.X), (int)(80 * TitanTale.ScaleSize.Y)), "NextButton", this, false);
            playButton = new InvisibleButton(new Rectangle(0, 0, (int)TitanTale.ScreenSize.X, (int)TitanTale.ScreenSize.Y), "BackButton", this, false);

            mainButtons = new Button[6];
            for (int i = 0; i < 6; i++)
            {
                if (i < 2)
                    mainButtons[i] = new Button(GetName(i), new Vector2(10 * TitanTale.ScaleSize.X + (100 * TitanTale.ScaleSize.X) * i, TitanTale.ScreenSize.Y + 6 * TitanTale.ScaleSize.Y), "MainButton" + i, this, false, 1);
                else if (i < 3)
                    mainButtons[i] = new Button(GetName(i), new Vector2(10 * TitanTale.ScaleSize.X + (100 * TitanTale.ScaleSize.X) * i, TitanTale.ScreenSize.Y + 6 * TitanTale.ScaleSize.Y), "MainButton" + i, this, false, 5);
                else if (i < 4)
                    mainButtons[i] = new Button(GetName(i), new Vector2(10 * TitanTale.ScaleSize.X + (100 * TitanTale.ScaleSize.X) * i, TitanTale.ScreenSize.Y + 6 * TitanTale.ScaleSize.Y), "MainButton" + i, this, false, 10);
                else
                    mainButtons[i] = new Button(GetName(i), new Vector2(10 * TitanTale.ScaleSize.X + (100 * TitanTale.ScaleSize.X) * i, TitanTale.ScreenSize.Y + 6 * TitanTale.ScaleSize.Y), "MainButton" + i, this, false, 15);
            }

            Vector2 position = new Vector2(TitanTale.ScreenSize.X - 300 * TitanTale.ScaleSize.X, TitanTale.ScreenSize.Y + 6 * TitanTale.ScaleSize.Y);
            Vector2 dimensions = new Vector2(100 * TitanTale.ScaleSize.X, 100 * TitanTale.ScaleSize.Y);

            populationButton = new Button("PopulationButton", new Vector2(750 * TitanTale.ScaleSize.X, position.Y), "PopulationButton", this, false, 1);
            goldIncreaseButton = new Button("MinerButton", new Vector2(850 * TitanTale.ScaleSize.X, position.Y), "MinerButton", this, false, 1);

            godPowerButtons = new Button[4];
            godPowerButtons[0] = new Button("RageButton", new Vector2(5, 65) * TitanTale.ScaleSize, "RageButton", this, false, 30);
            godPowerButtons[1] = new Button("FrenzyButton", new Vector2(65, 65) * TitanTale.ScaleSize, "FrenzyButton", this, false, 40);
            godPowerButtons[2] = new Button("HealButton", new Vector2(125, 65) * TitanTale.ScaleSize, "HealButton", this, false, 50);
            godPowerButtons[3] = new Button("StormButton", new Vector2(185, 65) * TitanTale.ScaleSize, "StormButton", this, false, 60);

            tutorialState = TutorialState.Welcome;
            endHit = false;
            endHit = false;
        }

        /// <summary>
        /// Moves the window forward one screen. Does nothing when nextImage is null, meaning
        /// already on the last screen. With 3 screens and the start state (null, 0, 1), one call
        /// gives (0, 1, 2); a second gives (1, 2, 3), and since 3 &lt;= Count(3), next becomes
        /// null.
        /// </summary>
        private void getNextScreen()
        {
            if (nextImage.HasValue)
            {
                prevImage = currentImage;
                currentImage = nextImage.Value;
                nextImage++;

                // Count <= next means next is out of range, so it is cleared rather than left
                // pointing past the list.
                if (TextureLibrary.Instance.TutorialScreens.Count <= nextImage.Value)
                    nextImage = null;
            }
        }

        /// <summary>
        /// Mirror of getNextScreen. From (1, 2, null) one call gives (0, 1, 2). A second call gives
        /// prev -1, which fails the &gt;= 0 range and becomes null, leaving (null, 0, 1).
        /// </summary>
        private void getPrevScreen()
        {
            if (prevImage.HasValue)
            {
                nextImage = currentImage;
                currentImage = prevImage.Value;
                prevImage--;

                if (prevImage.Value < 0)
                    prevImage = null;
            }
        }

        /// <summary>
        /// Advances one frame and returns endHit, so the caller sees true on the first Update after
        /// EndHit or BackButtonHit has run. The doors and village positions update every frame
        /// whatever the step. Steps that take no button input only change through the Swipe check
        /// below.
        /// </summary>
        public bool Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            // Elapsed frame time converted from milliseconds to seconds.
            float dt = (float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000;

            for (int i = 0; i < 2; i++)
                if (doors[i] != null)
                    doors[i].UpdateTutorial(gameTime);
            village.UpdateDataPositions();
            switch (tutorialState)
            {
                // Welcome is the only step where the back area takes input. Every later step
                // except Swipe and PlayGame listens only to the next area.
                case TutorialState.Welcome:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    backButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                case TutorialState.Health:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                // During Swipe no button is live. Touch goes to the background, and the step
                // advances by itself once Camera reports at least 99.9 percent of the way across
                // the map. The threshold sits just under 1 so that float rounding near the map
                // edge still counts as reaching it.
                case TutorialState.Swipe:
                    background.Update(gameTime, currentTouch, previousTouch);
                    if (Camera.CameraDistancePercentAcrossMap() >= .999f)
                        tutorialState = tutorialState + 1;
                    break;
                case TutorialState.AtBase:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                case TutorialState.Unit:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                case TutorialState.God:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                case TutorialState.Increase:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                case TutorialState.Checkout:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                case TutorialState.Gold:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                case TutorialState.Population:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                case TutorialState.Power:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                case TutorialState.MapBar:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                case TutorialState.Pause:
                    nextButton.Update(gameTime, currentTouch, previousTouch);
                    break;
                // The final step listens only to the full-screen playButton.
                case TutorialState.PlayGame:
                    playButton.Update(gameTime, currentTouch, previousTouch);
                    break;
            }

            return endHit;
        }

        /// <summary>
        /// Draws back to front in call order: the level background and its navigation art, the
        /// first halves of both doors and then their other halves, the HUD bars and buttons, the
        /// door health bars, the village, and last the overlay for the current step.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            background.Draw(spriteBatch);
            background.DrawNavTutorial(spriteBatch);
            for (int i = 0; i < 2; i++)
                if (doors[i] != null)
                    doors[i].Draw(spriteBatch);
            for (int i = 0; i < 2; i++)
                if (doors[i] != null)
                    doors[i].DrawOtherHalf(spriteBatch);
            // Anchored to the bottom edge. The y value is the screen height minus the bar
            // texture's height scaled by ScaleSize.Y, so the scaled bar ends flush with the screen
            // bottom.
            spriteBatch.Draw(TextureLibrary.Instance.GUIBottemBar, new Vector2(0, TitanTale.ScreenSize.Y - TextureLibrary.Instance.GUIBottemBar.Height * TitanTale.ScaleSize.Y), null, Color.White, 0.0f, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
            spriteBatch.Draw(TextureLibrary.Instance.GodPowerBar, Vector2.Zero, null, Color.White, 0.0f, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
            // Pause art is drawn 100 scaled units in from the right edge at the top. It is only a
            // picture; no pause control is built.
            spriteBatch.Draw(TextureLibrary.Instance.PauseButton, new Vector2(TitanTale.ScreenSize.X - 100 * TitanTale.ScaleSize.X, 0 * TitanTale.ScaleSize.Y), null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
            populationButton.Draw(spriteBatch);
            goldIncreaseButton.Draw(spriteBatch);

            for (int i = 0; i < doors.Length; i++)
                if (doors[i] != null)
                    doors[i].DrawDoorHealthBar(spriteBatch);

            foreach (Button button in mainButtons)
                button.Draw(spriteBatch);
            foreach (Button button in godPowerButtons)
                button.Draw(spriteBatch);

            village.Draw(spriteBatch, true);

            // Every overlay is drawn at the origin with ScaleSize, so each tutorial image is laid
            // out as a full-screen base-size picture. The Back and Next hints are separate
            // full-screen layers drawn over the step image, and they appear only on the steps
            // whose input uses those areas.
            switch (tutorialState)
            {
                case TutorialState.Welcome:
                    spriteBatch.Draw(TextureLibrary.Instance.WelcomeTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.BackTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                case TutorialState.Health:
                    spriteBatch.Draw(TextureLibrary.Instance.HealthTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                // No Next hint on Swipe, matching Update, which ignores nextButton in this step.
                case TutorialState.Swipe:
                    spriteBatch.Draw(TextureLibrary.Instance.SwipeTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                case TutorialState.AtBase:
                    spriteBatch.Draw(TextureLibrary.Instance.AtBaseTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                case TutorialState.Unit:
                    spriteBatch.Draw(TextureLibrary.Instance.UnitTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                case TutorialState.God:
                    spriteBatch.Draw(TextureLibrary.Instance.GodTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                case TutorialState.Increase:
                    spriteBatch.Draw(TextureLibrary.Instance.IncreaseButtonsTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                case TutorialState.Checkout:
                    spriteBatch.Draw(TextureLibrary.Instance.CheckOutTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                case TutorialState.Gold:
                    spriteBatch.Draw(TextureLibrary.Instance.GoldTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                case TutorialState.Population:
                    spriteBatch.Draw(TextureLibrary.Instance.PopulationTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                case TutorialState.Power:
                    spriteBatch.Draw(TextureLibrary.Instance.PowerTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                case TutorialState.MapBar:
                    spriteBatch.Draw(TextureLibrary.Instance.MapTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                case TutorialState.Pause:
                    spriteBatch.Draw(TextureLibrary.Instance.PauseTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    spriteBatch.Draw(TextureLibrary.Instance.NextTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
                // The last step draws no hint layer; its only control is the full-screen
                // playButton.
                case TutorialState.PlayGame:
                    spriteBatch.Draw(TextureLibrary.Instance.PlayGameTutorial, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(TitanTale.ScaleSize.X, TitanTale.ScaleSize.Y), SpriteEffects.None, 0);
                    break;
            }
        }

        /// <summary>
        /// Leaves the tutorial. If the main menu is in its HowTo or ArcadeTutorial state, it
        /// returns to MenuScreen and drops MainMenuScreen.tutorial. Otherwise, if the campaign
        /// holds a tutorial, that reference is cleared and the campaign goes back to its Map state.
        /// If neither condition holds, nothing changes.
        /// </summary>
        public void BackHit()
        {
            if (MainMenuScreen.menuState == MenuState.HowTo || MainMenuScreen.menuState == MenuState.ArcadeTutorial)
            {
                MainMenuScreen.menuState = MenuState.MenuScreen;
                MainMenuScreen.tutorial = null;
            }
            else if (CampaignController.tutorial != null)
            {
                CampaignController.tutorial = null;
                CampaignController.campaignState = CampaignState.Map;
            }
        }

        /// <summary>
        /// Only sets the flag, so the caller learns of it on the next Update return.
        /// </summary>
        public void EndHit()
        {
            endHit = true;
        }

        /// <summary>
        /// Maps a unit button index to its button name. Indexes 0 to 6 have names, and any other
        /// index returns the empty string. The constructor loop uses indexes 0 to 5.
        /// </summary>
        public string GetName(int index)
        {
            string name = "";
            switch (index)
            {
                case 0:
                    name = "MeleeUnits";
                    break;
                case 1:
                    name = "RangeUnits";
                    break;
                case 2:
                    name = "HorseUnits";
                    break;
                case 3:
                    name = "RockyUnits";
                    break;
                case 4:
                    name = "HeroUnits";
                    break;
                case 5:
                    name = "HeroButton1";
                    break;
                case 6:
                    name = "HeroButton2";
                    break;
            }
            return name;
        }

        /// <summary>
        /// Calls BackHit first to switch the owning screen's state, then latches endHit so the next
        /// Update also returns true.
        /// </summary>
        public void BackButtonHit()
        {
            BackHit();
            endHit = true;
        }

        /// <summary>
        /// Moves to the next enum member. In the Swipe step the same advance happens in Update
        /// instead.
        /// </summary>
        public void NextButtonHit()
        {
            tutorialState = tutorialState + 1;
        }

        /// <summary>
        /// Order of tutorial steps, from Welcome to PlayGame. Update and Draw each switch on this
        /// value, so a new member needs a case in both to get input and an overlay.
        /// </summary>
        private enum TutorialState
        {
            Welcome,
            Health,
            Swipe,
            AtBase,
            Unit,
            God,
            Increase,
            Checkout,
            Gold,
            Population,
            Power,
            MapBar,
            Pause,
            PlayGame
        }
    }
}
