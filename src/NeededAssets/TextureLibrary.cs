/*
 * Gathers textures and sprite fonts for units, projectiles, backgrounds, menus, story and tutorial
 * screens behind one shared instance. Most are handed out through properties that load the asset
 * from a ContentManager on the first read and keep the reference in a private field for later
 * reads. LoadContent, or at least Initialize, must run first to supply that manager. The Load*
 * methods warm that cache in stages and fill the lists behind ChapterInfo, ChapterTitle, GemParts
 * and the chapter and difficulty button accessors. FindTexture reaches any property by its name at
 * runtime, and Unload clears most cached fields so that later reads load again.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using static TitanTale.TitanTale;
#endregion

namespace TitanTale.NeededAssets {
    /// <summary>
    /// Load and Provide any texture needed for a unit, projectile, etc...
    ///  Return's default Texture if trying to get a null texture
    /// </summary>
    public class TextureLibrary {

        #region Fields

        /// <summary>
        /// Created once during type initialization, before any member of the class runs.
        /// FindTexture reads its properties through this object, so textures cached on any other
        /// TextureLibrary made with the implicit public constructor are invisible to it.
        /// </summary>
        private static TextureLibrary instance = new
            TextureLibrary();

        /// <summary>
        /// Shared access point that returns the same object on every read. It is never null,
        /// because the field is set in its initializer and no code in the class reassigns it.
        /// </summary>
        public static TextureLibrary Instance {
            get { return instance; }
        }


        
        //all levels pictures
        private List<Texture2D> chapterInfo = new List<Texture2D>();
        private List<Texture2D> unlockPrompt = new List<Texture2D>();
        /// <summary>
        /// Holds six gem pieces: index 0 is Gem-1 and index 5 is Gem-6. Within the class only
        /// LoadMisc4 fills it. The outline, Gem-0, is kept apart in gemOutline and read through
        /// GemOutline, so it is not one of these six entries.
        /// </summary>
        private List<Texture2D> gemParts = new List<Texture2D>();
        private List<Texture2D> tutorialScreens = new List<Texture2D>();
        /// <summary>
        /// Chapter title images, filled by LoadMisc3 together with chapterInfo above. Both lists
        /// are read through the clamped lookups ChapterTitle and ChapterInfo. An empty list makes
        /// every index invalid, so LoadMisc3 has to run before either lookup is called.
        /// </summary>
        private List<Texture2D> chapterTitles = new List<Texture2D>();
        //settings screen
        private List<Texture2D> difficultyButtons = new List<Texture2D>();

        //village menu buttons
        private List<Texture2D> workerMenuImages = new List<Texture2D>();
        private List<Texture2D> populationMenuImages = new List<Texture2D>();
        /// <summary>
        /// Exposed live through UnlockMenuImages. LoadUnlockingButtons empties it and adds nothing
        /// back, so after that call it holds zero entries unless a caller adds to the returned
        /// list.
        /// </summary>
        private List<Texture2D> unlockMenuImages = new List<Texture2D>();
        private List<Texture2D> upgradeMenuImages = new List<Texture2D>();
        private List<Texture2D> worshipMenuImages = new List<Texture2D>();

        //main menu buttons
        private List<Texture2D> chapterButtons = new List<Texture2D>();


        #region Game Textures
        /// <summary>
        /// The texture fields from here on start null and act as a cache. Each lazy property tests
        /// its field, loads on the first read and returns the stored reference afterwards. Unload
        /// sets most of them back to null, so the next read loads again.
        /// </summary>
        private Texture2D blank;
        private Texture2D black;
        private Texture2D loading;
        
        //swordGUY
        private Texture2D swordGuyWalk;
        private Texture2D swordGuyAttack;
        private Texture2D swordGuyDeath;
        private Texture2D swordGuyBlock;

        //enemy SwordGuy
        private Texture2D enemySwordGuyWalk;
        private Texture2D enemySwordGuyAttack;
        private Texture2D enemySwordGuyDeath;
        private Texture2D enemySwordGuyBlock;

        //arrowGuy
        private Texture2D arrowGuyWalk;
        /// <summary>
        /// arrowGuy1Attack, arrowGuy2Attack and arrowGuy3Attack are separate cache slots, but all
        /// three getters load BlueArrowGuy3Attack. Each slot therefore ends up holding whatever the
        /// ContentManager returns for that one asset name.
        /// </summary>
        private Texture2D arrowGuy1Attack;
        private Texture2D arrowGuy2Attack;
        private Texture2D arrowGuy3Attack;
        private Texture2D arrowGuyDeath;

        //enemyArrowGuy
        private Texture2D enemyArrowGuyWalk;
        /// <summary>
        /// The three enemy archer attack slots work the same way: each getter loads
        /// RedArrowGuyAttack into its own field.
        /// </summary>
        private Texture2D enemyArrowGuy1Attack;
        private Texture2D enemyArrowGuy2Attack;
        private Texture2D enemyArrowGuy3Attack;
        private Texture2D enemyArrowGuyDeath;

        //horseGuy
        private Texture2D horseGuyWalk;
        private Texture2D horseGuyAttack;
        private Texture2D horseGuyDeath;

        //enemyHorseGuy
        private Texture2D enemyHorseGuyWalk;
        private Texture2D enemyHorseGuyAttack;
        private Texture2D enemyHorseGuyDeath;

        //catapult
        private Texture2D catapultWalk;
        private Texture2D catapultFire;
        private Texture2D catapultReload;
        private Texture2D catapultDeath;

        //enemyCatapult
        private Texture2D enemyCatapultWalk;
        private Texture2D enemyCatapultFire;
        private Texture2D enemyCatapultReload;
        private Texture2D enemyCatapultDeath;

        //ajax
        private Texture2D ajaxWalk;
        private Texture2D ajaxDeath;
        private Texture2D ajaxAttack1;
        private Texture2D ajaxAttack2;

        //achilles
        private Texture2D achillesWalk;
        private Texture2D achillesAttack;
        private Texture2D achillesDeath;
        private Texture2D achillesDodge;

        //medusa
        private Texture2D medusaWalk;
        private Texture2D medusaAttack;
        private Texture2D medusaDeath;
        private Texture2D medusaHiss;

        //cyclops
        private Texture2D cyclopsWalk;
        private Texture2D cyclopsIdle;
        private Texture2D cyclopsAttack;
        private Texture2D cyclopsDeath;

        //cerberus
        private Texture2D cerberusWalk;
        private Texture2D cerberusAttack;
        private Texture2D cerberusAttack2;
        private Texture2D cerberusDeath;

        //Alcyoneus
        private Texture2D alcyoneusWalk;
        private Texture2D alcyoneusAttack;
        private Texture2D alcyoneusIdle;
        private Texture2D alcyoneusDeath;
        /// <summary>
        /// Filled by AlcyoneusReact, whose getter loads the alcyoneusWalk asset. This slot
        /// therefore holds the walk sheet under a second field, and Unload resets it separately
        /// from alcyoneusWalk.
        /// </summary>
        private Texture2D alcyoneusReact;

        //Crius
        private Texture2D criusWalk;
        private Texture2D criusAttack;
        private Texture2D criusDeath;
        private Texture2D criusIdle;
        private Texture2D criusReact;

        //Eurymedon
        private Texture2D eurymedonWalk;
        private Texture2D eurymedonAttack;
        private Texture2D eurymedonIdle;
        private Texture2D eurymedonDeath;
        private Texture2D eurymedonReact;

        //Hades
        private Texture2D hadesIdle;
        private Texture2D hadesSummon;
        private Texture2D hadesDeath;

        //Hundred Handed Beast
        private Texture2D hundredHandedBeastWalk;
        private Texture2D hundredHandedBeastIdle;
        private Texture2D hundredHandedBeastAttack;
        private Texture2D hundredHandedBeastDeath;

        //Kronos
        private Texture2D kronosWalk;
        private Texture2D kronosAttack;
        private Texture2D kronosDeath;
        private Texture2D kronosIdle;
        private Texture2D kronosReact;

        //Story
        private Texture2D storyBackground;
        private Texture2D storyBackgroundBorder;

        //map
        private Texture2D map;

        //Level 1 Resources
        private Texture2D cloud01;
        private Texture2D frontClouds;
        private Texture2D grassMountain01;
        private Texture2D grassMountain02;
        private Texture2D grassMountain03;
        private Texture2D rockMountains01;
        private Texture2D rockMountains02;
        private Texture2D grassFarground01;
        private Texture2D rockFarground01;
        /// <summary>
        /// frontMountains, midMountains and backMountains load GrassMountain1, 2 and 3, the same
        /// names as grassMountain01 to 03. A ContentManager returns its cached instance for a
        /// repeated name, so both sets of fields point at the same textures.
        /// </summary>
        private Texture2D frontMountains;
        private Texture2D midMountains;
        private Texture2D backMountains;
        private Texture2D sky01;
        private Texture2D dirtGround01;
        private Texture2D grassGround01;
        private Texture2D rockGround01;
        /// <summary>
        /// ground loads GrassPath, like grassGround01 and grasslandsGroundGrassPath. middleGround
        /// loads GrassHills, like grassFarground01 and grasslandsFarGrassHills. Each field is
        /// filled only by its own getter, even when another field already holds the same asset.
        /// </summary>
        private Texture2D ground;
        private Texture2D middleGround;
        private Texture2D mapBar;
        private Texture2D mapLocationDot;
        private Texture2D cameraDot;

        

        //GUI Items
        //units
        private Texture2D swordButton;
        private Texture2D swordButtonCooldown;
        private Texture2D arrowButton;
        private Texture2D horseButton;
        private Texture2D rockyButton;
        private Texture2D arrowButtonCooldown;
        private Texture2D horseButtonCooldown;
        private Texture2D rockyButtonCooldown;
        private Texture2D heroButton;
        private Texture2D level1Button;
        private Texture2D level2Button;
        private Texture2D level3Button;
        private Texture2D level1ButtonCooldown;
        private Texture2D level2ButtonCooldown;
        private Texture2D level3ButtonCooldown;
        private Texture2D rageButtonCooldown;
        private Texture2D healButtonCooldown;
        private Texture2D stormButtonCooldown;
        private Texture2D frenzyButtonCooldown;
        /// <summary>
        /// One slot read by two getters, HeroUnitsCooldown and HeroButton2Cooldown. Both load
        /// AjaxButtonCooldown, so whichever is read first fills the slot and the other returns the
        /// stored reference.
        /// </summary>
        private Texture2D ajaxButtonCooldown;
        private Texture2D achillesButtonCooldown;
        private Texture2D ajaxButton;
        private Texture2D achillesButton;
        private Texture2D rageButton;
        private Texture2D healButton;
        private Texture2D stormButton;
        private Texture2D frenzyButton;

        //village
        private Texture2D mainWorkerButton;
        private Texture2D farmerButton;
        private Texture2D minerButton;
        private Texture2D worshipperButton;
        private Texture2D mainPopulation;
        private Texture2D populationButton;
        private Texture2D mainUpgrade;
        private Texture2D damageUpgrade;
        private Texture2D healthUpgrade;
        private Texture2D armorUpgrade;
        private Texture2D movementUpgrade;
        private Texture2D mainUnlock;
        private Texture2D swordUnlock;
        private Texture2D arrowUnlock;
        private Texture2D horseUnlock;
        private Texture2D rockyUnlock;
        private Texture2D mainWorship;
        private Texture2D increaseWorship;
        private Texture2D worshipMultiplier;
        private Texture2D speakersOn;
        private Texture2D speakersOff;
        private Texture2D add;
        private Texture2D minus;

        //data
        private Texture2D armorIcon;
        private Texture2D damageIcon;
        private Texture2D healthIcon;
        private Texture2D movementIcon;
        private Texture2D farmerIcon;
        private Texture2D minerIcon;
        private Texture2D worshipperIcon;
        private Texture2D swordIcon;
        private Texture2D arrowIcon;
        private Texture2D horseIcon;
        private Texture2D rockyIcon;

        //generic
        private Texture2D backDrop;

        private Texture2D arrowHole;
        private Texture2D arrowRedHalf;
        private Texture2D arrowBlueHalf;
        private Texture2D arrowBlue;
        private Texture2D arrowRed;
        /// <summary>
        /// Backs both Rock1 and Rock2. Either getter loads Projectiles/rock into this one field, so
        /// the two properties return the same texture. Clearing it resets both.
        /// </summary>
        private Texture2D rock1;

        /// <summary>
        /// Fallback image. LoadContent loads it eagerly, and DefaultTexture loads it lazily if that
        /// has not happened. Unload leaves it in place, so it survives resets.
        /// </summary>
        private Texture2D defaultTexture;

        /// <summary>
        /// Read through the Cooldown property, which loads Misc/gray. The difference in names
        /// matters to FindTexture, which only knows property names: FindTexture("Cooldown") yields
        /// this texture, while FindTexture("gray") falls back to the default.
        /// </summary>
        private Texture2D gray;

        // Menus
        private Texture2D menuScreen;
        /// <summary>
        /// menuScreen, just above, can be filled early by LoadStoryImagesTwo. settingsScreen and
        /// creditsScreen are filled only when their getters are first read.
        /// </summary>
        private Texture2D settingsScreen;
        private Texture2D creditsScreen;        
        private Texture2D dataBar;
        /// <summary>
        /// Read through the property GUIBottemBar, which loads Misc/GuiBottomBar. FindTexture needs
        /// the property spelling, so the string "GUIBottemBar" resolves and "guiBottem" does not.
        /// </summary>
        private Texture2D guiBottem;
        private Texture2D worshipIcon;
        private Texture2D foodIcon;
        private Texture2D coinIcon;
        private Texture2D populationIcon;

        //populationarrows
        private Texture2D villageArrow;
        private Texture2D battleArrow;
        private Texture2D villageBackground;

        //fonts
        private SpriteFont gameFont;
        /// <summary>
        /// The three font fields are filled by their getters. Each picks gameFontLarger or gameFont
        /// from ScreenSize.Y on its first read, and the choice sticks until Unload nulls the field.
        /// </summary>
        private SpriteFont scriptFont;
        private SpriteFont damageFont;

        //unit Doors
        private Texture2D doorLeftBack;
        private Texture2D doorRightBack;
        private Texture2D doorLeftFront;
        private Texture2D doorRightFront;
        private Texture2D doorGate;

        //godPowers
        private Texture2D lightning;
        private Texture2D vortex;
        private Texture2D berserk;
        private Texture2D frenzy;
        private Texture2D rain;
        private Texture2D cloud;
        private Texture2D rage;

        //buttons
        private Texture2D backButton;
        private Texture2D playButton;
        private Texture2D exitButton;
        private Texture2D max;
        private Texture2D pause;
        private Texture2D pauseMenu;
        private Texture2D prompt;
        private Texture2D underWorldPortal;
        private Texture2D tutorialPrompt;

        private Texture2D gemOutline;
        private Texture2D gemSmall;

        private Texture2D arcadeInfo;

        private Texture2D star;

        //Story

        private Texture2D prologueStory;
        private Texture2D prologueQuote;

        private Texture2D chapter1Title;
        private Texture2D chapter1TitanQuote;
        private Texture2D chapter1Story;

        private Texture2D chapter2Title;
        private Texture2D chapter2TitanQuote;
        private Texture2D chapter2Story;

        private Texture2D chapter3Title;
        private Texture2D chapter3TitanQuote;
        private Texture2D chapter3Story;

        private Texture2D chapter4Title;
        private Texture2D chapter4TitanQuote;
        private Texture2D chapter4Story;

        private Texture2D chapter5Title;
        private Texture2D chapter5TitanQuote;
        private Texture2D chapter5HadesDead;
        private Texture2D chapter5Story;

        private Texture2D chapter6Title;
        private Texture2D chapter6Story;

        private Texture2D epilogueStory;
        private Texture2D epilogueTheEnd;
        private Texture2D epilogueHadesTrapped;

        private Texture2D storyBackSkip;
        private Texture2D storyPlay;
        private Texture2D storyBackToMain;

        //misc
        private Texture2D locked;
        private Texture2D deadHealthBar;
        private Texture2D healthBar;

        //maps
        private Texture2D chapter1Map;
        private Texture2D chapter2Map;
        private Texture2D chapter3Map;
        private Texture2D chapter4Map;
        private Texture2D chapter5Map;
        private Texture2D chapter6Map;

        //tutorial
        private Texture2D swipeIcon;


        private Texture2D doorWall;
        private Texture2D increaseCapIcon;
        private Texture2D multiplierIcon;

        //backgrounds
        //GRASS
        private Texture2D grasslandsFarGroundCoast;
        private Texture2D grasslandsFarGrassHills;
        private Texture2D grasslandsFarLake;
        private Texture2D grasslandsFarRiver;
        private Texture2D grasslandsGroundDirtPath;
        private Texture2D grasslandsGroundGrassPath;
        private Texture2D grasslandsGroundDirtPathHills;
        private Texture2D grasslandsGroundGrassPathHills;
        //SKY
        private Texture2D skyBlue;
        private Texture2D skyClouds;
        private Texture2D skyUnderWorldSky;
        private Texture2D skyUnderWorldSmog;
        //ROCK
        private Texture2D rocklandsRockHills;
        private Texture2D rocklandsRockGround;
        //Town
        private Texture2D townFarFarGroundArchWay;
        private Texture2D townFarGroundStreet1;
        private Texture2D townFarGroundStreet2;
        private Texture2D townFarGroundStreet3;
        private Texture2D townGroundStreet1;
        private Texture2D townGroundStreet2;
        private Texture2D townGroundStreet3;
        //UnderWorld
        private Texture2D underworldFarGround;
        private Texture2D underworldGround;

        //units
        //walls
        private Texture2D deadDoorLeftBack;
        private Texture2D deadDoorRightBack;
        private Texture2D deadDoorLeftFront;
        private Texture2D deadDoorRightFront;

        //buttons
        //menus
        private Texture2D difficultySelection;

        private Texture2D godPowerBar;

        private Texture2D playButtonMenu;
        private Texture2D pauseButtonMenu;
        private Texture2D musicOnButtonMenu;
        private Texture2D musicOffButtonMenu;
        private Texture2D soundFXOnButtonMenu;
        private Texture2D soundFXOffButtonMenu;
        private Texture2D exitButtonMenu;
        private Texture2D tutorialButtonMenu;
        
        //tutorialScreens
        private Texture2D welcomeTutorial;
        private Texture2D healthTutorial;
        private Texture2D swipeTutorial;
        private Texture2D atBaseTutorial;
        private Texture2D unitTutorial;
        private Texture2D godTutorial;
        private Texture2D increaseButtonsTutorial;
        private Texture2D checkoutTutorial;
        private Texture2D goldTutorial;
        private Texture2D populationTutorial;
        private Texture2D powerTutorial;
        private Texture2D mapTutorial;
        private Texture2D pauseTutorial;
        private Texture2D playgameTutorial;
        private Texture2D nextTutorial;
        private Texture2D backTutorial;

        private Texture2D victoryScreen;
        private Texture2D defeatScreen;

        private Texture2D slash1, slash2, slash3, slash4;

        private Texture2D increaseGoldNotification;
        private Texture2D increasePopulationNotification;
        private Texture2D increasePowernNotification;

        private Texture2D endGameMapIcon;

        private Texture2D tapToContinue;


        #endregion

        #endregion

        /// <summary>
        /// Static, so it is shared by every TextureLibrary object. Only LoadContent sets it, and
        /// FindTexture's fallback reads it, so LoadContent must have run before any lookup can fall
        /// back.
        /// </summary>
        static ContentManager backupContent;
        /// <summary>
        /// Source for every lazy getter and Load* method, set by Initialize or LoadContent. While
        /// it is null, reading any property whose field is still empty throws
        /// NullReferenceException.
        /// </summary>
        ContentManager Content;

        /// <summary>
        /// Sets only the per-instance ContentManager. Unlike LoadContent, it leaves backupContent
        /// and defaultTexture untouched, so after Initialize alone FindTexture has no manager to
        /// fall back on.
        /// </summary>
        public void Initialize( ContentManager _Content ) {

            Content = _Content;
        }
        #region LoadContent
        /// <summary>
        /// Main setup call. It records the manager as both the static fallback and the instance
        /// source, and loads the default texture at once so it is ready before any lookup fails.
        /// </summary>
        public void LoadContent(ContentManager _Content) {
            backupContent = _Content;
            // Loads through the parameter rather than Content, which matters because Content is
            // assigned only on the following statement and may still be null here.
            defaultTexture = _Content.Load<Texture2D>("Misc/defaultTexture");
            Content = _Content;
        }

        #region Partition 1
        public void LoadAmmunition() {
        }

        public void LoadMisc1() {
        }

        public void LoadMisc2() {
        }

        public void LoadTutorial() {
        }

        /// <summary>
        /// Fills both chapter image lists from fixed asset names, clearing each list first so a
        /// repeat call rebuilds it rather than appending. Without the Clear, a second call would
        /// leave 32 chapterInfo entries, and ChapterInfo(20) would return Level5Unlock instead of
        /// clamping to the last image.
        /// </summary>
        public void LoadMisc3() {
            chapterInfo.Clear();

            // Entry i holds Level(i+1)Unlock, so ChapterInfo(0) returns Level1Unlock and
            // ChapterInfo(15) returns Level16Unlock. The list has sixteen entries in all, and that
            // count sets the clamp limit.
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level1Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level2Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level3Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level4Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level5Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level6Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level7Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level8Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level9Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level10Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level11Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level12Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level13Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level14Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level15Unlock"));
            chapterInfo.Add(Content.Load<Texture2D>("Unlocks/Level16Unlock"));

            // Six entries, where index i holds Chapter(i+1)Menu. ChapterTitle clamps its index to
            // 0..5 against this count.
            chapterTitles.Clear();
            chapterTitles.Add(Content.Load<Texture2D>("Misc/Chapter1Menu"));
            chapterTitles.Add(Content.Load<Texture2D>("Misc/Chapter2Menu"));
            chapterTitles.Add(Content.Load<Texture2D>("Misc/Chapter3Menu"));
            chapterTitles.Add(Content.Load<Texture2D>("Misc/Chapter4Menu"));
            chapterTitles.Add(Content.Load<Texture2D>("Misc/Chapter5Menu"));
            chapterTitles.Add(Content.Load<Texture2D>("Misc/Chapter6Menu"));
        }

        /// <summary>
        /// Fills the gem piece list and the three difficulty button images. Each list is cleared
        /// first, so repeat calls keep exactly six and three entries and the fixed indexes used by
        /// EasyButton and the others stay correct.
        /// </summary>
        public void LoadMisc4() {
            gemParts.Clear();
            gemParts.Add(Content.Load<Texture2D>("Misc/Gem/Gem-1"));
            gemParts.Add(Content.Load<Texture2D>("Misc/Gem/Gem-2"));
            gemParts.Add(Content.Load<Texture2D>("Misc/Gem/Gem-3"));
            gemParts.Add(Content.Load<Texture2D>("Misc/Gem/Gem-4"));
            gemParts.Add(Content.Load<Texture2D>("Misc/Gem/Gem-5"));
            gemParts.Add(Content.Load<Texture2D>("Misc/Gem/Gem-6"));

            // The order fixes the meaning: index 0 is Easy, 1 is Normal and 2 is Hard. EasyButton,
            // NormalButton, HardButton and DifficultyButtons(index) all rely on this order.
            difficultyButtons.Clear();
            difficultyButtons.Add(Content.Load<Texture2D>("Misc/Easy"));
            difficultyButtons.Add(Content.Load<Texture2D>("Misc/Normal"));
            difficultyButtons.Add(Content.Load<Texture2D>("Misc/Hard"));

        }

        public void LoadStoryImagesOne() {
        }

        /// <summary>
        /// Warms menuScreen with the same asset name the MenuScreen getter uses. A later MenuScreen
        /// read then finds the field set and skips the load.
        /// </summary>
        public void LoadStoryImagesTwo() {
            menuScreen = Content.Load<Texture2D>("Backgrounds/ScreenBackgrounds/aTitanTaleMenuNewFont");
        }
        
        /// <summary>
        /// Pre-loads the blue walk sheets into the same fields that SwordGuyWalk, ArrowGuyWalk and
        /// HorseGuyWalk read, using identical asset names, so those getters return at once
        /// afterwards. Skipping this only moves each load to the first getter read.
        /// </summary>
        public void LoadPlayerUnitsPartOne() {
            swordGuyWalk = Content.Load<Texture2D>("Units/Achiledos/SwordGuy/BlueSwordGuyWalk");

            arrowGuyWalk = Content.Load<Texture2D>("Units/Achiledos/ArrowGuy/BlueArrowGuyWalk");

            horseGuyWalk = Content.Load<Texture2D>("Units/Achiledos/HorseGuy/BlueHorseGuyWalk");
        }

        public void LoadPlayerUnitsPartTwo() {
        }

        public void LoadEnemyUnitsPartOne() {
        }

        public void LoadEnemyUnitsPartTwo() {
        }

        /// <summary>
        /// Warms the chapter one background fields. Each asset name matches the one its property
        /// would load, so a later property read skips the load; without this call the load happens
        /// on that first read instead.
        /// </summary>
        public void LoadChapterOne() {
            #region Spawner Backgrounds
            skyBlue = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Sky/BlueSky");

            grasslandsGroundGrassPath = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Ground/GrassPath");
            grasslandsFarGroundCoast = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Farground/Coast");

            townFarFarGroundArchWay = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Town/FarFarGround/ArchWay");
            townFarGroundStreet1 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Town/FarGround/Street1FarGround");
            townFarGroundStreet2 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Town/FarGround/Street2FarGround");

            // Fills grasslandsGroundDirtPath from PathDirtHills, the same asset
            // GrasslandsGroundDirtPathHills loads. It is not Grass/Ground/DirtPath, which
            // DirtGround01 uses.
            grasslandsGroundDirtPath =  Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Ground/PathDirtHills");
            grasslandsFarGrassHills = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Farground/GrassHills");
            #endregion
        }

        /// <summary>
        /// Warms the river, lake and underworld far-ground fields under the same names their
        /// properties load, so those reads cost nothing later.
        /// </summary>
        public void LoadChapterTwo() {
            #region Level 2 Spawner Backgrounds
            grasslandsFarRiver = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Farground/River");

            grasslandsFarLake = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Farground/Lake");

            underworldFarGround = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/UnderWorld/FarGround/underworldFarGround");
            #endregion
        }

        public void LoadChapterThree() {
        }

        public void LoadChapterFour() {
        }

        public void LoadChapterFive() {
        }

        /// <summary>
        /// Warms townGroundStreet3 under the Street3Ground name that TownGroundStreet3 uses, then
        /// empties unlockMenuImages. Nothing is added back, so the list holds zero entries when
        /// this returns.
        /// </summary>
        public void LoadUnlockingButtons() {
            townGroundStreet3 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Town/Ground/Street3Ground");

            
            unlockMenuImages.Clear();
        }

        public void LoadLevelButtons() {
        }

        public void LoadChapterSix() {
        }
        
        public void LoadStoryBackGround(ContentManager _Content){
        }

        /// <summary>
        /// Warms exitButton and rebuilds chapterButtons with three images. ChapterButton1 to
        /// ChapterButton3 index this list directly, so this must run before any of them is read.
        /// </summary>
        public void LoadGUIButtons() {
            #region Main Buttons
            
            exitButton = Content.Load<Texture2D>("MainMenuButtonImages/ExitButton");
            // Cleared first so the list holds exactly the three entries added below. After
            // repeated calls, index 0 still means Chapter1 and index 2 means Chapter3.
            chapterButtons.Clear();
            chapterButtons.Add(Content.Load<Texture2D>("ChapterButtonImages/Chapter1"));
            chapterButtons.Add(Content.Load<Texture2D>("ChapterButtonImages/Chapter2"));
            chapterButtons.Add(Content.Load<Texture2D>("ChapterButtonImages/Chapter3"));
            
            #endregion
        }

        /// <summary>
        /// Empties workerMenuImages, which WorkerMenuImages exposes as the live list. Nothing is
        /// added back here, so holders of that reference see zero entries.
        /// </summary>
        public void LoadVillageButtons() {
            #region Village Menu Buttons
            workerMenuImages.Clear();
            #endregion
        }
        #endregion

        public void LoadFonts() {

        }

        public void LoadScreenBackgrounds() {

        }

        #endregion
        /// <summary>
        /// Resolves a public property of TextureLibrary by its exact name through reflection and
        /// reads it from Instance, not from this object. Any exception is caught and answered with
        /// Misc/defaultTexture from backupContent: an unknown name (which makes propertyInfo null),
        /// a null name, a value that is not a Texture2D, or a getter that throws. For example,
        /// FindTexture("Cooldown") returns the gray texture, while FindTexture("GemParts") and
        /// FindTexture("GameFont") return the default, because neither a List nor a SpriteFont
        /// casts to Texture2D.
        /// </summary>
        public Texture2D FindTexture(string textureName) {
            try {
                Type type = typeof(TextureLibrary);
                // GetProperty(string) matches property names case-sensitively and ignores methods.
                // Indexed accessors such as ChapterInfo(int) or DifficultyButtons(int) cannot be
                // reached this way and end up at the default texture.
                System.Reflection.PropertyInfo propertyInfo = type.GetProperty(textureName);
                // GetValue runs the property getter, so a lazy texture is loaded and cached here
                // if it was not yet. A getter that throws, such as ChapterButton1 before
                // LoadGUIButtons, surfaces as an exception that the catch turns into the default
                // texture.
                return (Texture2D)propertyInfo.GetValue(Instance, null);
            } catch {
                // Loads through the static backupContent rather than the defaultTexture field; the
                // ContentManager returns its cached copy for the repeated name. If only Initialize
                // has run, backupContent is null, so this line throws from inside the catch and
                // the exception reaches the caller.
                return backupContent.Load<Texture2D>("Misc/defaultTexture");
            }
            
        }

        #region Getters

        //units

        public Texture2D DefaultTexture {
            // Normally already set by LoadContent. The null check covers a library set up with
            // Initialize only, in which case the texture is loaded through Content on this first
            // read.
            get {
                if (defaultTexture == null) {
                    defaultTexture = Content.Load<Texture2D>("Misc/defaultTexture");
                }
                return defaultTexture;
            }
        }

        #region Background Images
        /// <summary>
        /// First of the background lazy properties: a null field means the asset is not loaded yet.
        /// If Content.Load throws, for example for a missing asset, the field stays null and the
        /// next read tries again.
        /// </summary>
        public Texture2D GrassMountain01 {
            get {
                if (grassMountain01 == null) {
                    grassMountain01 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Mountains/GrassMountain1");
                }
                return grassMountain01;
            }
        }

        public Texture2D GrassMountain02 {
            get {
                if (grassMountain02 == null) {
                    grassMountain02 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Mountains/GrassMountain2");
                }
                return grassMountain02;
            }
        }

        public Texture2D GrassMountain03 {
            get {
                if (grassMountain03 == null) {
                    grassMountain03 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Mountains/GrassMountain3");
                }
                return grassMountain03;
            }
        }

        /// <summary>
        /// RockMountain01 and RockMountain02 read fields named rockMountains01 and rockMountains02,
        /// a plural the property names lack. Unload resets both fields.
        /// </summary>
        public Texture2D RockMountain01 {
            get {
                if (rockMountains01 == null) {
                    rockMountains01 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Rock/Mountains/RockMountain1");
                }
                return rockMountains01;
            }
        }

        public Texture2D RockMountain02 {
            get {
                if (rockMountains02 == null) {
                    rockMountains02 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Rock/Mountains/RockMountain2");
                }
                return rockMountains02;
            }
        }

        /// <summary>
        /// Loads the same GrassHills asset as MiddleGround and GrasslandsFarGrassHills.
        /// LoadChapterOne's warm-up fills grasslandsFarGrassHills, not this field, so the first
        /// read here still calls Load, which returns the manager's cached instance for that name.
        /// </summary>
        public Texture2D GrassFarground {
            get {
                if (grassFarground01 == null) {
                    grassFarground01 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Farground/GrassHills");
                }
                return grassFarground01;
            }
        }

        /// <summary>
        /// The property is spelled RockFarGraound, and FindTexture needs that exact spelling.
        /// Asking for "RockFarGround" matches no property and returns the default texture.
        /// </summary>
        public Texture2D RockFarGraound {
            get {
                if (rockFarground01 == null) {
                    rockFarground01 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Rock/Farground/FargroundRock");
                }
                return rockFarground01;
            }
        }

        public Texture2D GrassGround01 {
            get {
                if (grassGround01 == null) {
                    grassGround01 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Ground/GrassPath");
                }
                return grassGround01;
            }
        }

        /// <summary>
        /// Loads Grass/Ground/DirtPath, not the PathDirtHills asset that GrasslandsGroundDirtPath
        /// uses. The two dirt properties therefore return different images despite their names.
        /// </summary>
        public Texture2D DirtGround01 {
            get {
                if (dirtGround01 == null) {
                    dirtGround01 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Ground/DirtPath");
                }
                return dirtGround01;
            }
        }

        public Texture2D RockGround01 {
            get {
                if (rockGround01 == null) {
                    rockGround01 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Rock/Ground/RockGround1");
                }
                return rockGround01;
            }
        }

        public Texture2D FrontMountains {
            get {
                if (frontMountains == null) {
                    frontMountains = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Mountains/GrassMountain1");
                }
                return frontMountains;
            }
        }

        public Texture2D MidMountains {
            get {
                if (midMountains == null) {
                    midMountains = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Mountains/GrassMountain2");
                }
                return midMountains;
            }
        }

        public Texture2D BackMountains {
            get {
                if (backMountains == null) {
                    backMountains = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Mountains/GrassMountain3");
                }
                return backMountains;
            }
        }

        /// <summary>
        /// Same BlueSky asset as SkyBlue, which LoadChapterOne warms. This field is filled only on
        /// its own first read, and the manager's cache then hands it the same instance.
        /// </summary>
        public Texture2D Sky01 {
            get {
                if (sky01 == null) {
                    sky01 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Sky/BlueSky");
                }
                return sky01;
            }
        }

        public Texture2D Ground {
            get {
                if (ground == null) {
                    ground = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Ground/GrassPath");
                }
                return ground;
            }
        }

        public Texture2D MiddleGround {
            get {
                if (middleGround == null) {
                    middleGround = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Farground/GrassHills");
                }
                return middleGround;
            }
        }

        /// <summary>
        /// The property is spelled GUIBottemBar over the field guiBottem, while the asset is
        /// Misc/GuiBottomBar. The property spelling is the one FindTexture needs.
        /// </summary>
        public Texture2D GUIBottemBar {
            get {
                if (guiBottem == null) {
                    guiBottem = Content.Load<Texture2D>("Misc/GuiBottomBar");
                }
                return guiBottem;
            }
        }

        /// <summary>
        /// Loaded lazily from Misc/dataBar. Unload nulls dataBar with the menu fields, so the bar
        /// reloads on the first read after an unload.
        /// </summary>
        public Texture2D DataBar {
            get {
                if (dataBar == null) {
                    dataBar = Content.Load<Texture2D>("Misc/dataBar");
                }
                return dataBar;
            }
        }
        #endregion

        #region In Game GUI
        /// <summary>
        /// In-game unit buttons. The property names give the role (MeleeUnits, RangeUnits,
        /// HorseUnits, RockyUnits), while fields and assets use sword, arrow or archer, horse, and
        /// rocky or catapult. For example, RangeUnits loads ArcherButton into arrowButton.
        /// </summary>
        public Texture2D MeleeUnits {
            get {
                if (swordButton == null) {
                    swordButton = Content.Load<Texture2D>("UnitButtonImages/SwordButton");
                }
                return swordButton;
            }
        }

        /// <summary>
        /// Each unit button has a cooldown image in its own field, loaded from UnitButtonImages
        /// with a Cooldown suffix. The caller chooses which of the pair to draw.
        /// </summary>
        public Texture2D MeleeUnitsCooldown {
            get {
                if (swordButtonCooldown == null) {
                    swordButtonCooldown = Content.Load<Texture2D>("UnitButtonImages/SwordButtonCooldown");
                }
                return swordButtonCooldown;
            }
        }

        public Texture2D RangeUnits {
            get {
                if (arrowButton == null) {
                    arrowButton = Content.Load<Texture2D>("UnitButtonImages/ArcherButton");
                }
                return arrowButton;
            }
        }

        public Texture2D HorseUnits {
            get {
                if (horseButton == null) {
                    horseButton = Content.Load<Texture2D>("UnitButtonImages/HorseButton");
                }
                return horseButton;
            }
        }

        public Texture2D RockyUnits {
            get {
                if (rockyButton == null) {
                    rockyButton = Content.Load<Texture2D>("UnitButtonImages/CatapultButton");
                }
                return rockyButton;
            }
        }

        public Texture2D RangeUnitsCooldown {
            get {
                if (arrowButtonCooldown == null) {
                    arrowButtonCooldown = Content.Load<Texture2D>("UnitButtonImages/ArcherButtonCooldown");
                }
                return arrowButtonCooldown;
            }
        }

        public Texture2D HorseUnitsCooldown {
            get {
                if (horseButtonCooldown == null) {
                    horseButtonCooldown = Content.Load<Texture2D>("UnitButtonImages/HorseButtonCooldown");
                }
                return horseButtonCooldown;
            }
        }

        public Texture2D RockyUnitsCooldown {
            get {
                if (rockyButtonCooldown == null) {
                    rockyButtonCooldown = Content.Load<Texture2D>("UnitButtonImages/CatapultButtonCooldown");
                }
                return rockyButtonCooldown;
            }
        }

        /// <summary>
        /// Loads the ajaxButton asset into heroButton, a separate field from the ajaxButton field
        /// that HeroButton2 fills. The two properties cache the same asset in different slots, and
        /// Unload resets both.
        /// </summary>
        public Texture2D HeroUnits {
            get {
                if (heroButton == null) {
                    heroButton = Content.Load<Texture2D>("UnitButtonImages/ajaxButton");
                }
                return heroButton;
            }
        }

        /// <summary>
        /// Shares ajaxButtonCooldown with HeroButton2Cooldown. Both load AjaxButtonCooldown, so
        /// reading either one fills the slot for the other.
        /// </summary>
        public Texture2D HeroUnitsCooldown {
            get {
                if (ajaxButtonCooldown == null) {
                    ajaxButtonCooldown = Content.Load<Texture2D>("UnitButtonImages/AjaxButtonCooldown");
                }
                return ajaxButtonCooldown;
            }
        }

        /// <summary>
        /// HeroButton1 maps to the Achilles button and HeroButton2 to the Ajax button, as their
        /// fields and asset names show. Their cooldown images are HeroButton1Cooldown and
        /// HeroButton2Cooldown further down.
        /// </summary>
        public Texture2D HeroButton1 {
            get {
                if (achillesButton == null) {
                    achillesButton = Content.Load<Texture2D>("UnitButtonImages/AchillesButton");
                }
                return achillesButton;
            }
        }

        public Texture2D HeroButton2 {
            get {
                if (ajaxButton == null) {
                    ajaxButton = Content.Load<Texture2D>("UnitButtonImages/ajaxButton");
                }
                return ajaxButton;
            }
        }

        /// <summary>
        /// God power buttons load from Village/Buttons/GodPowerButtons. Their cooldown images are
        /// defined later, after the door wall property.
        /// </summary>
        public Texture2D RageButton {
            get {
                if (rageButton == null) {
                    rageButton = Content.Load<Texture2D>("Village/Buttons/GodPowerButtons/RageButton");
                }
                return rageButton;
            }
        }

        public Texture2D HealButton {
            get {
                if (healButton == null) {
                    healButton = Content.Load<Texture2D>("Village/Buttons/GodPowerButtons/HealButton");
                }
                return healButton;
            }
        }

        public Texture2D FrenzyButton {
            get {
                if (frenzyButton == null) {
                    frenzyButton = Content.Load<Texture2D>("Village/Buttons/GodPowerButtons/FrenzyButton");
                }
                return frenzyButton;
            }
        }

        public Texture2D StormButton {
            get {
                if (stormButton == null) {
                    stormButton = Content.Load<Texture2D>("Village/Buttons/GodPowerButtons/StormButton");
                }
                return stormButton;
            }
        }

        /// <summary>
        /// Rain, Cloud and Rage load from the GodPowers folder; Cloud uses the asset name
        /// cloudwide. Each has its own field, and Unload resets them with the other god power
        /// images.
        /// </summary>
        public Texture2D Rain {
            get {
                if (rain == null) {
                    rain = Content.Load<Texture2D>("GodPowers/rain");
                }
                return rain;
            }
        }

        public Texture2D Cloud {
            get {
                if (cloud == null) {
                    cloud = Content.Load<Texture2D>("GodPowers/cloudwide");
                }
                return cloud;
            }
        }


        public Texture2D Rage {
            get {
                if (rage == null) {
                    rage = Content.Load<Texture2D>("GodPowers/rage");
                }
                return rage;
            }
        }

        #endregion

        #region Menus

        /// <summary>
        /// May already be set by LoadStoryImagesTwo. Unload does not reset menuScreen, so once
        /// loaded it survives an unload and this check is skipped afterwards.
        /// </summary>
        public Texture2D MenuScreen {
            get {
                if (menuScreen == null) {
                    menuScreen = Content.Load<Texture2D>("Backgrounds/ScreenBackgrounds/aTitanTaleMenuNewFont");
                }
                return menuScreen;
            }
        }

        public Texture2D CreditsScreen {
            get {
                if (creditsScreen == null) {
                    creditsScreen = Content.Load<Texture2D>("Backgrounds/ScreenBackgrounds/creditScreens");
                }
                return creditsScreen;
            }
        }

        public Texture2D SettingsScreen {
            get {
                if (settingsScreen == null) {
                    settingsScreen = Content.Load<Texture2D>("Backgrounds/ScreenBackgrounds/settingsScreen");
                }
                return settingsScreen;
            }
        }

        /// <summary>
        /// Projectile textures. ArrowHole loads Projectiles/Hole, and the red and blue arrows come
        /// in whole and half versions, each with its own field.
        /// </summary>
        public Texture2D ArrowHole {
            get {
                if (arrowHole == null) {
                    arrowHole = Content.Load<Texture2D>("Projectiles/Hole");
                }
                return arrowHole;
            }
        }

        public Texture2D ArrowRedHalf {
            get {
                if (arrowRedHalf == null) {
                    arrowRedHalf = Content.Load<Texture2D>("Projectiles/ArrowRedHalf");
                }
                return arrowRedHalf;
            }
        }

        public Texture2D ArrowBlueHalf {
            get {
                if (arrowBlueHalf == null) {
                    arrowBlueHalf = Content.Load<Texture2D>("Projectiles/ArrowBlueHalf");
                }
                return arrowBlueHalf;
            }
        }

        public Texture2D ArrowBlue {
            get {
                if (arrowBlue == null) {
                    arrowBlue = Content.Load<Texture2D>("Projectiles/ArrowBlue");
                }
                return arrowBlue;
            }
        }

        public Texture2D ArrowRed {
            get {
                if (arrowRed == null) {
                    arrowRed = Content.Load<Texture2D>("Projectiles/ArrowRed");
                }
                return arrowRed;
            }
        }

        public Texture2D Rock1 {
            get {
                if (rock1 == null) {
                    rock1 = Content.Load<Texture2D>("Projectiles/rock");
                }
                return rock1;
            }
        }

        /// <summary>
        /// Tests and fills rock1, the same field Rock1 uses, with the same asset. Rock1 and Rock2
        /// therefore return the same reference, and a reset of rock1 affects both.
        /// </summary>
        public Texture2D Rock2 {
            get {
                if (rock1 == null) {
                    rock1 = Content.Load<Texture2D>("Projectiles/rock");
                }
                return rock1;
            }
        }

        /// <summary>
        /// Named Cooldown but backed by the gray field and the Misc/gray asset. Use this property
        /// name, not the field name, when looking it up through FindTexture.
        /// </summary>
        public Texture2D Cooldown {
            get {
                if (gray == null) {
                    gray = Content.Load<Texture2D>("Misc/gray");
                }
                return gray;
            }
        }

        public Texture2D Blank {
            get {
                if (blank == null) {
                    blank = Content.Load<Texture2D>("Misc/blank");
                }
                return blank;
            }
        }

        public Texture2D Black {
            get {
                if (black == null) {
                    black = Content.Load<Texture2D>("Misc/Black");
                }
                return black;
            }
        }

        /// <summary>
        /// Returns the prepareForBattle asset. Like the other lazy properties, it loads on its
        /// first read, so that read also pays the load cost.
        /// </summary>
        public Texture2D Loading {

            get {
                if (loading == null) {
                    loading = Content.Load<Texture2D>("Misc/prepareForBattle");
                }
                return loading;
            }

        }

        /// <summary>
        /// Door pieces: left means the blue door and right the red one, each with back and front
        /// layers, plus a shared gate. The dead versions of these layers follow in the second Units
        /// region.
        /// </summary>
        public Texture2D DoorLeftBack {

            get {
                if (doorLeftBack == null) {
                    doorLeftBack = Content.Load<Texture2D>("Units/Door/doorBlue_back");
                }
                return doorLeftBack;
            }

        }

        public Texture2D DoorLeftFront {

            get {
                if (doorLeftFront == null) {
                    doorLeftFront = Content.Load<Texture2D>("Units/Door/doorBlue_front");
                }
                return doorLeftFront;
            }

        }

        public Texture2D DoorRightBack {

            get {
                if (doorRightBack == null) {
                    doorRightBack = Content.Load<Texture2D>("Units/Door/doorRed_back");
                }
                return doorRightBack;
            }

        }

        public Texture2D DoorRightFront {

            get {
                if (doorRightFront == null) {
                    doorRightFront = Content.Load<Texture2D>("Units/Door/doorRed_front");
                }
                return doorRightFront;
            }

        }

        public Texture2D DoorGate {

            get {
                if (doorGate == null) {
                    doorGate = Content.Load<Texture2D>("Units/Door/doorgate");
                }
                return doorGate;
            }

        }

        /// <summary>
        /// Map overlay pieces: the bar, the location dot and the camera dot each load from Misc on
        /// their first read and have their own fields.
        /// </summary>
        public Texture2D MapBar {
            get {
                if (mapBar == null) {
                    mapBar = Content.Load<Texture2D>("Misc/MapBar");
                }

                return mapBar;
            }

        }

        public Texture2D MapLocationDot {
            get {
                if (mapLocationDot == null) {
                    mapLocationDot = Content.Load<Texture2D>("Misc/MapBarLocationDot");
                }

                return mapLocationDot;
            }

        }

        public Texture2D CameraDot {
            get {
                if (cameraDot == null) {
                    cameraDot = Content.Load<Texture2D>("Misc/MapCameraDot");
                }

                return cameraDot;
            }
        }

        /// <summary>
        /// MinerButton loads IncreaseIncomeButton. The asset name, not the property name,
        /// identifies the image that appears.
        /// </summary>
        public Texture2D MinerButton {
            get {
                if (minerButton == null) {
                    minerButton = Content.Load<Texture2D>("Village/Buttons/IncreaseIncomeButton");
                }

                return minerButton;
            }
        }

        public Texture2D PopulationButton {
            get {
                if (populationButton == null) {
                    populationButton = Content.Load<Texture2D>("Village/Buttons/PopulationButton");
                }

                return populationButton;
            }
        }

        public Texture2D CoinIcon {

            get {
                if (coinIcon == null) {
                    coinIcon = Content.Load<Texture2D>("Misc/CoinIcon");
                }

                return coinIcon;
            }
        }

        public Texture2D PopulationIcon {
            get {
                if (populationIcon == null) {
                    populationIcon = Content.Load<Texture2D>("Misc/PopulationIcon");
                }

                return populationIcon;
            }
        }

        public Texture2D WorshipIcon {
            get {
                if (worshipIcon == null) {
                    worshipIcon = Content.Load<Texture2D>("Misc/WorshipIcon");
                }

                return worshipIcon;
            }
        }
        /// <summary>
        /// The story background and its border load from Backgrounds/StoryBackgrounds. Both are
        /// reset by Unload and reload on their next read.
        /// </summary>
        public Texture2D StoryBackground {
            get {
                if (storyBackground == null) {
                    storyBackground = Content.Load<Texture2D>("Backgrounds/StoryBackgrounds/StoryBackground");                   
                }
                return storyBackground;
            }
        }

        public Texture2D StoryBorder {
            get {
                if (storyBackgroundBorder == null) {
                    storyBackgroundBorder = Content.Load<Texture2D>("Backgrounds/StoryBackgrounds/StoryBackgroundBorder");                   
                }
                return storyBackgroundBorder;
            }
        }

        public Texture2D UnderWorldPortal {
            get {
                if (underWorldPortal == null) {
                    underWorldPortal = Content.Load<Texture2D>("Backgrounds/MapBackgrounds/UnderWorldPortal");
                }
                return underWorldPortal;
            }
        }

        /// <summary>
        /// Backs the map field with MapIcons/RevisedMap. The per-chapter maps have their own
        /// properties further down.
        /// </summary>
        public Texture2D ChapterMap {
            get {
                if (map == null) {
                    map = Content.Load<Texture2D>("MapIcons/RevisedMap");
                }
                return map;
            }
        }

        /// <summary>
        /// No lazy load: reads chapterButtons directly, so LoadGUIButtons must have filled the list
        /// or this throws ArgumentOutOfRangeException. Unload does not clear the list, so the
        /// entries stay valid across unloads.
        /// </summary>
        public Texture2D ChapterButton1 {
            get { return chapterButtons[0]; }
        }

        public Texture2D ChapterButton2 {
            get { return chapterButtons[1]; }
        }

        public Texture2D ChapterButton3 {
            get { return chapterButtons[2]; }
        }

        /// <summary>
        /// Lock-and-chain overlay, loaded from ChapterButtonImages/LockandChain on first read and
        /// reset by Unload.
        /// </summary>
        public Texture2D Locked {
            get {
                if (locked == null) {
                    locked = Content.Load<Texture2D>("ChapterButtonImages/LockandChain");
                }

                return locked;
            }
        }

        /// <summary>
        /// Chooses the font size once, on the first read: ScreenSize.Y above 600 loads
        /// gameFontLarger, otherwise gameFont. For example, Y = 720 gives the larger font and Y =
        /// 600 the normal one, because the test is strictly greater than.
        /// </summary>
        public SpriteFont GameFont {
            get {
                if (gameFont == null) {
                    // ScreenSize comes in through the static import of TitanTale.TitanTale. A
                    // later change to it does not swap the cached font until Unload nulls
                    // gameFont.
                    if (ScreenSize.Y > 600) {
                        gameFont = Content.Load<SpriteFont>("Fonts/gameFontLarger");
                    } else {
                        gameFont = Content.Load<SpriteFont>("Fonts/gameFont");
                    }
                }
                return gameFont;
            }
        }

        /// <summary>
        /// Uses the same two font assets and the same threshold as GameFont, but caches in
        /// damageFont. The two can differ if ScreenSize.Y crosses 600 between their first reads.
        /// </summary>
        public SpriteFont DamageFont {
            get {
                if (damageFont == null) {
                    if (ScreenSize.Y > 600) {
                        damageFont = Content.Load<SpriteFont>("Fonts/gameFontLarger");
                    } else {
                        damageFont = Content.Load<SpriteFont>("Fonts/gameFont");
                    }
                }
                return damageFont;
            }

        }

        /// <summary>
        /// A third copy of the size rule, so ScriptFont also ends up with gameFont or
        /// gameFontLarger rather than a separate asset.
        /// </summary>
        public SpriteFont ScriptFont {
            get {
                if (scriptFont == null) {
                    if (ScreenSize.Y > 600) {
                        scriptFont = Content.Load<SpriteFont>("Fonts/gameFontLarger");
                    } else {
                        scriptFont = Content.Load<SpriteFont>("Fonts/gameFont");
                    }
                }
                return scriptFont;
            }
        }


        public Texture2D Lightning {
            get {
                if (lightning == null) {
                    lightning = Content.Load<Texture2D>("GodPowers/LightningBolt");
                }
                return lightning;
            }
        }

        /// <summary>
        /// Vortex, Berserk and Frenzy load status icons from the Effects folder; the asset behind
        /// Vortex is named StunIcon.
        /// </summary>
        public Texture2D Vortex {
            get {
                if (vortex == null) {
                    vortex = Content.Load<Texture2D>("Effects/StunIcon");
                }
                return vortex;
            }
        }

        public Texture2D Berserk {
            get {
                if (berserk == null) {
                    berserk = Content.Load<Texture2D>("Effects/BerserkIcon");
                }
                return berserk;
            }
        }

        public Texture2D Frenzy {
            get {
                if (frenzy == null) {
                    frenzy = Content.Load<Texture2D>("Effects/FrenzyIcon");
                }
                return frenzy;
            }
        }

        public Texture2D PlayButton {
            get {
                if (playButton == null) {
                    playButton = Content.Load<Texture2D>("MainMenuButtonImages/PlayButton");
                }
                return playButton;
            }
        }

        public Texture2D BackButton {
            get {
                if (backButton == null) {
                    backButton = Content.Load<Texture2D>("MainMenuButtonImages/Back");
                }
                return backButton;
            }
        }

        public Texture2D PauseButton {
            get {
                if (pause == null) {
                    pause = Content.Load<Texture2D>("Misc/pauseButton");
                }
                return pause;
            }
        }

        /// <summary>
        /// The pause menu image is the Tutorial/tutorialOverlay asset, cached in pauseMenu.
        /// </summary>
        public Texture2D PauseMenu {
            get {
                if (pauseMenu == null) {
                    pauseMenu = Content.Load<Texture2D>("Tutorial/tutorialOverlay");
                }
                return pauseMenu;
            }
        }

        public Texture2D Prompt {
            get {
                if (prompt == null) {
                    prompt = Content.Load<Texture2D>("SubMenus/Prompt");
                }
                return prompt;
            }
        }

        /// <summary>
        /// Clamps out-of-range indexes instead of throwing: with the sixteen entries from
        /// LoadMisc3, index 20 becomes 15 and index -3 becomes 0. Clamp works in float and the
        /// result is cast back to int, which is exact at these sizes. With an empty list, before
        /// LoadMisc3, no index is valid and the lookup throws.
        /// </summary>
        public Texture2D ChapterInfo(int index) {
            index = (int)MathHelper.Clamp(index, 0, chapterInfo.Count - 1);
            return chapterInfo[index];
        }

        /// <summary>
        /// Same clamping as ChapterInfo over the six chapter titles, so ChapterTitle(9) returns
        /// Chapter6Menu and ChapterTitle(-1) returns Chapter1Menu.
        /// </summary>
        public Texture2D ChapterTitle(int index) {
            index = (int)MathHelper.Clamp(index, 0, chapterTitles.Count - 1);
            return chapterTitles[index];
        }

        public Texture2D TutorialPrompt {
            get {
                if (tutorialPrompt == null) {
                    tutorialPrompt = Content.Load<Texture2D>("SubMenus/TutorialPrompt");
                }
                return tutorialPrompt;
            }
        }

        /// <summary>
        /// Gem-0 is the outline. The numbered pieces Gem-1 to Gem-6 are in GemParts and come from
        /// LoadMisc4 rather than a lazy load.
        /// </summary>
        public Texture2D GemOutline {
            get {
                if (gemOutline == null) {
                    gemOutline = Content.Load<Texture2D>("Misc/Gem/Gem-0");
                }
                return gemOutline;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy. Callers see LoadMisc4's later Clear and refill, and
        /// any change they make alters the list for every other reader.
        /// </summary>
        public List<Texture2D> GemParts {
            get {
                return gemParts;
            }
        }

        public Texture2D GemSmall {
            get {
                if (gemSmall == null) {
                    gemSmall = Content.Load<Texture2D>("Misc/Gem/Gem-small");
                }
                return gemSmall;
            }
        }

        public Texture2D ArcadeInfo {
            get {
                if (arcadeInfo == null) {
                    arcadeInfo = Content.Load<Texture2D>("Backgrounds/ScreenBackgrounds/ArcadeInfo");
                }
                return arcadeInfo;
            }
        }

        public Texture2D Star {
            get {
                if (star == null) {
                    star = Content.Load<Texture2D>("Misc/Star");
                }
                return star;
            }
        }

        /// <summary>
        /// EasyButton, NormalButton and HardButton index difficultyButtons without bounds handling,
        /// so LoadMisc4 must run before any of them is read.
        /// </summary>
        public Texture2D EasyButton {
            get {
                return difficultyButtons[0];
            }
        }

        public Texture2D NormalButton {
            get {
                return difficultyButtons[1];
            }
        }

        public Texture2D HardButton {
            get {
                return difficultyButtons[2];
            }
        }

        /// <summary>
        /// Unlike ChapterInfo, this does not clamp. Valid indexes are 0, 1 and 2, and
        /// DifficultyButtons(3) throws ArgumentOutOfRangeException.
        /// </summary>
        public Texture2D DifficultyButtons(int index) {
            return difficultyButtons[index];
        }
        #endregion
        /// <summary>
        /// Hands out the live tutorialScreens list reference rather than a copy.
        /// </summary>
        public List<Texture2D> TutorialScreens {
            get {
                return tutorialScreens;
            }
        }
        #region Village
        /// <summary>
        /// The village list properties hand out the live lists. LoadVillageButtons and
        /// LoadUnlockingButtons clear the worker and unlock lists in place, so holders of those
        /// references see them emptied.
        /// </summary>
        public List<Texture2D> WorkerMenuImages {
            get { return workerMenuImages; }
        }

        public List<Texture2D> UnlockMenuImages {
            get { return unlockMenuImages; }
        }

        public List<Texture2D> UpgradeMenuImages {
            get { return upgradeMenuImages; }
        }

        public List<Texture2D> PopulationMenuImages {
            get { return populationMenuImages; }
        }

        public List<Texture2D> WorshipMenuImages {
            get { return worshipMenuImages; }
        }


        /// <summary>
        /// SpeakersOn and SpeakersOff load Misc/SoundButton and Misc/SoundButtonOff. The music and
        /// sound effect toggles near the end of the class are separate images.
        /// </summary>
        public Texture2D SpeakersOn {
            get {
                if (speakersOn == null) {
                    speakersOn = Content.Load<Texture2D>("Misc/SoundButton");
                }
                return speakersOn;
            }
        }

        public Texture2D SpeakersOff {
            get {
                if (speakersOff == null) {
                    speakersOff = Content.Load<Texture2D>("Misc/SoundButtonOff");
                }
                return speakersOff;
            }
        }

        #endregion
        #endregion

        #region Units

        //swordGuy
        public Texture2D SwordGuyWalk {
            // Player unit sheets load from Units/Achiledos with Blue prefixes, and enemy sheets
            // load from Units/Enemy with Red prefixes. LoadPlayerUnitsPartOne may already have
            // filled this field.
            get {
                if (swordGuyWalk == null) {
                    swordGuyWalk = Content.Load<Texture2D>("Units/Achiledos/SwordGuy/BlueSwordGuyWalk");
                }
                return swordGuyWalk;
            }
        }

        public Texture2D SwordGuyAttack {
            get {
                if (swordGuyAttack == null) {
                    swordGuyAttack = Content.Load<Texture2D>("Units/Achiledos/SwordGuy/BlueSwordGuyAttack");
                }
                return swordGuyAttack;
            }
        }

        public Texture2D SwordGuyDeath {
            get {
                if (swordGuyDeath == null) {
                    swordGuyDeath = Content.Load<Texture2D>("Units/Achiledos/SwordGuy/BlueSwordGuyDeath");
                }
                return swordGuyDeath;
            }
        }        

        public Texture2D SwordGuyBlock {
            get {
                if (swordGuyBlock == null) {
                    swordGuyBlock = Content.Load<Texture2D>("Units/Achiledos/SwordGuy/BlueSwordGuyBlock");
                }
                return swordGuyBlock;
            }
        }

        //enemySwordGuy
        public Texture2D EnemySwordGuyWalk {
            get {
                if (enemySwordGuyWalk == null) {
                    enemySwordGuyWalk = Content.Load<Texture2D>("Units/Enemy/SwordGuy/RedSwordGuyWalk");
                }
                return enemySwordGuyWalk;
            }
        }

        public Texture2D EnemySwordGuyAttack {
            get {
                if (enemySwordGuyAttack == null) {
                    enemySwordGuyAttack = Content.Load<Texture2D>("Units/Enemy/SwordGuy/RedSwordGuyAttack");
                }
                return enemySwordGuyAttack;
            }
        }

        public Texture2D EnemySwordGuyDeath {
            get {
                if (enemySwordGuyDeath == null) {
                    enemySwordGuyDeath = Content.Load<Texture2D>("Units/Enemy/SwordGuy/RedSwordGuyDeath");
                }
                return enemySwordGuyDeath;
            }
        }

        public Texture2D EnemySwordGuyBlock {
            get {
                if (enemySwordGuyBlock == null) {
                    enemySwordGuyBlock = Content.Load<Texture2D>("Units/Enemy/SwordGuy/RedSwordGuyBlock");
                }
                return enemySwordGuyBlock;
            }
        }

        //arrowGuy
        public Texture2D ArrowGuyWalk {
            get {
                if (arrowGuyWalk == null) {
                    arrowGuyWalk = Content.Load<Texture2D>("Units/Achiledos/ArrowGuy/BlueArrowGuyWalk");
                }
                return arrowGuyWalk;
            }
        }

        /// <summary>
        /// Loads BlueArrowGuy3Attack, the same name ArrowGuy2Attack and ArrowGuy3Attack use, so all
        /// three attack properties return the same image.
        /// </summary>
        public Texture2D ArrowGuy1Attack {
            get {
                if (arrowGuy1Attack == null) {
                    arrowGuy1Attack = Content.Load<Texture2D>("Units/Achiledos/ArrowGuy/BlueArrowGuy3Attack");
                }
                return arrowGuy1Attack;
            }
        }

        public Texture2D ArrowGuy2Attack {
            get {
                if (arrowGuy2Attack == null) {
                    arrowGuy2Attack = Content.Load<Texture2D>("Units/Achiledos/ArrowGuy/BlueArrowGuy3Attack");
                }
                return arrowGuy2Attack;
            }
        }

        public Texture2D ArrowGuy3Attack {
            get {
                if (arrowGuy3Attack == null) {
                    arrowGuy3Attack = Content.Load<Texture2D>("Units/Achiledos/ArrowGuy/BlueArrowGuy3Attack");
                }
                return arrowGuy3Attack;
            }
        }

        /// <summary>
        /// The archer death sheets use lower-case names, bluearcherdeath and redarcherdeath, unlike
        /// the Walk and Attack naming of the other sheets.
        /// </summary>
        public Texture2D ArrowGuyDeath {
            get {
                if (arrowGuyDeath == null) {
                    arrowGuyDeath = Content.Load<Texture2D>("Units/Achiledos/ArrowGuy/bluearcherdeath");
                }
                return arrowGuyDeath;
            }
        }

        //enemyArrowGuy
        public Texture2D EnemyArrowGuyWalk {
            get {
                if (enemyArrowGuyWalk == null) {
                    enemyArrowGuyWalk = Content.Load<Texture2D>("Units/Enemy/ArrowGuy/RedArrowGuyWalk");
                }
                return enemyArrowGuyWalk;
            }
        }

        /// <summary>
        /// All three enemy archer attack properties load RedArrowGuyAttack into their own fields,
        /// so they return the same image.
        /// </summary>
        public Texture2D EnemyArrowGuy1Attack {
            get {
                if (enemyArrowGuy1Attack == null) {
                    enemyArrowGuy1Attack = Content.Load<Texture2D>("Units/Enemy/ArrowGuy/RedArrowGuyAttack");
                }
                return enemyArrowGuy1Attack;
            }
        }

        public Texture2D EnemyArrowGuy2Attack {
            get {
                if (enemyArrowGuy2Attack == null) {
                    enemyArrowGuy2Attack = Content.Load<Texture2D>("Units/Enemy/ArrowGuy/RedArrowGuyAttack");
                }
                return enemyArrowGuy2Attack;
            }
        }
        

        public Texture2D EnemyArrowGuy3Attack {
            get {
                if (enemyArrowGuy3Attack == null) {
                    enemyArrowGuy3Attack = Content.Load<Texture2D>("Units/Enemy/ArrowGuy/RedArrowGuyAttack");
                }
                return enemyArrowGuy3Attack;
            }
        }

        public Texture2D EnemyArrowGuyDeath {
            get {
                if (enemyArrowGuyDeath == null) {
                    enemyArrowGuyDeath = Content.Load<Texture2D>("Units/Enemy/ArrowGuy/redarcherdeath");
                }
                return enemyArrowGuyDeath;
            }
        }

        //horseGuy
        public Texture2D HorseGuyWalk {
            get {
                if (horseGuyWalk == null) {
                    horseGuyWalk = Content.Load<Texture2D>("Units/Achiledos/HorseGuy/BlueHorseGuyWalk");
                }
                return horseGuyWalk;
            }
        }

        public Texture2D HorseGuyAttack {
            get {
                if (horseGuyAttack == null) {
                    horseGuyAttack = Content.Load<Texture2D>("Units/Achiledos/HorseGuy/BlueHorseGuyAttack");
                }
                return horseGuyAttack;
            }
        }

        public Texture2D HorseGuyDeath {
            get {
                if (horseGuyDeath == null) {
                    horseGuyDeath = Content.Load<Texture2D>("Units/Achiledos/HorseGuy/BlueHorseGuyDeath");
                }
                return horseGuyDeath;
            }
        }

        //enemyHorseGuy
        public Texture2D EnemyHorseGuyWalk {
            get {
                if (enemyHorseGuyWalk == null) {
                    enemyHorseGuyWalk = Content.Load<Texture2D>("Units/Enemy/HorseGuy/RedHorseGuyWalk");
                }
                return enemyHorseGuyWalk;
            }
        }

        public Texture2D EnemyHorseGuyAttack {
            get {
                if (enemyHorseGuyAttack == null) {
                    enemyHorseGuyAttack = Content.Load<Texture2D>("Units/Enemy/HorseGuy/RedHorseGuyAttack");
                }
                return enemyHorseGuyAttack;
            }
        }

        public Texture2D EnemyHorseGuyDeath {
            get {
                if (enemyHorseGuyDeath == null) {
                    enemyHorseGuyDeath = Content.Load<Texture2D>("Units/Enemy/HorseGuy/RedHorseGuyDeath");
                }
                return enemyHorseGuyDeath;
            }
        }

        //catapult
        public Texture2D CatapultWalk {
            // The catapult has four states (walk, fire, reload and death), each with matching Blue
            // and Red assets and its own field per side.
            get {
                if (catapultWalk == null) {
                    catapultWalk = Content.Load<Texture2D>("Units/Achiledos/Catapult/BlueCatapultWalk");
                }
                return catapultWalk;
            }
        }

        public Texture2D CatapultFire {
            get {
                if (catapultFire == null) {
                    catapultFire = Content.Load<Texture2D>("Units/Achiledos/Catapult/BlueCatapultFire");
                }
                return catapultFire;
            }
        }

        public Texture2D CatapultReload {
            get {
                if (catapultReload == null) {
                    catapultReload = Content.Load<Texture2D>("Units/Achiledos/Catapult/BlueCatapultReload");
                }
                return catapultReload;
            }
        }

        public Texture2D CatapultDeath {
            get {
                if (catapultDeath == null) {
                    catapultDeath = Content.Load<Texture2D>("Units/Achiledos/Catapult/BlueCatapultDeath");
                }
                return catapultDeath;
            }
        }

        //enemyCatapult
        public Texture2D EnemyCatapultWalk {
            get {
                if (enemyCatapultWalk == null) {
                    enemyCatapultWalk = Content.Load<Texture2D>("Units/Enemy/Catapult/RedCatapultWalk");
                }
                return enemyCatapultWalk;
            }
        }

        public Texture2D EnemyCatapultFire {
            get {
                if (enemyCatapultFire == null) {
                    enemyCatapultFire = Content.Load<Texture2D>("Units/Enemy/Catapult/RedCatapultFire");
                }
                return enemyCatapultFire;
            }
        }

        public Texture2D EnemyCatapultReload {
            get {
                if (enemyCatapultReload == null) {
                    enemyCatapultReload = Content.Load<Texture2D>("Units/Enemy/Catapult/RedCatapultReload");
                }
                return enemyCatapultReload;
            }
        }

        public Texture2D EnemyCatapultDeath {
            get {
                if (enemyCatapultDeath == null) {
                    enemyCatapultDeath = Content.Load<Texture2D>("Units/Enemy/Catapult/RedCatapultDeath");
                }
                return enemyCatapultDeath;
            }
        }

        //cerberus
        public Texture2D CerberusWalk {
            // Cerberus sits under Units/Enemy with two attack sheets, and its death asset is named
            // cerberusdie.
            get {
                if (cerberusWalk == null) {
                    cerberusWalk = Content.Load<Texture2D>("Units/Enemy/Cerberus/cerberusWalk");
                }
                return cerberusWalk;
            }
        }

        public Texture2D CerberusAttack {
            get {
                if (cerberusAttack == null) {
                    cerberusAttack = Content.Load<Texture2D>("Units/Enemy/Cerberus/cerberusAttack");
                }
                return cerberusAttack;
            }
        }

        public Texture2D CerberusAttack2 {
            get {
                if (cerberusAttack2 == null) {
                    cerberusAttack2 = Content.Load<Texture2D>("Units/Enemy/Cerberus/cerberusAttack2");
                }
                return cerberusAttack2;
            }
        }

        public Texture2D CerberusDeath {
            get {
                if (cerberusDeath == null) {
                    cerberusDeath = Content.Load<Texture2D>("Units/Enemy/Cerberus/cerberusdie");
                }
                return cerberusDeath;
            }
        }

        //medusa
        public Texture2D MedusaWalk {
            get {
                if (medusaWalk == null) {
                    medusaWalk = Content.Load<Texture2D>("Units/Enemy/Medusa/MedusaWalk");
                }
                return medusaWalk;
            }
        }

        public Texture2D MedusaAttack {
            get {
                if (medusaAttack == null) {
                    medusaAttack = Content.Load<Texture2D>("Units/Enemy/Medusa/MedusaAttack");
                }
                return medusaAttack;
            }
        }

        public Texture2D MedusaDeath {
            get {
                if (medusaDeath == null) {
                    medusaDeath = Content.Load<Texture2D>("Units/Enemy/Medusa/MedusaDeath");
                }
                return medusaDeath;
            }
        }

        public Texture2D MedusaHiss {
            get {
                if (medusaHiss == null) {
                    medusaHiss = Content.Load<Texture2D>("Units/Enemy/Medusa/MedusaHiss");
                }
                return medusaHiss;
            }
        }

        //cyclops
        public Texture2D CyclopsWalk {
            get {
                if (cyclopsWalk == null) {
                    cyclopsWalk = Content.Load<Texture2D>("Units/Enemy/Cyclops/CyclopsWalk");
                }
                return cyclopsWalk;
            }
        }

        public Texture2D CyclopsIdle {
            get {
                if (cyclopsIdle == null) {
                    cyclopsIdle = Content.Load<Texture2D>("Units/Enemy/Cyclops/CyclopsIdle");
                }
                return cyclopsIdle;
            }
        }

        public Texture2D CyclopsAttack {
            get {
                if (cyclopsAttack == null) {
                    cyclopsAttack = Content.Load<Texture2D>("Units/Enemy/Cyclops/CyclopsAttack");
                }
                return cyclopsAttack;
            }
        }

        public Texture2D CyclopsDeath {
            get {
                if (cyclopsDeath == null) {
                    cyclopsDeath = Content.Load<Texture2D>("Units/Enemy/Cyclops/CyclopsDeath");
                }
                return cyclopsDeath;
            }
        }

        //ajax
        public Texture2D AjaxWalk {
            // Ajax sheets load from Units/Achiledos/Ajax. AjaxDeath is defined separately, just
            // before the Backgrounds region.
            get {
                if (ajaxWalk == null) {
                    ajaxWalk = Content.Load<Texture2D>("Units/Achiledos/Ajax/AjaxWalk");
                }
                return ajaxWalk;
            }
        }

        public Texture2D AjaxAttack1 {
            get {
                if (ajaxAttack1 == null) {
                    ajaxAttack1 = Content.Load<Texture2D>("Units/Achiledos/Ajax/AjaxAttack1");
                }
                return ajaxAttack1;
            }
        }

        public Texture2D AjaxAttack2 {
            get {
                if (ajaxAttack2 == null) {
                    ajaxAttack2 = Content.Load<Texture2D>("Units/Achiledos/Ajax/AjaxAttack2");
                }
                return ajaxAttack2;
            }
        }

        //Alcyoneus
        public Texture2D AlcyoneusWalk {
            // Boss sheets load from Units/Bosses, with each boss in its own folder and each state
            // in its own field.
            get {
                if (alcyoneusWalk == null) {
                    alcyoneusWalk = Content.Load<Texture2D>("Units/Bosses/Alcyoneus/alcyoneusWalk");
                }
                return alcyoneusWalk;
            }
        }

        public Texture2D AlcyoneusDeath {
            get {
                if (alcyoneusDeath == null) {
                    alcyoneusDeath = Content.Load<Texture2D>("Units/Bosses/Alcyoneus/alcyoneusDeath");
                }
                return alcyoneusDeath;
            }
        }

        public Texture2D AlcyoneusIdle {
            get {
                if (alcyoneusIdle == null) {
                    alcyoneusIdle = Content.Load<Texture2D>("Units/Bosses/Alcyoneus/alcyoneusIdle");
                }
                return alcyoneusIdle;
            }
        }

        public Texture2D AlcyoneusAttack {
            get {
                if (alcyoneusAttack == null) {
                    alcyoneusAttack = Content.Load<Texture2D>("Units/Bosses/Alcyoneus/alcyoneusAttack");
                }
                return alcyoneusAttack;
            }
        }

        /// <summary>
        /// Loads alcyoneusWalk into alcyoneusReact, so AlcyoneusReact returns the walk sheet under
        /// its own cache slot.
        /// </summary>
        public Texture2D AlcyoneusReact {
            get {
                if (alcyoneusReact == null) {
                    alcyoneusReact = Content.Load<Texture2D>("Units/Bosses/Alcyoneus/alcyoneusWalk");
                }
                return alcyoneusReact;
            }
        }

        //crius
        public Texture2D CriusWalk {
            get {
                if (criusWalk == null) {
                    criusWalk = Content.Load<Texture2D>("Units/Bosses/Crius/criusWalk");
                }
                return criusWalk;
            }
        }

        public Texture2D CriusAttack {
            get {
                if (criusAttack == null) {
                    criusAttack = Content.Load<Texture2D>("Units/Bosses/Crius/criusAttack");
                }
                return criusAttack;
            }
        }

        public Texture2D CriusDeath {
            get {
                if (criusDeath == null) {
                    criusDeath = Content.Load<Texture2D>("Units/Bosses/Crius/criusDeath");
                }
                return criusDeath;
            }
        }

        public Texture2D CriusIdle {
            get {
                if (criusIdle == null) {
                    criusIdle = Content.Load<Texture2D>("Units/Bosses/Crius/criusIdle");
                }
                return criusIdle;
            }
        }

        public Texture2D CriusReact {
            get {
                if (criusReact == null) {
                    criusReact = Content.Load<Texture2D>("Units/Bosses/Crius/criusReact");
                }
                return criusReact;
            }
        }

        //Eurymedon
        public Texture2D EurymedonWalk {
            get {
                if (eurymedonWalk == null) {
                    eurymedonWalk = Content.Load<Texture2D>("Units/Bosses/Eurymedon/eurymedonWalk");
                }
                return eurymedonWalk;
            }
        }

        public Texture2D EurymedonAttack {
            get {
                if (eurymedonAttack == null) {
                    eurymedonAttack = Content.Load<Texture2D>("Units/Bosses/Eurymedon/eurymedonAttack");
                }
                return eurymedonAttack;
            }
        }

        public Texture2D EurymedonDeath {
            get {
                if (eurymedonDeath == null) {
                    eurymedonDeath = Content.Load<Texture2D>("Units/Bosses/Eurymedon/eurymedonDeath");
                }
                return eurymedonDeath;
            }
        }

        public Texture2D EurymedonIdle {
            get {
                if (eurymedonIdle == null) {
                    eurymedonIdle = Content.Load<Texture2D>("Units/Bosses/Eurymedon/eurymedonIdle");
                }
                return eurymedonIdle;
            }
        }

        public Texture2D EurymedonReact {
            get {
                if (eurymedonReact == null) {
                    eurymedonReact = Content.Load<Texture2D>("Units/Bosses/Eurymedon/eurymedonReact");
                }
                return eurymedonReact;
            }
        }

        //Hades
        public Texture2D HadesIdle {
            // Hades has idle, summon and death sheets in this class, each loaded from
            // Units/Bosses/Hades.
            get {
                if (hadesIdle == null) {
                    hadesIdle = Content.Load<Texture2D>("Units/Bosses/Hades/HadesIdle");
                }
                return hadesIdle;
            }
        }

        public Texture2D HadesSummon {
            get {
                if (hadesSummon == null) {
                    hadesSummon = Content.Load<Texture2D>("Units/Bosses/Hades/HadesSummon");
                }
                return hadesSummon;
            }
        }

        public Texture2D HadesDeath {
            get {
                if (hadesDeath == null) {
                    hadesDeath = Content.Load<Texture2D>("Units/Bosses/Hades/HadesDeath");
                }
                return hadesDeath;
            }
        }

        //Hundred Handed Beast
        public Texture2D HundredHandedBeastWalk {
            // The Hundred Handed Beast assets are named HandedBeast followed by the state, without
            // the Hundred prefix.
            get {
                if (hundredHandedBeastWalk == null) {
                    hundredHandedBeastWalk = Content.Load<Texture2D>("Units/Bosses/HundredHandedBeast/HandedBeastWalk");
                }
                return hundredHandedBeastWalk;
            }
        }

        public Texture2D HundredHandedBeastIdle {
            get {
                if (hundredHandedBeastIdle == null) {
                    hundredHandedBeastIdle = Content.Load<Texture2D>("Units/Bosses/HundredHandedBeast/HandedBeastIdle");
                }
                return hundredHandedBeastIdle;
            }
        }

        public Texture2D HundredHandedBeastAttack {
            get {
                if (hundredHandedBeastAttack == null) {
                    hundredHandedBeastAttack = Content.Load<Texture2D>("Units/Bosses/HundredHandedBeast/HandedBeastAttack");
                }
                return hundredHandedBeastAttack;
            }
        }

        public Texture2D HundredHandedBeastDeath {
            get {
                if (hundredHandedBeastDeath == null) {
                    hundredHandedBeastDeath = Content.Load<Texture2D>("Units/Bosses/HundredHandedBeast/HandedBeastDeath");
                }
                return hundredHandedBeastDeath;
            }
        }

        //Kronos
        public Texture2D KronosWalk {
            get {
                if (kronosWalk == null) {
                    kronosWalk = Content.Load<Texture2D>("Units/Bosses/Kronos/kronosWalk");
                }
                return kronosWalk;
            }
        }

        public Texture2D KronosAttack {
            get {
                if (kronosAttack == null) {
                    kronosAttack = Content.Load<Texture2D>("Units/Bosses/Kronos/kronosAttack");
                }
                return kronosAttack;
            }
        }

        public Texture2D KronosDeath {
            get {
                if (kronosDeath == null) {
                    kronosDeath = Content.Load<Texture2D>("Units/Bosses/Kronos/kronosDeath");
                }
                return kronosDeath;
            }
        }

        public Texture2D KronosIdle {
            get {
                if (kronosIdle == null) {
                    kronosIdle = Content.Load<Texture2D>("Units/Bosses/Kronos/kronosIdle");
                }
                return kronosIdle;
            }
        }

        public Texture2D KronosReact {
            get {
                if (kronosReact == null) {
                    kronosReact = Content.Load<Texture2D>("Units/Bosses/Kronos/kronosReact");
                }
                return kronosReact;
            }
        }

        /// <summary>
        /// Story images load from Story/Prologue, Story/ChapterEnd1 to ChapterEnd6 and
        /// Story/Epilogue. Each is a title, quote or story piece with its own field.
        /// </summary>
        public Texture2D PrologueStory {
            get {
                if (prologueStory == null) {
                    prologueStory = Content.Load<Texture2D>("Story/Prologue/story");
                }
                return prologueStory;
            }
        }

        public Texture2D PrologueQuote {
            get {
                if (prologueQuote == null) {
                    prologueQuote = Content.Load<Texture2D>("Story/Prologue/titanQuote");
                }
                return prologueQuote;
            }
        }

        public Texture2D Chapter1Title {
            get {
                if (chapter1Title == null) {
                    chapter1Title = Content.Load<Texture2D>("Story/ChapterEnd1/title");
                }
                return chapter1Title;
            }
        }

        public Texture2D Chapter1TitanQuote {
            get {
                if (chapter1TitanQuote == null) {
                    chapter1TitanQuote = Content.Load<Texture2D>("Story/ChapterEnd1/titanQuote");
                }
                return chapter1TitanQuote;
            }
        }

        public Texture2D Chapter1Story {
            get {
                if (chapter1Story == null) {
                    chapter1Story = Content.Load<Texture2D>("Story/ChapterEnd1/story");
                }
                return chapter1Story;
            }
        }

        public Texture2D Chapter2Title {
            get {
                if (chapter2Title == null) {
                    chapter2Title = Content.Load<Texture2D>("Story/ChapterEnd2/title");
                }
                return chapter2Title;
            }
        }

        public Texture2D Chapter2TitanQuote {
            get {
                if (chapter2TitanQuote == null) {
                    chapter2TitanQuote = Content.Load<Texture2D>("Story/ChapterEnd2/titanQuote");
                }
                return chapter2TitanQuote;
            }
        }

        public Texture2D Chapter2Story {
            get {
                if (chapter2Story == null) {
                    chapter2Story = Content.Load<Texture2D>("Story/ChapterEnd2/story");
                }
                return chapter2Story;
            }
        }

        public Texture2D Chapter3Title {
            get {
                if (chapter3Title == null) {
                    chapter3Title = Content.Load<Texture2D>("Story/ChapterEnd3/title");
                }
                return chapter3Title;
            }
        }

        public Texture2D Chapter3TitanQuote {
            get {
                if (chapter3TitanQuote == null) {
                    chapter3TitanQuote = Content.Load<Texture2D>("Story/ChapterEnd3/titanQuote");
                }
                return chapter3TitanQuote;
            }
        }

        public Texture2D Chapter3Story {
            get {
                if (chapter3Story == null) {
                    chapter3Story = Content.Load<Texture2D>("Story/ChapterEnd3/story");
                }
                return chapter3Story;
            }
        }

        public Texture2D Chapter4Title {
            get {
                if (chapter4Title == null) {
                    chapter4Title = Content.Load<Texture2D>("Story/ChapterEnd4/title");
                }
                return chapter4Title;
            }
        }

        public Texture2D Chapter4TitanQuote {
            get {
                if (chapter4TitanQuote == null) {
                    chapter4TitanQuote = Content.Load<Texture2D>("Story/ChapterEnd4/titanQuote");
                }
                return chapter4TitanQuote;
            }
        }

        public Texture2D Chapter4Story {
            get {
                if (chapter4Story == null) {
                    chapter4Story = Content.Load<Texture2D>("Story/ChapterEnd4/story");
                }
                return chapter4Story;
            }
        }

        public Texture2D Chapter5Title {
            get {
                if (chapter5Title == null) {
                    chapter5Title = Content.Load<Texture2D>("Story/ChapterEnd5/title");
                }
                return chapter5Title;
            }
        }

        public Texture2D Chapter5TitanQuote {
            get {
                if (chapter5TitanQuote == null) {
                    chapter5TitanQuote = Content.Load<Texture2D>("Story/ChapterEnd5/titanQuote");
                }
                return chapter5TitanQuote;
            }
        }

        /// <summary>
        /// Chapter five has an extra image, hadesDeadMen, besides its title, quote and story.
        /// </summary>
        public Texture2D Chapter5HadesDead {
            get {
                if (chapter5HadesDead == null) {
                    chapter5HadesDead = Content.Load<Texture2D>("Story/ChapterEnd5/hadesDeadMen");
                }
                return chapter5HadesDead;
            }
        }

        /// <summary>
        /// Loads storyLong rather than story, unlike the other chapter stories.
        /// </summary>
        public Texture2D Chapter5Story {
            get {
                if (chapter5Story == null) {
                    chapter5Story = Content.Load<Texture2D>("Story/ChapterEnd5/storyLong");
                }
                return chapter5Story;
            }
        }

        public Texture2D Chapter6Title {
            get {
                if (chapter6Title == null) {
                    chapter6Title = Content.Load<Texture2D>("Story/ChapterEnd6/title");
                }
                return chapter6Title;
            }
        }
        public Texture2D Chapter6Story {
            get {
                if (chapter6Story == null) {
                    chapter6Story = Content.Load<Texture2D>("Story/ChapterEnd6/story");
                }
                return chapter6Story;
            }
        }

        public Texture2D EpilogueStory {
            get {
                if (epilogueStory == null) {
                    epilogueStory = Content.Load<Texture2D>("Story/Epilogue/story");
                }
                return epilogueStory;
            }
        }
        public Texture2D EpilogueTheEnd {
            get {
                if (epilogueTheEnd == null) {
                    epilogueTheEnd = Content.Load<Texture2D>("Story/Epilogue/theEnd");
                }
                return epilogueTheEnd;
            }
        }

        public Texture2D EpilogueHadesTrapped {
            get {
                if (epilogueHadesTrapped == null) {
                    epilogueHadesTrapped = Content.Load<Texture2D>("Story/Epilogue/hadesTrapped");
                }
                return epilogueHadesTrapped;
            }
        }

        public Texture2D StoryBackSkip {
            get {
                if (storyBackSkip == null) {
                    storyBackSkip = Content.Load<Texture2D>("Story/backskip");
                }
                return storyBackSkip;
            }
        }

        public Texture2D StoryPlay {
            get {
                if (storyPlay == null) {
                    storyPlay = Content.Load<Texture2D>("Story/Play");
                }
                return storyPlay;
            }
        }

        public Texture2D StoryBackToMain {
            get {
                if (storyBackToMain == null) {
                    storyBackToMain = Content.Load<Texture2D>("Story/backToMenu");
                }
                return storyBackToMain;
            }
        }

        /// <summary>
        /// HealthBar loads Misc/healthGreen. DeadHealthBar below is a separate image,
        /// Misc/deadHealthBar.
        /// </summary>
        public Texture2D HealthBar {
            get {
                if (healthBar == null) {
                    healthBar = Content.Load<Texture2D>("Misc/healthGreen");
                }
                return healthBar;
            }
        }

        public Texture2D DeadHealthBar {
            get {
                if (deadHealthBar == null) {
                    deadHealthBar = Content.Load<Texture2D>("Misc/deadHealthBar");
                }
                return deadHealthBar;
            }
        }

        /// <summary>
        /// Per-chapter map images MapIcons/Chapter1Map to Chapter6Map. Chapter7Map is reached
        /// through EndGameMapIcon instead.
        /// </summary>
        public Texture2D Chapter1Map {
            get {
                if (chapter1Map == null) {
                    chapter1Map = Content.Load<Texture2D>("MapIcons/Chapter1Map");
                }
                return chapter1Map;
            }
        }

        public Texture2D Chapter2Map {
            get {
                if (chapter2Map == null) {
                    chapter2Map = Content.Load<Texture2D>("MapIcons/Chapter2Map");
                }
                return chapter2Map;
            }
        }

        public Texture2D Chapter3Map {
            get {
                if (chapter3Map == null) {
                    chapter3Map = Content.Load<Texture2D>("MapIcons/Chapter3Map");
                }
                return chapter3Map;
            }
        }

        public Texture2D Chapter4Map {
            get {
                if (chapter4Map == null) {
                    chapter4Map = Content.Load<Texture2D>("MapIcons/Chapter4Map");
                }
                return chapter4Map;
            }
        }

        public Texture2D Chapter5Map {
            get {
                if (chapter5Map == null) {
                    chapter5Map = Content.Load<Texture2D>("MapIcons/Chapter5Map");
                }
                return chapter5Map;
            }
        }

        public Texture2D Chapter6Map {
            get {
                if (chapter6Map == null) {
                    chapter6Map = Content.Load<Texture2D>("MapIcons/Chapter6Map");
                }
                return chapter6Map;
            }
        }
        
        /// <summary>
        /// Loads Units/Door/VillageWall into doorWall; Unload resets it with the misc fields.
        /// </summary>
        public Texture2D DoorWall {
            get {
                if (doorWall == null) {
                    doorWall = Content.Load<Texture2D>("Units/Door/VillageWall");
                }
                return doorWall;
            }
        }

        /// <summary>
        /// The Achilles cooldown image has its own field and pairs with HeroButton1.
        /// </summary>
        public Texture2D HeroButton1Cooldown {
            get {
                if (achillesButtonCooldown == null) {
                    achillesButtonCooldown = Content.Load<Texture2D>("UnitButtonImages/AchillesButtonCooldown");
                }
                return achillesButtonCooldown;
            }
        }

        /// <summary>
        /// Reads and fills ajaxButtonCooldown, the same field HeroUnitsCooldown uses. Whichever
        /// property is read first does the load, and Unload resets the slot for both.
        /// </summary>
        public Texture2D HeroButton2Cooldown {
            get {
                if (ajaxButtonCooldown == null) {
                    ajaxButtonCooldown = Content.Load<Texture2D>("UnitButtonImages/AjaxButtonCooldown");
                }
                return ajaxButtonCooldown;
            }
        }

        public Texture2D RageButtonCooldown {
            get {
                if (rageButtonCooldown == null) {
                    rageButtonCooldown = Content.Load<Texture2D>("Village/Buttons/GodPowerButtons/RageButtonCooldown");
                }
                return rageButtonCooldown;
            }
        }

        public Texture2D HealButtonCooldown {
            get {
                if (healButtonCooldown == null) {
                    healButtonCooldown = Content.Load<Texture2D>("Village/Buttons/GodPowerButtons/HealButtonCooldown");
                }
                return healButtonCooldown;
            }
        }

        /// <summary>
        /// Cooldown asset names vary in form: FrenzyButtonCoolDown here, StormCoolDown for storm,
        /// and RageButtonCooldown and HealButtonCooldown for the others. Each string names its own
        /// asset, so keep the strings as written.
        /// </summary>
        public Texture2D FrenzyButtonCooldown {
            get {
                if (frenzyButtonCooldown == null) {
                    frenzyButtonCooldown = Content.Load<Texture2D>("Village/Buttons/GodPowerButtons/FrenzyButtonCoolDown");
                }
                return frenzyButtonCooldown;
            }
        }

        public Texture2D StormButtonCooldown {
            get {
                if (stormButtonCooldown == null) {
                    stormButtonCooldown = Content.Load<Texture2D>("Village/Buttons/GodPowerButtons/StormCoolDown");
                }
                return stormButtonCooldown;
            }
        }

        /// <summary>
        /// Fills ajaxDeath, which Unload resets with the other Ajax fields.
        /// </summary>
        public Texture2D AjaxDeath {
            get {
                if (ajaxDeath == null) {
                    ajaxDeath = Content.Load<Texture2D>("Units/Achiledos/Ajax/AjaxDeath");
                }
                return ajaxDeath;
            }
        }

        #endregion

        #region Backgrounds

        /// <summary>
        /// Background layers are grouped by theme: grass, sky, rock, town and underworld.
        /// LoadChapterOne and LoadChapterTwo pre-fill several of these fields under the same asset
        /// names.
        /// </summary>
        public Texture2D GrasslandsFarGroundCoast {
            get {
                if (grasslandsFarGroundCoast == null) {
                    grasslandsFarGroundCoast = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Farground/Coast");
                }
                return grasslandsFarGroundCoast;
            }
        }


        public Texture2D GrasslandsFarGrassHills {
            get {
                if (grasslandsFarGrassHills == null) {
                    grasslandsFarGrassHills = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Farground/GrassHills");
                }
                return grasslandsFarGrassHills;
            }
        }

        public Texture2D GrasslandsFarLake { 
            get {
                if (grasslandsFarLake == null) {
                    grasslandsFarLake = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Farground/Lake");
                }
                return grasslandsFarLake;
            }
        }

        public Texture2D GrasslandsFarRiver {
            get {
                if (grasslandsFarRiver == null) {
                    grasslandsFarRiver = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Farground/River");
                }
                return grasslandsFarRiver;
            }
        }

        /// <summary>
        /// Loads PathDirtHills, the same asset as GrasslandsGroundDirtPathHills, not
        /// Grass/Ground/DirtPath, which DirtGround01 loads. LoadChapterOne may already have filled
        /// this field.
        /// </summary>
        public Texture2D GrasslandsGroundDirtPath {
            get {
                if (grasslandsGroundDirtPath == null) {
                    grasslandsGroundDirtPath = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Ground/PathDirtHills");
                }
                return grasslandsGroundDirtPath;
            }
        }

        public Texture2D GrasslandsGroundGrassPath {
            get {
                if (grasslandsGroundGrassPath == null) {
                    grasslandsGroundGrassPath = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Ground/GrassPath");
                }
                return grasslandsGroundGrassPath;
            }
        }

        /// <summary>
        /// A different field holding the same PathDirtHills asset as GrasslandsGroundDirtPath.
        /// GrasslandsGroundGrassPathHills, below, loads PathGrassHills.
        /// </summary>
        public Texture2D GrasslandsGroundDirtPathHills {
            get {
                if (grasslandsGroundDirtPathHills == null) {
                    grasslandsGroundDirtPathHills = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Ground/PathDirtHills");
                }
                return grasslandsGroundDirtPathHills;
            }
        }

        public Texture2D GrasslandsGroundGrassPathHills {
            get {
                if (grasslandsGroundGrassPathHills == null) {
                    grasslandsGroundGrassPathHills = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Grass/Ground/PathGrassHills");
                }
                return grasslandsGroundGrassPathHills;
            }
        }

        /// <summary>
        /// May be filled early by LoadChapterOne. Sky01 loads the same BlueSky asset into its own
        /// field.
        /// </summary>
        public Texture2D SkyBlue {
            get {
                if (skyBlue == null) {
                    skyBlue = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Sky/BlueSky");
                }
                return skyBlue;
            }
        }

        public Texture2D SkyUnderWorldSky {
            get {
                if (skyUnderWorldSky == null) {
                    skyUnderWorldSky = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Sky/UnderWorldSky");
                }
                return skyUnderWorldSky;
            }
        }

        public Texture2D SkyUnderWorldSmog {
            get {
                if (skyUnderWorldSmog == null) {
                    skyUnderWorldSmog = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Sky/UnderWorldSmog");
                }
                return skyUnderWorldSmog;
            }
        }

        public Texture2D RocklandsRockHills {
            get {
                if (rocklandsRockHills == null) {
                    rocklandsRockHills = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Rock/Farground/RockHills");
                }
                return rocklandsRockHills;
            }
        }

        public Texture2D RocklandsRockGround {
            get {
                if (rocklandsRockGround == null) {
                    rocklandsRockGround = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Rock/Ground/RockGround");
                }
                return rocklandsRockGround;
            }
        }

        public Texture2D TownFarFarGroundArchWay {
            get {
                if (townFarFarGroundArchWay == null) {
                    townFarFarGroundArchWay = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Town/FarFarGround/ArchWay");
                }
                return townFarFarGroundArchWay;
            }
        }

        public Texture2D TownFarGroundStreet1 {
            get {
                if (townFarGroundStreet1 == null) {
                    townFarGroundStreet1 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Town/FarGround/Street1FarGround");
                }
                return townFarGroundStreet1;
            }
        }

        public Texture2D TownFarGroundStreet2 {
            get {
                if (townFarGroundStreet2 == null) {
                    townFarGroundStreet2 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Town/FarGround/Street2FarGround");
                }
                return townFarGroundStreet2;
            }
        }

        /// <summary>
        /// Street3FarGround is the only town far-ground layer LoadChapterOne does not warm; streets
        /// 1 and 2 are pre-filled there.
        /// </summary>
        public Texture2D TownFarGroundStreet3 {
            get {
                if (townFarGroundStreet3 == null) {
                    townFarGroundStreet3 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Town/FarGround/Street3FarGround");
                }
                return townFarGroundStreet3;
            }
        }

        public Texture2D TownGroundStreet1 {
            get {
                if (townGroundStreet1 == null) {
                    townGroundStreet1 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Town/Ground/Street1Ground");
                }
                return townGroundStreet1;
            }
        }

        public Texture2D TownGroundStreet2 {
            get {
                if (townGroundStreet2 == null) {
                    townGroundStreet2 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Town/Ground/Street2Ground");
                }
                return townGroundStreet2;
            }
        }

        /// <summary>
        /// May be pre-filled by LoadUnlockingButtons with this same Street3Ground name.
        /// </summary>
        public Texture2D TownGroundStreet3 {
            get {
                if (townGroundStreet3 == null) {
                    townGroundStreet3 = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/Town/Ground/Street3Ground");
                }
                return townGroundStreet3;
            }
        }

        /// <summary>
        /// Pre-filled by LoadChapterTwo. UnderworldGround, below, has no warm-up method and loads
        /// on its first read.
        /// </summary>
        public Texture2D UnderworldFarGround {
            get {
                if (underworldFarGround == null) {
                    underworldFarGround = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/UnderWorld/FarGround/underworldFarGround");
                }
                return underworldFarGround;
            }
        }

        public Texture2D UnderworldGround {
            get {
                if (underworldGround == null) {
                    underworldGround = Content.Load<Texture2D>("Backgrounds/LevelBackgrounds/UnderWorld/Ground/UnderworldGround");
                }
                return underworldGround;
            }
        }

        #endregion        

        #region Units

        /// <summary>
        /// The dead door layers mirror the live ones: left is blue and right is red, with back and
        /// front layers loaded from DeadDoor assets.
        /// </summary>
        public Texture2D DeadDoorLeftBack {

            get {
                if (deadDoorLeftBack == null) {
                    deadDoorLeftBack = Content.Load<Texture2D>("Units/Door/DeadDoorBackBlue");
                }
                return deadDoorLeftBack;
            }
        }

        public Texture2D DeadDoorRightBack {

            get {
                if (deadDoorRightBack == null) {
                    deadDoorRightBack = Content.Load<Texture2D>("Units/Door/DeadDoorBackRed");
                }
                return deadDoorRightBack;
            }
        }

        public Texture2D DeadDoorLeftFront {

            get {
                if (deadDoorLeftFront == null) {
                    deadDoorLeftFront = Content.Load<Texture2D>("Units/Door/DeadDoorFrontBlue");
                }
                return deadDoorLeftFront;
            }
        }

        public Texture2D DeadDoorRightFront {

            get {
                if (deadDoorRightFront == null) {
                    deadDoorRightFront = Content.Load<Texture2D>("Units/Door/DeadDoorFrontRed");
                }
                return deadDoorRightFront;
            }
        }

        /// <summary>
        /// Achilles sheets load from Units/Achiledos/Achilles, and the attack asset name is all
        /// lower case, achillesattack.
        /// </summary>
        public Texture2D AchillesWalk {
            get {
                if (achillesWalk == null) {
                    achillesWalk = Content.Load<Texture2D>("Units/Achiledos/Achilles/AchillesWalk");
                }
                return achillesWalk;
            }
        }

        public Texture2D AchillesAttack {
            get {
                if (achillesAttack == null) {
                    achillesAttack = Content.Load<Texture2D>("Units/Achiledos/Achilles/achillesattack");
                }
                return achillesAttack;
            }
        }

        public Texture2D AchillesDeath {
            get {
                if (achillesDeath == null) {
                    achillesDeath = Content.Load<Texture2D>("Units/Achiledos/Achilles/AchillesDeath");
                }
                return achillesDeath;
            }
        }

        public Texture2D AchillesDodge {
            get {
                if (achillesDodge == null) {
                    achillesDodge = Content.Load<Texture2D>("Units/Achiledos/Achilles/AchillesDodge");
                }
                return achillesDodge;
            }
        }
        #endregion

        #region Menu Buttons

        /// <summary>
        /// exitButton may already be set by LoadGUIButtons with the same ExitButton asset.
        /// </summary>
        public Texture2D ExitButton {
            get {
                if (exitButton == null) {
                    exitButton = Content.Load<Texture2D>("MainMenuButtonImages/ExitButton");
                }
                return exitButton;
            }
        }

        /// <summary>
        /// DifficultySelection is the screen background. The individual difficulty buttons come
        /// from the list that LoadMisc4 fills.
        /// </summary>
        public Texture2D DifficultySelection {
            get {
                if (difficultySelection == null) {
                    difficultySelection = Content.Load<Texture2D>("Backgrounds/ScreenBackgrounds/DifficultySelection");
                }
                return difficultySelection;
            }
        }


        public Texture2D GodPowerBar {
            get {
                if (godPowerBar == null) {
                    godPowerBar = Content.Load<Texture2D>("Misc/GodPowerBar");
                }
                return godPowerBar;
            }
        }

        /// <summary>
        /// PlayButtonMenu loads Misc/ResumeGame and ExitButtonMenu loads Misc/ExitGame. Both are
        /// cached in their own fields and reset by Unload.
        /// </summary>
        public Texture2D PlayButtonMenu {
            get {
                if (playButtonMenu == null) {
                    playButtonMenu = Content.Load<Texture2D>("Misc/ResumeGame");
                }
                return playButtonMenu;
            }
        }

        
        public Texture2D ExitButtonMenu {
            get {
                if (exitButtonMenu == null) {
                    exitButtonMenu = Content.Load<Texture2D>("Misc/ExitGame");
                }
                return exitButtonMenu;
            }
        }

        /// <summary>
        /// The music and sound effect toggles each have on and off images in separate fields, and
        /// the caller picks a property by the current setting.
        /// </summary>
        public Texture2D MusicOnMenuButton {
            get {
                if (musicOnButtonMenu == null) {
                    musicOnButtonMenu = Content.Load<Texture2D>("Misc/MusicOn");
                }
                return musicOnButtonMenu;
            }
        }
        public Texture2D MusicOffMenuButton {
            get {
                if (musicOffButtonMenu == null) {
                    musicOffButtonMenu = Content.Load<Texture2D>("Misc/MusicOff");
                }
                return musicOffButtonMenu;
            }
        }
        public Texture2D SoundFXOnMenuButton {
            get {
                if (soundFXOnButtonMenu == null) {
                    soundFXOnButtonMenu = Content.Load<Texture2D>("Misc/SoundFXOn");
                }
                return soundFXOnButtonMenu;
            }
        }
        public Texture2D SoundFXOffMenuButton {
            get {
                if (soundFXOffButtonMenu == null) {
                    soundFXOffButtonMenu = Content.Load<Texture2D>("Misc/SoundFXOff");
                }
                return soundFXOffButtonMenu;
            }
        }
        #endregion

        #region Tutorial
        /// <summary>
        /// Tutorial screens load one by one from the Tutorial folder into fields. They are
        /// independent of the tutorialScreens list, which these properties do not touch.
        /// </summary>
        public Texture2D WelcomeTutorial {
            get {
                if (welcomeTutorial == null) {
                    welcomeTutorial = Content.Load<Texture2D>("Tutorial/welcomeTutorial");
                }
                return welcomeTutorial;
            }
        }

        public Texture2D HealthTutorial {
            get {
                if (healthTutorial == null) {
                    healthTutorial = Content.Load<Texture2D>("Tutorial/healthTutorial");
                }
                return healthTutorial;
            }
        }

        /// <summary>
        /// Loads the asset named scrollTutorial, not swipeTutorial.
        /// </summary>
        public Texture2D SwipeTutorial {
            get {
                if (swipeTutorial == null) {
                    swipeTutorial = Content.Load<Texture2D>("Tutorial/scrollTutorial");
                }
                return swipeTutorial;
            }
        }

        public Texture2D AtBaseTutorial {
            get {
                if (atBaseTutorial == null) {
                    atBaseTutorial = Content.Load<Texture2D>("Tutorial/atBaseTutorial");
                }
                return atBaseTutorial;
            }
        }

        public Texture2D UnitTutorial {
            get {
                if (unitTutorial == null) {
                    unitTutorial = Content.Load<Texture2D>("Tutorial/unitTutorial");
                }
                return unitTutorial;
            }
        }

        public Texture2D GodTutorial {
            get {
                if (godTutorial == null) {
                    godTutorial = Content.Load<Texture2D>("Tutorial/godTutorial");
                }
                return godTutorial;
            }
        }

        public Texture2D IncreaseButtonsTutorial {
            get {
                if (increaseButtonsTutorial == null) {
                    increaseButtonsTutorial = Content.Load<Texture2D>("Tutorial/increaseButtonsTutorial");
                }
                return increaseButtonsTutorial;
            }
        }

        public Texture2D CheckOutTutorial {
            get {
                if (checkoutTutorial == null) {
                    checkoutTutorial = Content.Load<Texture2D>("Tutorial/checkoutTutorial");
                }
                return checkoutTutorial;
            }
        }

        public Texture2D GoldTutorial {
            get {
                if (goldTutorial == null) {
                    goldTutorial = Content.Load<Texture2D>("Tutorial/goldTutorial");
                }
                return goldTutorial;
            }
        }

        public Texture2D PopulationTutorial {
            get {
                if (populationTutorial == null) {
                    populationTutorial = Content.Load<Texture2D>("Tutorial/populationTutorial");
                }
                return populationTutorial;
            }
        }

        public Texture2D PowerTutorial {
            get {
                if (powerTutorial == null) {
                    powerTutorial = Content.Load<Texture2D>("Tutorial/powerTutorial");
                }
                return powerTutorial;
            }
        }

        public Texture2D PauseTutorial {
            get {
                if (pauseTutorial == null) {
                    pauseTutorial = Content.Load<Texture2D>("Tutorial/pauseTutorial");
                }
                return pauseTutorial;
            }
        }

        public Texture2D PlayGameTutorial {
            get {
                if (playgameTutorial == null) {
                    playgameTutorial = Content.Load<Texture2D>("Tutorial/playgameTutorial");
                }
                return playgameTutorial;
            }
        }

        public Texture2D MapTutorial  {
            get {
                if (mapTutorial == null) {
                    mapTutorial = Content.Load<Texture2D>("Tutorial/mapTutorial");
                }
                return mapTutorial;
            }
        }

        /// <summary>
        /// NextTutorial and BackTutorial load nextTutorial and backTutorial from the Tutorial
        /// folder.
        /// </summary>
        public Texture2D NextTutorial {
            get {
                if (nextTutorial == null) {
                    nextTutorial = Content.Load<Texture2D>("Tutorial/nextTutorial");
                }
                return nextTutorial;
            }
        }

        public Texture2D BackTutorial {
            get {
                if (backTutorial == null) {
                    backTutorial = Content.Load<Texture2D>("Tutorial/backTutorial");
                }
                return backTutorial;
            }
        }
        #endregion

        #region Battle HUD

        /// <summary>
        /// The end-of-battle screens load from Backgrounds/ScreenBackgrounds.
        /// </summary>
        public Texture2D VictoryScreen {
            get {
                if (victoryScreen == null) {
                    victoryScreen = Content.Load<Texture2D>("Backgrounds/ScreenBackgrounds/victoryScreen");
                }
                return victoryScreen;
            }
        }

        public Texture2D DefeatScreen {
            get {
                if (defeatScreen == null) {
                    defeatScreen = Content.Load<Texture2D>("Backgrounds/ScreenBackgrounds/defeatScreen");
                }
                return defeatScreen;
            }
        }

        /// <summary>
        /// The notification images load UpgradeIncome, UpgradePopulation and UpgradePower. The
        /// third field is spelled increasePowernNotification, but FindTexture uses the property
        /// name IncreasePowerNotification.
        /// </summary>
        public Texture2D IncreaseGoldNotification {
            get {
                if (increaseGoldNotification == null) {
                    increaseGoldNotification = Content.Load<Texture2D>("Misc/UpgradeIncome");
                }
                return increaseGoldNotification;
            }
        }

        public Texture2D IncreasePopulationNotification {
            get {
                if (increasePopulationNotification == null) {
                    increasePopulationNotification = Content.Load<Texture2D>("Misc/UpgradePopulation");
                }
                return increasePopulationNotification;
            }
        }

        public Texture2D IncreasePowerNotification {
            get {
                if (increasePowernNotification == null) {
                    increasePowernNotification = Content.Load<Texture2D>("Misc/UpgradePower");
                }
                return increasePowernNotification;
            }
        }

        /// <summary>
        /// Loads Chapter7Map, continuing the Chapter1Map to Chapter6Map sequence under a different
        /// property name.
        /// </summary>
        public Texture2D EndGameMapIcon {
            get {
                if (endGameMapIcon == null) {
                    endGameMapIcon = Content.Load<Texture2D>("MapIcons/Chapter7Map");
                }
                return endGameMapIcon;
            }
        }

        /// <summary>
        /// Last lazy property; Unload resets tapToContinue at the end of its list.
        /// </summary>
        public Texture2D TapToContinue {
            get {
                if (tapToContinue == null) {
                    tapToContinue = Content.Load<Texture2D>("Misc/tapToContinue");
                }
                return tapToContinue;
            }
        }

        #endregion

        #region Unload

        /// <summary>
        /// Drops this class's cached references by setting fields to null, so each lazy property
        /// loads again on its next read. It neither disposes textures nor calls Content.Unload, so
        /// the ContentManager keeps its cached assets and a reload of the same name returns that
        /// copy. The lists, defaultTexture and menuScreen are left as they are, so ChapterInfo,
        /// GemParts and the chapter and difficulty buttons stay usable afterwards.
        /// </summary>
        public void Unload() {
            // Each assignment is independent, so their order has no effect. Any field left out of
            // this list keeps its texture.
            blank = null;
            black = null;
            loading = null;
        
            //swordGUY
            swordGuyWalk = null;
            swordGuyAttack = null;
            swordGuyDeath = null;
            swordGuyBlock = null;

            //enemy SwordGuy
            enemySwordGuyWalk = null;
            enemySwordGuyAttack = null;
            enemySwordGuyDeath = null;
            enemySwordGuyBlock = null;

            //arrowGuy
            arrowGuyWalk = null;
            arrowGuy1Attack = null;
            arrowGuy2Attack = null;
            arrowGuy3Attack = null;
            arrowGuyDeath = null;

            //enemyArrowGuy
            enemyArrowGuyWalk = null;
            enemyArrowGuy1Attack = null;
            enemyArrowGuy2Attack = null;
            enemyArrowGuy3Attack = null;
            enemyArrowGuyDeath = null;

            //horseGuy
            horseGuyWalk = null;
            horseGuyAttack = null;
            horseGuyDeath = null;

            //enemyHorseGuy
            enemyHorseGuyWalk = null;
            enemyHorseGuyAttack = null;
            enemyHorseGuyDeath = null;

            //catapult
            catapultWalk = null;
            catapultFire = null;
            catapultReload = null;
            catapultDeath = null;

            //ajax
            ajaxWalk = null;
            ajaxDeath = null;
            ajaxAttack1 = null;
            ajaxAttack2 = null;


            //medusa
            medusaWalk = null;
            medusaAttack = null;
            medusaDeath = null;
            medusaHiss = null;

            //cyclops
            cyclopsWalk = null;
            cyclopsIdle = null;
            cyclopsAttack = null;
            cyclopsDeath = null;
            
            //cerberus
            cerberusWalk = null;
            cerberusAttack = null;
            cerberusAttack2 = null;
            cerberusDeath = null;

            //Alcyoneus
            alcyoneusWalk = null;
            alcyoneusDeath = null;
            alcyoneusIdle = null;
            alcyoneusReact = null;
            alcyoneusAttack = null;

            //Crius
            criusWalk = null;
            criusAttack = null;
            criusDeath = null;
            criusIdle = null;
            criusReact = null;

            //Eurymedon
            eurymedonWalk = null;
            eurymedonAttack = null;
            eurymedonDeath = null;
            eurymedonIdle = null;
            eurymedonReact = null;

            //Hades
            hadesIdle = null;
            hadesSummon = null;
            hadesDeath = null;

            //Hundred Handed Beast
            hundredHandedBeastWalk = null;
            hundredHandedBeastIdle = null;
            hundredHandedBeastAttack = null;
            hundredHandedBeastDeath = null;

            //Kronos
            kronosWalk = null;
            kronosAttack = null;
            kronosDeath = null;
            kronosIdle = null;
            kronosReact = null;

            // Resets the story fields and the chapter map field; ChapterMap reloads RevisedMap on
            // its next read.
            storyBackground = null;
            storyBackgroundBorder = null;

            map = null;

            //Level 1 Resources
            cloud01 = null;
            frontClouds = null;
            grassMountain01 = null;
            grassMountain02 = null;
            grassMountain03 = null;
            rockMountains01 = null;
            rockMountains02 = null;
            grassFarground01 = null;
            rockFarground01 = null;
            frontMountains = null;
            midMountains = null;
            backMountains = null;
            sky01 = null;
            dirtGround01 = null;
            grassGround01 = null;
            rockGround01 = null;
            ground = null;
            middleGround = null;
            mapBar = null;
            mapLocationDot = null;
            cameraDot = null;


            //GUI Items
            //units
            swordButton = null;
            // Resets the unit button fields. ajaxButtonCooldown and achillesButtonCooldown are
            // reset later, with the cooldown group.
            swordButtonCooldown = null;
            arrowButton = null;
            horseButton = null;
            rockyButton = null;
            arrowButtonCooldown = null;
            horseButtonCooldown = null;
            rockyButtonCooldown = null;
            heroButton = null;
            level1Button = null;
            level2Button = null;
            level3Button = null;
            ajaxButton = null;
            achillesButton = null;
            rageButton = null;
            healButton = null;
            stormButton = null;
            frenzyButton = null;
            
            //village
            mainWorkerButton = null;
            farmerButton = null;
            minerButton = null;
            worshipperButton = null;
            mainPopulation = null;
            populationButton = null;
            mainUpgrade = null;
            damageUpgrade = null;
            healthUpgrade = null;
            armorUpgrade = null;
            movementUpgrade = null;
            mainUnlock = null;
            swordUnlock = null;
            arrowUnlock = null;
            horseUnlock = null;
            rockyUnlock = null;
            mainWorship = null;
            increaseWorship = null;
            worshipMultiplier = null;
            speakersOn = null;
            speakersOff = null;
            add = null;
            minus = null;

            //data
            armorIcon = null;
            damageIcon = null;
            healthIcon = null;
            movementIcon = null;
            farmerIcon = null;
            minerIcon = null;
            worshipperIcon = null;
            swordIcon = null;
            arrowIcon = null;
            horseIcon = null;
            rockyIcon = null;

            //generic
            backDrop = null;

            // Resetting rock1 clears the shared slot for Rock1 and Rock2 at once.
            arrowHole = null;
            arrowRedHalf = null;
            arrowBlueHalf = null;
            arrowBlue = null;
            arrowRed = null;
            rock1 = null;

            gray = null;

            // Menus
            settingsScreen = null;
            creditsScreen = null;
            dataBar = null;
            guiBottem = null;
            worshipIcon = null;
            foodIcon = null;
            coinIcon = null;
            populationIcon = null;
            

            //populationarrows
            villageArrow = null;
            battleArrow = null;
            villageBackground = null;

            //fonts
            gameFont = null;
            // Fonts reset here choose their size again from ScreenSize.Y on the next read. A
            // changed screen size reaches GameFont, DamageFont and ScriptFont only after such a
            // reset.
            scriptFont = null;
            damageFont = null;

            //unit Doors
            doorLeftBack = null;
            doorRightBack = null;
            doorLeftFront = null;
            doorRightFront = null;
            doorGate = null;

            //godPowers
            lightning = null;
            vortex = null;
            berserk = null;
            frenzy = null;
            rain = null;
            cloud = null;
            rage = null;

            //buttons
            backButton = null;
            playButton = null;
            // exitButton is reset even though LoadGUIButtons filled it, and ExitButton loads it
            // again on demand. chapterButtons, filled by the same method, is left untouched.
            exitButton = null;
            max = null;
            pause = null;
            pauseMenu = null;
            prompt = null;
            underWorldPortal = null;
            tutorialPrompt = null;

            gemOutline = null;
            gemSmall = null;

            arcadeInfo = null;

            star = null;

            //Story

            prologueStory = null;
            prologueQuote = null;

            chapter1Title = null;
            chapter1TitanQuote = null;
            chapter1Story = null;

            chapter2Title = null;
            chapter2TitanQuote = null;
            chapter2Story = null;

            chapter3Title = null;
            chapter3TitanQuote = null;
            chapter3Story = null;

            chapter4Title = null;
            chapter4TitanQuote = null;
            chapter4Story = null;

            chapter5Title = null;
            chapter5TitanQuote = null;
            chapter5HadesDead = null;
            chapter5Story = null;

            chapter6Title = null;
            chapter6Story = null;

            epilogueStory = null;
            epilogueTheEnd = null;
            epilogueHadesTrapped = null;

            storyBackSkip = null;
            storyPlay = null;
            storyBackToMain = null;

            //misc
            locked = null;
            deadHealthBar = null;
            healthBar = null;

            //maps
            chapter1Map = null;
            chapter2Map = null;
            chapter3Map = null;
            chapter4Map = null;
            chapter5Map = null;
            chapter6Map = null;

            //tutorial
            swipeIcon = null;

            doorWall = null;
            increaseCapIcon = null;
            multiplierIcon = null;

            level1ButtonCooldown = null;
            level2ButtonCooldown = null;
            level3ButtonCooldown = null;
            rageButtonCooldown = null;
            healButtonCooldown = null;
            stormButtonCooldown = null;
            frenzyButtonCooldown = null;
            // Resets the slot shared by HeroUnitsCooldown and HeroButton2Cooldown.
            ajaxButtonCooldown = null;
            achillesButtonCooldown = null;

            //backgrounds
            //GRASS
            grasslandsFarGroundCoast = null;
            grasslandsFarGrassHills = null;
            grasslandsFarLake = null;
            grasslandsFarRiver = null;
            grasslandsGroundDirtPath = null;
            grasslandsGroundGrassPath = null;
            grasslandsGroundDirtPathHills = null;
            grasslandsGroundGrassPathHills = null;
            //SKY
            skyBlue = null;
            skyClouds = null;
            skyUnderWorldSky = null;
            skyUnderWorldSmog = null;
            //ROCK
            rocklandsRockHills = null;
            rocklandsRockGround = null;
            //Town
            townFarFarGroundArchWay = null;
            townFarGroundStreet1 = null;
            townFarGroundStreet2 = null;
            townFarGroundStreet3 = null;
            townGroundStreet1 = null;
            townGroundStreet2 = null;
            townGroundStreet3 = null;
            //UnderWorld
            underworldFarGround = null;
            underworldGround = null;

            //units
            achillesWalk = null;
            achillesAttack = null;
            achillesDeath = null;
            achillesDodge = null;

            //walls
            deadDoorLeftBack = null;
            deadDoorRightBack = null;
            deadDoorLeftFront = null;
            deadDoorRightFront = null;

            //buttons
            //menus
            difficultySelection = null;

            godPowerBar = null;

            playButtonMenu = null;
            pauseButtonMenu = null;
            musicOnButtonMenu = null;
            musicOffButtonMenu = null;
            soundFXOnButtonMenu = null;
            soundFXOffButtonMenu = null;
            exitButtonMenu = null;
            tutorialButtonMenu = null;

            //tutorialScreens
            welcomeTutorial = null;
            // Resets the tutorial screen fields; the tutorialScreens list itself is not touched.
            healthTutorial = null;
            swipeTutorial = null;
            atBaseTutorial = null;
            unitTutorial = null;
            godTutorial = null;
            increaseButtonsTutorial = null;
            checkoutTutorial = null;
            goldTutorial = null;
            populationTutorial = null;
            powerTutorial = null;
            mapTutorial = null;
            pauseTutorial = null;
            playgameTutorial = null;
            nextTutorial = null;
            backTutorial = null;

            victoryScreen = null;
            defeatScreen = null;

            slash1 = null;
            slash2 = null;
            slash3 = null;
            slash4 = null;
            endGameMapIcon = null;

            increaseGoldNotification = null;
            increasePopulationNotification = null;
            increasePowernNotification = null;

            // Last reset. Calling LoadMisc3 or LoadMisc4 again afterwards is not required, since
            // their lists were not cleared here.
            tapToContinue = null;
        }

        #endregion
    }
}
