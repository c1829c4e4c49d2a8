/*
 * Runs the game's top-level loop against a 960x540 design resolution, moving from a splash screen
 * to a loading screen and then the main menu, each updated and drawn by its own screen object.
 * Initialize reads the real viewport and computes the per-axis scale that the static ScaleSize and
 * WorldPosition expose to other code. It also sets up the camera and texture library before
 * LoadContent loads assets. Update polls touch and the Back button, then sends input either to a
 * modal Prompt or to the current screen. Update and Draw share frame counters to produce fps, and
 * the Prompt calls back into PromptOut or PromptConfirm to close or act.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using TitanTale.GUI;
using TitanTale.NeededAssests;
using TitanTale.NeededAssets;
using TitanTale.Screens;

namespace TitanTale
{
    /// <summary>
    /// Derives from the framework's Game class, which calls Initialize, then LoadContent, then
    /// Update and Draw every frame; all screen switching happens inside those overrides.
    /// </summary>
    public class TitanTale : Game
    {
        /// <summary>
        /// Recomputed on every read from the static scale, so it is zero until Initialize has set
        /// scaleSize. The y term is 540 - 570 = -30 design units, so a 1280x720 viewport (scale
        /// 1.333) gives (0, -40).
        /// </summary>
        public static Vector2 WorldPosition
        {
            get
            {
                return new Vector2(0, idealScreenSize.Y - 570) * ScaleSize;
            }
        }

        public static bool isiOS = false;
        private Color background = Microsoft.Xna.Framework.Color.Green;

        private static string LEGAL_TAG = "All trademarks and copyrights are owned and reserved by CylaLor Softworks Inc.";
        /// <summary>
        /// Real viewport size in pixels; it stays zero until Initialize reads it from the graphics
        /// device.
        /// </summary>
        public static Vector2 ScreenSize = Vector2.Zero;
        /// <summary>
        /// Design resolution that layouts are authored for; the scale factors are ScreenSize
        /// divided by this, axis by axis.
        /// </summary>
        public static Vector2 idealScreenSize = new Vector2(960, 540);

        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        /// <summary>
        /// Never assigned in the constructor, so it starts at the enum's first member,
        /// SplashScreen.
        /// </summary>
        private GameState mainGameState; //what we are currently looking at

        /// <summary>
        /// Created lazily by Update on the first frame promptUp is true, then kept and reused for
        /// later prompts instead of being rebuilt.
        /// </summary>
        private Prompt prompt;
        /// <summary>
        /// While true, Update feeds input only to the prompt and skips the current screen, and Draw
        /// overlays the prompt; PromptOut and PromptConfirm clear it.
        /// </summary>
        private bool promptUp = false;

        /// <summary>
        /// Shared by any code that reads TitanTale.random, so all callers draw from one sequence
        /// seeded when the class is first used.
        /// </summary>
        public static Random random = new Random();
        private Vector2 USERPosition = new Vector2();

        /// <summary>
        /// Each screen exists once, built in Initialize and kept for the whole run; the state
        /// machine only chooses which one to update and draw.
        /// </summary>
        private SplashScreen splashScreen;
        private FasterLoader loadingScreen; // where my loading stuff is at
        private MainMenuScreen mainMenuScreen;

        /// <summary>
        /// totalFrames counts Draw calls and elapsedTime accumulates Update milliseconds. fps holds
        /// the count from the last completed second and is passed to the main menu's Draw.
        /// </summary>
        int totalFrames = 0;
        float elapsedTime = 0.0f;
        int fps = 0;

        /// <summary>
        /// currentTouch is re-read at the start of every Update. previousTouch holds the first
        /// touch point from the most recent frame that had any touch, and screens compare the two.
        /// </summary>
        private TouchCollection currentTouch;
        private TouchLocation previousTouch;

        private Rectangle fitWindowRectangle;

        /// <summary>
        /// Ratio of real to design resolution per axis, written once in Initialize and read
        /// elsewhere through ScaleSize.
        /// </summary>
        private static Vector2 scaleSize;
        public static Vector2 ScaleSize
        {
            get { return scaleSize; }
        }

        /// <summary>
        /// Set by Update when the splash is left. Draw consumes it after drawing the splash one
        /// last time, so the switch to LoadingScreen happens inside Draw.
        /// </summary>
        private bool switchToLoad = false;

        /// <summary>
        /// Hands the game's content manager, rooted at "Content" in the constructor, to any code
        /// holding a reference to this Game.
        /// </summary>
        public Microsoft.Xna.Framework.Content.ContentManager getContentManager
        {
            get { return base.Content; }
        }


        /// <summary>
        /// The GraphicsDeviceManager is created in the constructor so the framework can build the
        /// device before Initialize; landscape-right and full screen are requested before that
        /// device exists.
        /// </summary>
        public TitanTale()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            graphics.SupportedOrientations = DisplayOrientation.LandscapeRight;
            graphics.IsFullScreen = true;
        }
        protected override void Initialize()
        {
            // Reads the device's actual viewport size; every scaled position and size later
            // depends on these two values.
            ScreenSize = new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height);
            // Example: 1280x720 gives (1280/960, 720/540) = (1.333, 1.333). The axes differ when
            // the aspect is not 16:9, for instance 800x480 gives (0.833, 0.889).
            scaleSize = new Vector2(ScreenSize.X / idealScreenSize.X, ScreenSize.Y / idealScreenSize.Y);
            // The camera's world bounds are 60*52 = 3120 design units wide and 540 tall, converted
            // to pixels with the scale; at 1280x720 the rectangle is about 4160x720.
            global::TitanTale.CameraData.Camera.Initialize(GraphicsDevice.Viewport, new Rectangle(0, 0, (int)(60 * 52 * scaleSize.X), (int)(540 * scaleSize.Y)));
            // The texture library receives the content manager here, before LoadContent asks it to
            // load.
            NeededAssets.TextureLibrary.Instance.Initialize(Content);
            // All three screens are built before base.Initialize, which in this framework calls
            // LoadContent, where the splash and loader load their content.
            splashScreen = new SplashScreen();
            loadingScreen = new FasterLoader(Content);
            mainMenuScreen = new MainMenuScreen();
            
            // A released placeholder, so screens comparing current and previous touch have a valid
            // previous value on the very first frame.
            previousTouch = new TouchLocation(0, TouchLocationState.Released, Vector2.Zero);
            base.Initialize();
        }

       

        /// <summary>
        /// Runs once, from base.Initialize. Splash content loads first, then the loader, then the
        /// texture and sound libraries.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            splashScreen.LoadContent(Content);
            loadingScreen.LoadContent();
            NeededAssets.TextureLibrary.Instance.LoadContent(Content);
            NeededAssets.SoundLibrary.LoadContent(Content);
        }


        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Each frame polls touch and advances the fps window, then handles Back. It then runs
        /// either the prompt or the current state's screen, and finally remembers the first touch
        /// for the next frame.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            currentTouch = TouchPanel.GetState();
            // Accumulated in milliseconds, not seconds, which is why the threshold below is 1000.
            elapsedTime += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            // Each second the frames drawn in it become fps.
            if (elapsedTime >= 1000)
            {
                fps = totalFrames;
                totalFrames = 0;
                // Resets to zero instead of subtracting 1000, so any overshoot is dropped: 1016 ms
                // becomes 0, not 16.
                elapsedTime = 0;
            }

            // The button state is polled, not edge-detected, so this branch runs on every frame
            // the button is held down.
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
            {
                // During arcade play or an active campaign game, Back asks for confirmation
                // through the prompt; anywhere else it acts as if already confirmed.
                if (mainMenuScreen.GetCurrentState() == MenuState.Arcade || NeededAssests.CampaignController.campaignState == CampaignState.Game)
                {
                    promptUp = true;
                }
                else
                {
                    PromptConfirm();
                }
            }

            if (promptUp)
            {
                if (prompt != null)
                {
                    // The prompt gets the same current and previous touch pair the screens use.
                    prompt.Update(gameTime, currentTouch, previousTouch);
                }
                else
                {
                    // The frame that first needs the prompt only builds it, and it starts
                    // receiving input on the next frame. promptUp is set earlier in this same
                    // Update, so the prompt always exists before Draw runs.
                    prompt = new Prompt(this);
                }
            }
            else
            {
                switch (mainGameState)
                {
                    // Exit does no work; the game stays here without updating any screen.
                    case GameState.Exit:
                        break;
                    case GameState.LoadingScreen:
                        {
                            loadingScreen.Update(gameTime);
                            // Once the loader reports FinishedLoading, the main menu is
                            // initialized and the state moves to MainMenu, so the menu is first
                            // drawn in the following Draw.
                            if (loadingScreen.loadingState == Screens.FasterLoader.LoadingState.FinishedLoading)
                            {
                                mainMenuScreen.Initialize();
                                mainGameState = GameState.MainMenu;
                            }
                        }
                        break;
                    case GameState.SplashScreen:
                        {
                            splashScreen.Update(gameTime);
                            // leaveScreen decides from the current touch whether to leave the
                            // splash. The state itself changes later in Draw through switchToLoad.
                            if (splashScreen.leaveScreen(currentTouch))
                            {
                                switchToLoad = true;
                                NeededAssets.SoundLibrary.LoadContent(Content);
                                // SoundManager.Initialize runs only after a SoundLibrary load, so
                                // sound content is already in place when it starts.
                                NeededAssets.SoundManager.Initialize();
                            }
                        }
                        break;
                    case GameState.MainMenu:
                        {
                            // The menu receives the same touch pair the prompt would, together
                            // with the frame time.
                            mainMenuScreen.Update(gameTime, currentTouch, previousTouch);
                        }
                        break;

                }
            }
            // Only the first touch point is stored, and only on frames that have a touch, so after
            // every finger lifts previousTouch still holds the last recorded touch.
            if (currentTouch.Count > 0)
            {
                previousTouch = currentTouch[0];
            }

            base.Update(gameTime);
        }
		private void FindNulls()
		{
			Texture2D temp = NeededAssets.TextureLibrary.Instance.EndGameMapIcon;
			temp = NeededAssets.TextureLibrary.Instance.AchillesAttack;
			temp = NeededAssets.TextureLibrary.Instance.AchillesDeath;
			temp = NeededAssets.TextureLibrary.Instance.AchillesDodge;
			temp = NeededAssets.TextureLibrary.Instance.AchillesWalk;
			temp = NeededAssets.TextureLibrary.Instance.AjaxAttack1;
			temp = NeededAssets.TextureLibrary.Instance.AjaxAttack2;
			temp = NeededAssets.TextureLibrary.Instance.AjaxDeath;
			temp = NeededAssets.TextureLibrary.Instance.AjaxWalk;
			temp = NeededAssets.TextureLibrary.Instance.AlcyoneusAttack;
			temp = NeededAssets.TextureLibrary.Instance.AlcyoneusDeath;
			temp = NeededAssets.TextureLibrary.Instance.AlcyoneusIdle;
			temp = NeededAssets.TextureLibrary.Instance.AlcyoneusReact;
			temp = NeededAssets.TextureLibrary.Instance.AlcyoneusWalk;
			temp = NeededAssets.TextureLibrary.Instance.ArcadeInfo;
			temp = NeededAssets.TextureLibrary.Instance.ArrowBlue;
			temp = NeededAssets.TextureLibrary.Instance.ArrowBlueHalf;
			temp = NeededAssets.TextureLibrary.Instance.ArrowGuy1Attack;
			temp = NeededAssets.TextureLibrary.Instance.ArrowGuy2Attack;
			temp = NeededAssets.TextureLibrary.Instance.ArrowGuy3Attack;
			temp = NeededAssets.TextureLibrary.Instance.ArrowGuyDeath;
			temp = NeededAssets.TextureLibrary.Instance.ArrowGuyWalk;
			temp = NeededAssets.TextureLibrary.Instance.ArrowHole;
			temp = NeededAssets.TextureLibrary.Instance.ArrowRed;
			temp = NeededAssets.TextureLibrary.Instance.ArrowRedHalf;
			temp = NeededAssets.TextureLibrary.Instance.AtBaseTutorial;
			temp = NeededAssets.TextureLibrary.Instance.BackButton;
			temp = NeededAssets.TextureLibrary.Instance.BackMountains;
			temp = NeededAssets.TextureLibrary.Instance.BackTutorial;
			temp = NeededAssets.TextureLibrary.Instance.Berserk;
			temp = NeededAssets.TextureLibrary.Instance.Black;
			temp = NeededAssets.TextureLibrary.Instance.Blank;
			temp = NeededAssets.TextureLibrary.Instance.CameraDot;
			temp = NeededAssets.TextureLibrary.Instance.CatapultDeath;
			temp = NeededAssets.TextureLibrary.Instance.CatapultFire;
			temp = NeededAssets.TextureLibrary.Instance.CatapultReload;
			temp = NeededAssets.TextureLibrary.Instance.CatapultWalk;
			temp = NeededAssets.TextureLibrary.Instance.CerberusAttack;
			temp = NeededAssets.TextureLibrary.Instance.CerberusAttack2;
			temp = NeededAssets.TextureLibrary.Instance.CerberusDeath;
			temp = NeededAssets.TextureLibrary.Instance.CerberusWalk;
			temp = NeededAssets.TextureLibrary.Instance.Chapter1Map;
			temp = NeededAssets.TextureLibrary.Instance.Chapter1Story;
			temp = NeededAssets.TextureLibrary.Instance.Chapter1TitanQuote;
			temp = NeededAssets.TextureLibrary.Instance.Chapter1Title;
			temp = NeededAssets.TextureLibrary.Instance.Chapter2Map;
			temp = NeededAssets.TextureLibrary.Instance.Chapter2Story;
			temp = NeededAssets.TextureLibrary.Instance.Chapter2TitanQuote;
			temp = NeededAssets.TextureLibrary.Instance.Chapter2Title;
			temp = NeededAssets.TextureLibrary.Instance.Chapter3Map;
			temp = NeededAssets.TextureLibrary.Instance.Chapter3Story;
			temp = NeededAssets.TextureLibrary.Instance.Chapter3TitanQuote;
			temp = NeededAssets.TextureLibrary.Instance.Chapter3Title;
			temp = NeededAssets.TextureLibrary.Instance.Chapter4Map;
			temp = NeededAssets.TextureLibrary.Instance.Chapter4Story;
			temp = NeededAssets.TextureLibrary.Instance.Chapter4TitanQuote;
			temp = NeededAssets.TextureLibrary.Instance.Chapter4Title;
			temp = NeededAssets.TextureLibrary.Instance.Chapter5HadesDead;
			temp = NeededAssets.TextureLibrary.Instance.Chapter5Map;
			temp = NeededAssets.TextureLibrary.Instance.Chapter5Story;
			temp = NeededAssets.TextureLibrary.Instance.Chapter5TitanQuote;
			temp = NeededAssets.TextureLibrary.Instance.Chapter5Title;
			temp = NeededAssets.TextureLibrary.Instance.Chapter6Map;
			temp = NeededAssets.TextureLibrary.Instance.Chapter6Story;
			temp = NeededAssets.TextureLibrary.Instance.Chapter6Title;
			temp = NeededAssets.TextureLibrary.Instance.ChapterButton1;
			temp = NeededAssets.TextureLibrary.Instance.ChapterButton2;
			temp = NeededAssets.TextureLibrary.Instance.ChapterButton3;
			temp = NeededAssets.TextureLibrary.Instance.ChapterMap;
			temp = NeededAssets.TextureLibrary.Instance.CheckOutTutorial;
			temp = NeededAssets.TextureLibrary.Instance.Cloud;
			temp = NeededAssets.TextureLibrary.Instance.CoinIcon;
			temp = NeededAssets.TextureLibrary.Instance.Cooldown;
			temp = NeededAssets.TextureLibrary.Instance.CreditsScreen;
			temp = NeededAssets.TextureLibrary.Instance.CriusAttack;
			temp = NeededAssets.TextureLibrary.Instance.CriusDeath;
			temp = NeededAssets.TextureLibrary.Instance.CriusIdle;
			temp = NeededAssets.TextureLibrary.Instance.CriusReact;
			temp = NeededAssets.TextureLibrary.Instance.CriusWalk;
			temp = NeededAssets.TextureLibrary.Instance.CyclopsAttack;
			temp = NeededAssets.TextureLibrary.Instance.CyclopsDeath;
			temp = NeededAssets.TextureLibrary.Instance.CyclopsIdle;
			temp = NeededAssets.TextureLibrary.Instance.CyclopsWalk;
			temp = NeededAssets.TextureLibrary.Instance.DataBar;
			temp = NeededAssets.TextureLibrary.Instance.DeadDoorLeftBack;
			temp = NeededAssets.TextureLibrary.Instance.DeadDoorLeftFront;
			temp = NeededAssets.TextureLibrary.Instance.DeadDoorRightBack;
			temp = NeededAssets.TextureLibrary.Instance.DeadDoorRightFront;
			temp = NeededAssets.TextureLibrary.Instance.DeadHealthBar;
			temp = NeededAssets.TextureLibrary.Instance.DefaultTexture;
			temp = NeededAssets.TextureLibrary.Instance.DefeatScreen;
			temp = NeededAssets.TextureLibrary.Instance.DifficultySelection;
			temp = NeededAssets.TextureLibrary.Instance.DirtGround01;
			temp = NeededAssets.TextureLibrary.Instance.DoorGate;
			temp = NeededAssets.TextureLibrary.Instance.DoorLeftBack;
			temp = NeededAssets.TextureLibrary.Instance.DoorLeftFront;
			temp = NeededAssets.TextureLibrary.Instance.DoorRightBack;
			temp = NeededAssets.TextureLibrary.Instance.DoorRightFront;
			temp = NeededAssets.TextureLibrary.Instance.DoorWall;
			temp = NeededAssets.TextureLibrary.Instance.EasyButton;
			temp = NeededAssets.TextureLibrary.Instance.EnemyArrowGuy1Attack;
			temp = NeededAssets.TextureLibrary.Instance.EnemyArrowGuy2Attack;
			temp = NeededAssets.TextureLibrary.Instance.EnemyArrowGuy3Attack;
			temp = NeededAssets.TextureLibrary.Instance.EnemyArrowGuyDeath;
			temp = NeededAssets.TextureLibrary.Instance.EnemyArrowGuyWalk;
			temp = NeededAssets.TextureLibrary.Instance.EnemyCatapultDeath;
			temp = NeededAssets.TextureLibrary.Instance.EnemyCatapultFire;
			temp = NeededAssets.TextureLibrary.Instance.EnemyCatapultReload;
			temp = NeededAssets.TextureLibrary.Instance.EnemyCatapultWalk;
			temp = NeededAssets.TextureLibrary.Instance.EnemyHorseGuyAttack;
			temp = NeededAssets.TextureLibrary.Instance.EnemyHorseGuyDeath;
			temp = NeededAssets.TextureLibrary.Instance.EnemyHorseGuyWalk;
			temp = NeededAssets.TextureLibrary.Instance.EnemySwordGuyAttack;
			temp = NeededAssets.TextureLibrary.Instance.EnemySwordGuyBlock;
			temp = NeededAssets.TextureLibrary.Instance.EnemySwordGuyDeath;
			temp = NeededAssets.TextureLibrary.Instance.EnemySwordGuyWalk;
			temp = NeededAssets.TextureLibrary.Instance.EpilogueHadesTrapped;
			temp = NeededAssets.TextureLibrary.Instance.EpilogueStory;
			temp = NeededAssets.TextureLibrary.Instance.EpilogueTheEnd;
			temp = NeededAssets.TextureLibrary.Instance.EurymedonAttack;
			temp = NeededAssets.TextureLibrary.Instance.EurymedonDeath;
			temp = NeededAssets.TextureLibrary.Instance.EurymedonIdle;
			temp = NeededAssets.TextureLibrary.Instance.EurymedonReact;
			temp = NeededAssets.TextureLibrary.Instance.EurymedonWalk;
			temp = NeededAssets.TextureLibrary.Instance.ExitButton;
			temp = NeededAssets.TextureLibrary.Instance.ExitButtonMenu;
			temp = NeededAssets.TextureLibrary.Instance.Frenzy;
			temp = NeededAssets.TextureLibrary.Instance.FrenzyButton;
			temp = NeededAssets.TextureLibrary.Instance.FrenzyButtonCooldown;
			temp = NeededAssets.TextureLibrary.Instance.FrontMountains;
			temp = NeededAssets.TextureLibrary.Instance.GemOutline;
			temp = NeededAssets.TextureLibrary.Instance.GemSmall;
			temp = NeededAssets.TextureLibrary.Instance.GodPowerBar;
			temp = NeededAssets.TextureLibrary.Instance.GodTutorial;
			temp = NeededAssets.TextureLibrary.Instance.GoldTutorial;
			temp = NeededAssets.TextureLibrary.Instance.GrassFarground;
			temp = NeededAssets.TextureLibrary.Instance.GrassGround01;
			temp = NeededAssets.TextureLibrary.Instance.GrasslandsFarGrassHills;
			temp = NeededAssets.TextureLibrary.Instance.GrasslandsFarGroundCoast;
			temp = NeededAssets.TextureLibrary.Instance.GrasslandsFarLake;
			temp = NeededAssets.TextureLibrary.Instance.GrasslandsFarRiver;
			temp = NeededAssets.TextureLibrary.Instance.GrasslandsGroundDirtPath;
			temp = NeededAssets.TextureLibrary.Instance.GrasslandsGroundDirtPathHills;
			temp = NeededAssets.TextureLibrary.Instance.GrasslandsGroundGrassPath;
			temp = NeededAssets.TextureLibrary.Instance.GrasslandsGroundGrassPathHills;
			temp = NeededAssets.TextureLibrary.Instance.GrassMountain01;
			temp = NeededAssets.TextureLibrary.Instance.GrassMountain02;
			temp = NeededAssets.TextureLibrary.Instance.GrassMountain03;
			temp = NeededAssets.TextureLibrary.Instance.Ground;
			temp = NeededAssets.TextureLibrary.Instance.GUIBottemBar;
			temp = NeededAssets.TextureLibrary.Instance.HadesDeath;
			temp = NeededAssets.TextureLibrary.Instance.HadesIdle;
			temp = NeededAssets.TextureLibrary.Instance.HadesSummon;
			temp = NeededAssets.TextureLibrary.Instance.HardButton;
			temp = NeededAssets.TextureLibrary.Instance.HealButton;
			temp = NeededAssets.TextureLibrary.Instance.HealButtonCooldown;
			temp = NeededAssets.TextureLibrary.Instance.HealthBar;
			temp = NeededAssets.TextureLibrary.Instance.HealthTutorial;
			temp = NeededAssets.TextureLibrary.Instance.HeroButton1;
			temp = NeededAssets.TextureLibrary.Instance.HeroButton1Cooldown;
			temp = NeededAssets.TextureLibrary.Instance.HeroButton2;
			temp = NeededAssets.TextureLibrary.Instance.HeroButton2Cooldown;
			temp = NeededAssets.TextureLibrary.Instance.HeroUnits;
			temp = NeededAssets.TextureLibrary.Instance.HeroUnitsCooldown;
			temp = NeededAssets.TextureLibrary.Instance.HorseGuyAttack;
			temp = NeededAssets.TextureLibrary.Instance.HorseGuyDeath;
			temp = NeededAssets.TextureLibrary.Instance.HorseGuyWalk;
			temp = NeededAssets.TextureLibrary.Instance.HorseUnits;
			temp = NeededAssets.TextureLibrary.Instance.HorseUnitsCooldown;
			temp = NeededAssets.TextureLibrary.Instance.HundredHandedBeastAttack;
			temp = NeededAssets.TextureLibrary.Instance.HundredHandedBeastDeath;
			temp = NeededAssets.TextureLibrary.Instance.HundredHandedBeastIdle;
			temp = NeededAssets.TextureLibrary.Instance.HundredHandedBeastWalk;
			temp = NeededAssets.TextureLibrary.Instance.IncreaseButtonsTutorial;
			temp = NeededAssets.TextureLibrary.Instance.IncreaseGoldNotification;
			temp = NeededAssets.TextureLibrary.Instance.IncreasePopulationNotification;
			temp = NeededAssets.TextureLibrary.Instance.IncreasePowerNotification;
			temp = NeededAssets.TextureLibrary.Instance.KronosAttack;
			temp = NeededAssets.TextureLibrary.Instance.KronosDeath;
			temp = NeededAssets.TextureLibrary.Instance.KronosIdle;
			temp = NeededAssets.TextureLibrary.Instance.KronosReact;
			temp = NeededAssets.TextureLibrary.Instance.KronosWalk;
			temp = NeededAssets.TextureLibrary.Instance.Lightning;
			temp = NeededAssets.TextureLibrary.Instance.Loading;
			temp = NeededAssets.TextureLibrary.Instance.Locked;
			temp = NeededAssets.TextureLibrary.Instance.MapBar;
			temp = NeededAssets.TextureLibrary.Instance.MapLocationDot;
			temp = NeededAssets.TextureLibrary.Instance.MapTutorial;
			temp = NeededAssets.TextureLibrary.Instance.MedusaAttack;
			temp = NeededAssets.TextureLibrary.Instance.MedusaDeath;
			temp = NeededAssets.TextureLibrary.Instance.MedusaHiss;
			temp = NeededAssets.TextureLibrary.Instance.MedusaWalk;
			temp = NeededAssets.TextureLibrary.Instance.MeleeUnits;
			temp = NeededAssets.TextureLibrary.Instance.MeleeUnitsCooldown;
			temp = NeededAssets.TextureLibrary.Instance.MenuScreen;
			temp = NeededAssets.TextureLibrary.Instance.MidMountains;
			temp = NeededAssets.TextureLibrary.Instance.MusicOffMenuButton;
			temp = NeededAssets.TextureLibrary.Instance.MusicOnMenuButton;
			temp = NeededAssets.TextureLibrary.Instance.NextTutorial;
			temp = NeededAssets.TextureLibrary.Instance.NormalButton;
			temp = NeededAssets.TextureLibrary.Instance.PauseButton;
			temp = NeededAssets.TextureLibrary.Instance.PauseMenu;
			temp = NeededAssets.TextureLibrary.Instance.PauseTutorial;
			temp = NeededAssets.TextureLibrary.Instance.PlayButton;
			temp = NeededAssets.TextureLibrary.Instance.PlayButtonMenu;
			temp = NeededAssets.TextureLibrary.Instance.PlayGameTutorial;
			temp = NeededAssets.TextureLibrary.Instance.PopulationIcon;
			temp = NeededAssets.TextureLibrary.Instance.PopulationTutorial;
			temp = NeededAssets.TextureLibrary.Instance.PowerTutorial;
			temp = NeededAssets.TextureLibrary.Instance.PrologueQuote;
			temp = NeededAssets.TextureLibrary.Instance.PrologueStory;
			temp = NeededAssets.TextureLibrary.Instance.Prompt;
			temp = NeededAssets.TextureLibrary.Instance.Rage;
			temp = NeededAssets.TextureLibrary.Instance.RageButton;
			temp = NeededAssets.TextureLibrary.Instance.RageButtonCooldown;
			temp = NeededAssets.TextureLibrary.Instance.Rain;
			temp = NeededAssets.TextureLibrary.Instance.RangeUnits;
			temp = NeededAssets.TextureLibrary.Instance.RangeUnitsCooldown;
			temp = NeededAssets.TextureLibrary.Instance.Rock1;
			temp = NeededAssets.TextureLibrary.Instance.Rock2;
			temp = NeededAssets.TextureLibrary.Instance.RockFarGraound;
			temp = NeededAssets.TextureLibrary.Instance.RockGround01;
			temp = NeededAssets.TextureLibrary.Instance.RocklandsRockGround;
			temp = NeededAssets.TextureLibrary.Instance.RocklandsRockHills;
			temp = NeededAssets.TextureLibrary.Instance.RockMountain01;
			temp = NeededAssets.TextureLibrary.Instance.RockMountain02;
			temp = NeededAssets.TextureLibrary.Instance.RockyUnits;
			temp = NeededAssets.TextureLibrary.Instance.RockyUnitsCooldown;
			temp = NeededAssets.TextureLibrary.Instance.SettingsScreen;
			temp = NeededAssets.TextureLibrary.Instance.Sky01;
			temp = NeededAssets.TextureLibrary.Instance.SkyBlue;
			temp = NeededAssets.TextureLibrary.Instance.SkyUnderWorldSky;
			temp = NeededAssets.TextureLibrary.Instance.SkyUnderWorldSmog;
			temp = NeededAssets.TextureLibrary.Instance.SoundFXOffMenuButton;
			temp = NeededAssets.TextureLibrary.Instance.SoundFXOnMenuButton;
			temp = NeededAssets.TextureLibrary.Instance.SpeakersOff;
			temp = NeededAssets.TextureLibrary.Instance.SpeakersOn;
			temp = NeededAssets.TextureLibrary.Instance.Star;
			temp = NeededAssets.TextureLibrary.Instance.StormButton;
			temp = NeededAssets.TextureLibrary.Instance.StormButtonCooldown;
			temp = NeededAssets.TextureLibrary.Instance.StoryBackground;
			temp = NeededAssets.TextureLibrary.Instance.StoryBackSkip;
			temp = NeededAssets.TextureLibrary.Instance.StoryBackToMain;
			temp = NeededAssets.TextureLibrary.Instance.StoryBorder;
			temp = NeededAssets.TextureLibrary.Instance.StoryPlay;
			temp = NeededAssets.TextureLibrary.Instance.SwipeTutorial;
			temp = NeededAssets.TextureLibrary.Instance.SwordGuyAttack;
			temp = NeededAssets.TextureLibrary.Instance.SwordGuyBlock;
			temp = NeededAssets.TextureLibrary.Instance.SwordGuyDeath;
			temp = NeededAssets.TextureLibrary.Instance.SwordGuyWalk;
			temp = NeededAssets.TextureLibrary.Instance.TownFarFarGroundArchWay;
			temp = NeededAssets.TextureLibrary.Instance.TownFarGroundStreet1;
			temp = NeededAssets.TextureLibrary.Instance.TownFarGroundStreet2;
			temp = NeededAssets.TextureLibrary.Instance.TownFarGroundStreet3;
			temp = NeededAssets.TextureLibrary.Instance.TownGroundStreet1;
			temp = NeededAssets.TextureLibrary.Instance.TownGroundStreet2;
			temp = NeededAssets.TextureLibrary.Instance.TownGroundStreet3;
			temp = NeededAssets.TextureLibrary.Instance.TutorialPrompt;
			temp = NeededAssets.TextureLibrary.Instance.UnderworldFarGround;
			temp = NeededAssets.TextureLibrary.Instance.UnderworldGround;
			temp = NeededAssets.TextureLibrary.Instance.UnderWorldPortal;
			temp = NeededAssets.TextureLibrary.Instance.UnitTutorial;
			temp = NeededAssets.TextureLibrary.Instance.VictoryScreen;
			temp = NeededAssets.TextureLibrary.Instance.Vortex;
			temp = NeededAssets.TextureLibrary.Instance.WelcomeTutorial;
			temp = NeededAssets.TextureLibrary.Instance.WorshipIcon;
		}


        /// <summary>
        /// Increments the frame counter and clears to black, then draws the current screen and
        /// finally the prompt on top in its own sprite batch pass.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // The frame counter is incremented here; Update turns it into fps each second.
            totalFrames++;
            GraphicsDevice.Clear(Microsoft.Xna.Framework.Color.Black);
            switch (mainGameState)
            {
                case GameState.Exit:
                    break;
                case GameState.LoadingScreen:
                    {
                        loadingScreen.Draw(spriteBatch);
                    }
                    break;
                case GameState.SplashScreen:
                    {
                        splashScreen.Draw(spriteBatch);
                        // The splash is drawn once more before switching. The next Update then
                        // runs the loader, and the next Draw shows it.
                        if (switchToLoad)
                        {
                            mainGameState = GameState.LoadingScreen;
                            switchToLoad = false;
                        }
                    }
                    break;
                // The menu receives fps, the frame count from the last completed second.
                case GameState.MainMenu:
                    {
                        // have my main menu Screen draw here
                        mainMenuScreen.Draw(spriteBatch, fps);
                    }
                    break;
            }

            // Drawn after the screen so it sits on top. prompt is non-null here because Update
            // creates it in the same call that first sets promptUp.
            if (promptUp)
            {
                // SpriteBatch.Begin throws if a batch is already open, so this depends on each
                // screen's Draw having ended its own batch.
                spriteBatch.Begin();
                prompt.Draw(spriteBatch);
                spriteBatch.End();
            }
            base.Draw(gameTime);
        }

        public void OnPause()
        {
            background = Microsoft.Xna.Framework.Color.Blue;
        }
        /// <summary>
        /// Pauses and then stops MediaPlayer on exit before the base handler runs; Dispose repeats
        /// the same two calls.
        /// </summary>
        protected override void OnExiting(object sender, EventArgs args)
        {
            Microsoft.Xna.Framework.Media.MediaPlayer.Pause();
            Microsoft.Xna.Framework.Media.MediaPlayer.Stop();
            base.OnExiting(sender, args);
        }

        protected override void Dispose(bool disposing)
        {
            Microsoft.Xna.Framework.Media.MediaPlayer.Pause();
            Microsoft.Xna.Framework.Media.MediaPlayer.Stop();
            base.Dispose(disposing);
        }

        public void OnResume()
        {
        }

        /// <summary>
        /// On losing focus it pauses MediaPlayer and has SoundManager stop its song. Unlike
        /// OnExiting, it does not call MediaPlayer.Stop.
        /// </summary>
        protected override void OnDeactivated(object sender, EventArgs args)
        {
            Microsoft.Xna.Framework.Media.MediaPlayer.Pause();
            NeededAssets.SoundManager.StopSong();
            base.OnDeactivated(sender, args);
        }

        //Used in the Prompt
        public void PromptOut()
        {
            // Closes the prompt without acting on it; the Prompt instance stays in place for
            // reuse.
            promptUp = false;
        }

        /// <summary>
        /// Confirming Back moves one level up. From any menu state other than MenuScreen, it
        /// returns to MenuScreen and resets the campaign; from MenuScreen itself, it stops music
        /// and exits. Update also calls this directly when no prompt is needed.
        /// </summary>
        public void PromptConfirm()
        {
            promptUp = false;

            if (mainMenuScreen.GetCurrentState() != MenuState.MenuScreen)
            {
                mainMenuScreen.SetCurrentState(MenuState.MenuScreen);
                mainMenuScreen.ResetCampaign();
            }
            else
            {
                // Music is paused and stopped before Exit is requested.
                Microsoft.Xna.Framework.Media.MediaPlayer.Pause();
                Microsoft.Xna.Framework.Media.MediaPlayer.Stop();
                Exit();
            }
        }

        /// <summary>
        /// Pauses MediaPlayer only if it is currently playing, then always has SoundManager stop
        /// the song.
        /// </summary>
        public void StopTheSounds()
        {
            if (MediaPlayer.State == MediaState.Playing)
            {
                MediaPlayer.Pause();
            }
            NeededAssets.SoundManager.StopSong();
        }

        /// <summary>
        /// Releases every texture through the shared library instance.
        /// </summary>
        public void UnloadImages()
        {
            NeededAssets.TextureLibrary.Instance.Unload();
        }
        /// <summary>
        /// Top-level states of the loop. SplashScreen is listed first, so it is the default for
        /// mainGameState, and both Update and Draw treat Exit as doing nothing.
        /// </summary>
        private enum GameState
        {
            SplashScreen,
            LoadingScreen,
            MainMenu,
            Exit
        }
    }
}
