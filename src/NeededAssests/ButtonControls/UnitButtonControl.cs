/*
 * Runs the battle screen's button bar. It holds six unit-spawn main buttons, hero buttons,
 * population and gold-miner buttons, an upgrades button and four god-power buttons, all built in
 * the constructor with this object passed to each. The public ...Hit methods respond to presses:
 * they check and spend village resources through game.village, record victory statistics, and
 * either add a unit to game.playerUnits or cast a god power. When a check fails they show an error
 * message and play a click sound instead. Update and Draw run each frame over the registered
 * button groups, the power and economy buttons and two cooldown notifications. The setup, unlock
 * and position methods disable main buttons beyond an active count and shift X positions to close
 * the gaps.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using GUI = TitanTale.GUI;
using NeededAssets = TitanTale.NeededAssets;
using UnitClasses = TitanTale.UnitClasses;
using static TitanTale.TitanTale;

namespace TitanTale.NeededAssests.ButtonControls
{
    class UnitButtonControl
    {
        /// <summary>
        /// Sets the length of mainButtons when the constructor runs, and later loops also use it as
        /// their bound. Setting it afterwards does not resize the array, so it must not exceed
        /// mainButtons.Length.
        /// </summary>
        private int mainButtonCount = 6;
        internal int MainButtonCount 
        {
            get { return mainButtonCount; }
            set { mainButtonCount = value; }
        }
        private int unitsPerButton = 3;
        internal int UnitsPerButton
        {
            get { return unitsPerButton; }
            set { unitsPerButton = value; }
        }
        /// <summary>
        /// Sets the length of heroButtons only at construction; changing it later leaves the array
        /// as it is.
        /// </summary>
        private int heroCount = 1;
        internal int HeroCount
        {
            get { return heroCount; }
            set { heroCount = value; }
        }
        /// <summary>
        /// Every unit spawned by the main-button handlers starts here. X is negative, so units
        /// appear 60 scaled pixels left of the screen's left edge. ScaleSize is read once, when the
        /// field is initialized.
        /// </summary>
        private Vector2 pos = new Vector2(-60 * ScaleSize.X, 325 * ScaleSize.Y);
        
        /// <summary>
        /// Slots 0 to 3 spawn regular units, slot 4 spawns Ajax and slot 5 spawns Achilles. Each
        /// handler calls StartCooldown on its own index.
        /// </summary>
        internal GUI.Button[] mainButtons;
        protected GUI.Button[] heroButtons;
        protected GUI.Button populationButton;
        protected GUI.Button goldIncreaseButton;
        protected GUI.Button upgradesButton;
        protected GUI.Button[] godPowerButtons;
        /// <summary>
        /// Groups in this list get the enabled and disabled checks in Update and Draw. Only
        /// mainButtons is added, so hero and upgrades buttons are neither updated nor drawn through
        /// it.
        /// </summary>
        protected List<GUI.Button[]> buttons = new List<GUI.Button[]>();

        /// <summary>
        /// One slot width in unscaled pixels. It is multiplied by ScaleSize.X for the row spacing
        /// and for every position shift below.
        /// </summary>
        public int buttonDimensions = 100;
        //Main Button Indexes
        internal int swordIndex = 0;
        internal int arrowIndex = 1;
        internal int horseIndex = 2;
        internal int rockyIndex = 3;
        /// <summary>
        /// heroIndex is the upper bound that the positioning methods scan up to. Buttons from this
        /// index on are treated as the part of the row that slides.
        /// </summary>
        internal int heroIndex = 4;
        private int rockyCount = 1;

        //Active Buttons
        private int activeMainButtons = 2;
        /// <summary>
        /// With the default of 2, ArcadeButtonSetUp disables every main button from index 2 upward,
        /// leaving only sword and arrow enabled before the hero is restored.
        /// </summary>
        public int ActiveMainButtons
        {
            get { return activeMainButtons; }
            set { activeMainButtons = value; }
        }
        private int activeSwordButtons = 1;
        public int ActiveSwordButtons
        {
            get { return activeSwordButtons; }
            set { activeSwordButtons = value; }
        }
        private int activeArrowButtons = 1;
        public int ActiveArrowButtons
        {
            get { return activeArrowButtons; }
            set { activeArrowButtons = value; }
        }
        private int activeHorseButtons = 0;
        public int ActiveHorseButtons
        {
            get { return activeHorseButtons; }
            set { activeHorseButtons = value; }
        }
        private int activeRockyButtons = 0;
        public int ActiveRockyButtons
        {
            get { return activeRockyButtons; }
            set { activeRockyButtons = value; }
        }
        private int activeHeroButtons = 2;
        public int ActiveHeroButtons 
        {   
            get { return activeHeroButtons; } 
            set { activeHeroButtons = value; } 
        }

        /// <summary>
        /// The shared controller supplies the village, the player unit list, upgrades and messages.
        /// stats is taken from it once, in the constructor.
        /// </summary>
        internal NeededAssets.GameController game;
        private UnitClasses.UnitStats stats;

        /// <summary>
        /// Each notification's active flag works as a cooldown for its button. Reset starts it,
        /// TimeLeft feeds the wait message, and Update in this class ticks it every frame.
        /// </summary>
        private IncreasedStatsNotification goldIncreaseNotification;
        private IncreasedStatsNotification populationIncreaseNotification;
        
        internal NeededAssets.currentMiniMenuOpen currentMiniMenu;

        /// <summary>
        /// Lets ArcadeButtonSetUp run its body only once per instance, so the hero button is not
        /// shifted a second time.
        /// </summary>
        private bool newGame = true;

        /// <summary>
        /// Builds every button with its screen position, its handler name and a final numeric
        /// argument, then registers the main row for grouped update and draw.
        /// </summary>
        public UnitButtonControl(NeededAssets.GameController controller)
        {
            game = controller;
            stats = game.stats;
            currentMiniMenu = NeededAssets.currentMiniMenuOpen.None;
            goldIncreaseNotification = new IncreasedStatsNotification(true);
            populationIncreaseNotification = new IncreasedStatsNotification(false);
            
            mainButtons = new GUI.Button[mainButtonCount];
            for (int i = 0; i < mainButtonCount; i++)
            {
                // Every slot shares the same position formula: x = (10 + 100 × i) scaled and y =
                // ScreenSize.Y + 6 scaled. For example, i = 3 gives x = 310 × ScaleSize.X. Only
                // the final argument differs: 1 for indexes 0 and 1, 5 for index 2, 10 for index 3
                // and 15 for indexes 4 and 5.
                if(i < 2)
                    mainButtons[i] = new GUI.Button(this.GetName(i), 
                        new Vector2(10 * ScaleSize.X + buttonDimensions * ScaleSize.X * i, ScreenSize.Y + 6 * ScaleSize.Y), 
                        "MainButton" + i, 
                        this, 
                        false, 1);
                else if(i < 3)
                    mainButtons[i] = new GUI.Button(this.GetName(i), 
                        new Vector2(10 * ScaleSize.X + buttonDimensions * ScaleSize.X * i, ScreenSize.Y + 6 * ScaleSize.Y), 
                        "MainButton" + i, 
                        this, 
                        false, 5);
                else if (i < 4)
                    mainButtons[i] = new GUI.Button(this.GetName(i), 
                        new Vector2(10 * ScaleSize.X + buttonDimensions * ScaleSize.X * i, ScreenSize.Y + 6 * ScaleSize.Y),
                        "MainButton" + i,
                        this,
                        false, 10);
                else
                    mainButtons[i] = new GUI.Button(this.GetName(i),
                        new Vector2(10 * ScaleSize.X + buttonDimensions * ScaleSize.X * i, ScreenSize.Y + 6 * ScaleSize.Y),
                        "MainButton" + i,
                        this,
                        false, 15);
                        
            }

            // Hero buttons start 300 scaled pixels left of the right edge and step right by 100
            // scaled pixels each. With heroCount 1 there is a single button, labelled
            // "HeroButton1" with the name "HeroButton0".
            Vector2 heroPos = new Vector2(ScreenSize.X - 300 * ScaleSize.X, ScreenSize.Y + 6 * ScaleSize.Y);
            Vector2 heroPadding = new Vector2(100 * ScaleSize.X, 100 * ScaleSize.Y);
            heroButtons = new GUI.Button[heroCount];
            for (int i = 0; i < heroCount; i++)
            {
                heroButtons[i] = new GUI.Button("HeroButton" + (i + 1),
                    new Vector2(heroPos.X + heroPadding.X * i, heroPos.Y),
                    "HeroButton" + i,
                    this,
                    false, .5f);
            }

            // The population and miner buttons sit at fixed scaled X values of 750 and 850 on the
            // hero row's Y. The upgrades X of 200 is not multiplied by ScaleSize.
            populationButton = new GUI.Button("PopulationButton", new Vector2(750 * ScaleSize.X, heroPos.Y), "PopulationButton", this, false, 2);
            goldIncreaseButton = new GUI.Button("MinerButton", new Vector2(850 * ScaleSize.X, heroPos.Y), "MinerButton", this, false, 2);
            upgradesButton = new GUI.Button("Upgrades", new Vector2(200, heroPos.Y), "UpgradesButton", this, false, 1);

            // The four powers are spaced 60 units apart from x = 5 at y = 65, and the whole vector
            // is scaled. The array order, 0 rage to 3 storm, must match the index each power
            // handler passes to StartCooldown.
            godPowerButtons = new GUI.Button[4];
            godPowerButtons[0] = new GUI.Button("RageButton", new Vector2(5, 65) * ScaleSize, "RageButton", this, false, 30);
            godPowerButtons[1] = new GUI.Button("FrenzyButton", new Vector2(65, 65) * ScaleSize, "FrenzyButton", this, false, 40);
            godPowerButtons[2] = new GUI.Button("HealButton", new Vector2(125, 65) * ScaleSize, "HealButton", this, false, 50);
            godPowerButtons[3] = new GUI.Button("StormButton", new Vector2(185, 65) * ScaleSize, "StormButton", this, false, 60);
            
            if (buttons.Count > 0)
            {
                buttons.Clear();
                buttons.Capacity = 0;
            }
            // Only the main row enters the grouped loops. The other buttons are handled directly
            // by name in Update and Draw.
            buttons.Add(mainButtons);
        }

        /// <summary>
        /// Grouped buttons have two separate flags. Disabled ones are skipped completely; enabled
        /// ones get touch input; ones that are neither only advance their timer, presumably a
        /// cooldown, so they recover without taking presses.
        /// </summary>
        internal void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            foreach (GUI.Button[] buttonGroup in buttons)
            {
                foreach (GUI.Button button in buttonGroup)
                {
                    if (!button.IsDisabled())
                    {
                        if (button.IsEnabled())
                            button.Update(gameTime, currentTouch, previousTouch);
                        else
                            button.UpdateTimer(gameTime);
                    }
                }
            }

            // God-power, miner and population buttons are updated every frame without the enabled
            // or disabled checks.
            foreach (GUI.Button button in godPowerButtons)
            {
                button.Update(gameTime, currentTouch, previousTouch);
            }
            goldIncreaseButton.Update(gameTime, currentTouch, previousTouch);
            populationButton.Update(gameTime, currentTouch, previousTouch);

            // Ticking the notifications here is what lets their active flag clear, so the miner
            // and population buttons can be used again.
            goldIncreaseNotification.Update(gameTime);
            populationIncreaseNotification.Update(gameTime);
        }

        /// <summary>
        /// Drawing follows call order. The god-power bar background goes first, main buttons are
        /// drawn only when enabled and not disabled, and the notifications go last so they sit over
        /// the buttons if the batch keeps that order.
        /// </summary>
        internal void Draw(SpriteBatch spriteBatch)
        {
            // The background is drawn at the top-left corner, scaled by ScaleSize on both axes.
            spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.GodPowerBar, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, ScaleSize, SpriteEffects.None, 0);
            foreach (GUI.Button[] buttonGroup in buttons)
            {
                foreach (GUI.Button button in buttonGroup)
                {
                    if (button.IsEnabled() && !button.IsDisabled())
                        button.Draw(spriteBatch);
                }
            }
            populationButton.Draw(spriteBatch);
            goldIncreaseButton.Draw(spriteBatch);
            foreach (GUI.Button button in godPowerButtons)
            {
                button.Draw(spriteBatch);
            }
            goldIncreaseNotification.Draw(spriteBatch);
            populationIncreaseNotification.Draw(spriteBatch);
        }

        //Click Events
        public void MainButton0Hit()
        {
            // AddSoldier takes population, gold and worship cost (0 here) and returns whether the
            // soldier can be added. On success the handler records gold spent and a spawn, bumps
            // favoriteUnit slot 0, starts this button's cooldown and adds the unit with the
            // current upgrades applied. Last() then picks the unit just added for scoring,
            // provided playerUnits appends at the end.
            if (game.village.AddSoldier(stats.SwordGuy1Pop(), stats.SwordGuy1Cost(), 0))
            {
                NeededAssets.GameController.victoryStats.goldSpent += stats.SwordGuy1Cost();
                NeededAssets.GameController.victoryStats.unitsSpawned += 1;
                game.favoriteUnit[0]++;
                mainButtons[0].StartCooldown();
                game.playerUnits.Add(new UnitClasses.SoldierUnits.SwordGuy(stats.SwordGuy1(false), pos, 
                    game.upgrades.ApplyUpgrades()));
                game.AddScoreSpawn(game.playerUnits.Last().Name);
            }
            else
            {
                // The message is built from the failed checks in order. Gold alone gives "Not
                // enough gold", both give "Not enough gold or space", and space alone gives "Not
                // enough space". The Length > 1 test works because any earlier part, such as "
                // gold", is already longer than one character.
                string message = "";
                if (!game.village.EnoughGold(stats.SwordGuy1Cost()))
                    message = message + " gold";
                if (!game.village.EnoughSpace(stats.SwordGuy1Pop()))
                {
                    if (message.Length > 1)
                        message = message + " or space";
                    else
                        message = message + " space";
                }
                game.SetErrorMessage("Not enough" + message);
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
            }
        }

        public void MainButton1Hit()
        {
            // Same flow as the sword handler for slot 1, counting into favoriteUnit slot 8.
            if (game.village.AddSoldier(stats.ArrowGuy1Pop(), stats.ArrowGuy1Cost(), 0))
            {
                NeededAssets.GameController.victoryStats.goldSpent += stats.ArrowGuy1Cost();
                NeededAssets.GameController.victoryStats.unitsSpawned += 1;
                game.favoriteUnit[8]++;
                mainButtons[1].StartCooldown();
                game.playerUnits.Add(new UnitClasses.SoldierUnits.ArrowGuy(stats.ArrowGuy3(false), pos, 
                    game.upgrades.ApplyUpgrades()));
                game.AddScoreSpawn(game.playerUnits.Last().Name);
            }
            else
            {
                string message = "";
                if (!game.village.EnoughGold(stats.ArrowGuy1Cost()))
                    message = message + " gold";
                if (!game.village.EnoughSpace(stats.ArrowGuy1Pop()))
                {
                    if (message.Length > 1)
                        message = message + " or space";
                    else
                        message = message + " space";
                }
                game.SetErrorMessage("Not enough" + message);
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
            }
        }

        public void MainButton2Hit()
        {
            // Same flow for slot 2, counting into favoriteUnit slot 14.
            if (game.village.AddSoldier(stats.HorseGuy1Pop(), stats.HorseGuy1Cost(), 0))
            {
                NeededAssets.GameController.victoryStats.goldSpent += stats.HorseGuy3Cost();
                NeededAssets.GameController.victoryStats.unitsSpawned += 1;
                game.favoriteUnit[14]++;
                mainButtons[2].StartCooldown();
                game.playerUnits.Add(new UnitClasses.SoldierUnits.HorseGuy(stats.HorseGuy3(false), pos, 
                    game.upgrades.ApplyUpgrades()));
                game.AddScoreSpawn(game.playerUnits.Last().Name);
            }
            else
            {
                string message = "";
                if (!game.village.EnoughGold(stats.HorseGuy1Cost()))
                    message = message + " gold";
                if (!game.village.EnoughSpace(stats.HorseGuy1Pop()))
                {
                    if (message.Length > 1)
                        message = message + " or space";
                    else
                        message = message + " space";
                }
                game.SetErrorMessage("Not enough" + message);
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
            }
        }

        public void MainButton3Hit()
        {
            // Same flow for slot 3, counting into favoriteUnit slot 18.
            if (game.village.AddSoldier(stats.Rocky1Pop(), stats.Rocky1Cost(), 0))
            {
                NeededAssets.GameController.victoryStats.goldSpent += stats.Rocky1Cost();
                NeededAssets.GameController.victoryStats.unitsSpawned += 1;
                game.favoriteUnit[18]++;
                mainButtons[3].StartCooldown();
                game.playerUnits.Add(new UnitClasses.SoldierUnits.Rocky(stats.Rocky1(false), pos, 
                    game.upgrades.ApplyUpgrades()));
                game.AddScoreSpawn(game.playerUnits.Last().Name);
            }
            else
            {
                string message = "";
                if (!game.village.EnoughGold(stats.Rocky1Cost()))
                    message = message + " gold";
                if (!game.village.EnoughSpace(stats.Rocky1Pop()))
                {
                    if (message.Length > 1)
                        message = message + " or space";
                    else
                        message = message + " space";
                }
                game.SetErrorMessage("Not enough" + message);
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
            }
        }

        public void MainButton4Hit()
        {
            // Only one Ajax may be spawned while game.AjaxSpawned is true. Unlike the regular
            // units, this spawn also passes a worship cost and builds the unit with a fresh
            // Upgrade instead of the applied upgrades. The flag is set only after a successful
            // spawn.
            if (!game.AjaxSpawned)
            {
                if (game.village.AddSoldier(stats.AjaxPop(), stats.AjaxCost(), stats.AjaxWorshipCost()))
                {
                    NeededAssets.GameController.victoryStats.goldSpent += stats.AjaxCost();
                    NeededAssets.GameController.victoryStats.unitsSpawned += 1;
                    game.favoriteUnit[21]++;
                    mainButtons[4].StartCooldown();
                    game.playerUnits.Add(new UnitClasses.Heroes.Ajax(stats.Ajax(), pos, 
                        new UnitClasses.UnitUpgrades.Upgrade()));
                    game.AddScoreSpawn(game.playerUnits.Last().Name);
                    game.SetMessage("Ajax has entered the battle!", Color.White, 1.3f);
                    game.AjaxSpawned = true;
                }
                else
                {
                    string message = "";
                    if (!game.village.EnoughGold(stats.AjaxCost()))
                        message = message + " gold";
                    if (!game.village.EnoughSpace(stats.AjaxPop()))
                    {
                        if (message.Length > 1)
                            message = message + " or space";
                        else
                            message = message + " space";
                    }
                    // The power check adds a third possible part. For example, short on gold and
                    // power gives "Not enough gold or power".
                    if(!game.village.EnoughPower(stats.AjaxWorshipCost()))
                    {
                        if (message.Length > 1)
                            message = message + " or power";
                        else
                            message = message + " power";
                    }
                    game.SetErrorMessage("Not enough" + message);
                    NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
                }
            }
            else
            {
                game.SetErrorMessage("Ajax is already on the battlefield");
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
                return;
            }
        }

        public void MainButton5Hit()
        {
            // Mirrors the Ajax handler for slot 5, using game.AchillesSpawned and favoriteUnit
            // slot 22.
            if (!game.AchillesSpawned)
            {
                if (game.village.AddSoldier(stats.AchillesPop(), stats.AchillesCost(), stats.AchillesWorshipCost()))
                {
                    NeededAssets.GameController.victoryStats.goldSpent += stats.AchillesCost();
                    NeededAssets.GameController.victoryStats.unitsSpawned += 1;
                    game.favoriteUnit[22]++;
                    mainButtons[5].StartCooldown();
                    game.playerUnits.Add(new UnitClasses.Heroes.Achilles(stats.Achillies(), pos, 
                        new UnitClasses.UnitUpgrades.Upgrade()));
                    game.AddScoreSpawn(game.playerUnits.Last().Name);
                    game.SetMessage("Achilles has entered the battle!", Color.White, 1.3f);
                    game.AchillesSpawned = true;
                }
                else
                {
                    string message = "";
                    if (!game.village.EnoughGold(stats.AchillesCost()))
                        message = message + " gold";
                    if (!game.village.EnoughSpace(stats.AchillesPop()))
                    {
                        if (message.Length > 1)
                            message = message + " or space";
                        else
                            message = message + " space";
                    }
                    if (!game.village.EnoughPower(stats.AchillesWorshipCost()))
                    {
                        if (message.Length > 1)
                            message = message + " or power";
                        else
                            message = message + " power";
                    }
                    game.SetErrorMessage("Not enough" + message);
                    NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
                }
            }
            else
            {
                game.SetErrorMessage("Achilles is already on the battlefield");
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
                return;
            }
        }

        /// <summary>
        /// Three checks run in order: the village must be below its gold-generation cap, the
        /// cooldown notification must be inactive, and CanAddWorker(0, 25) must pass. Each failure
        /// gives its own message. A success adds two gold miners in one press and then restarts the
        /// cooldown.
        /// </summary>
        public void MinerButtonHit()
        {
            if (game.village.BelowMaxGoldGen())
            {
                if (!goldIncreaseNotification.active)
                {
                    if (game.village.CanAddWorker(0, 25))
                    {
                        game.village.AddGoldMiner();
                        game.village.AddGoldMiner();
                        goldIncreaseNotification.Reset();
                        game.SetMessage("You have increased your gold generation!", Color.Gold, 1.3f);
                        NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.GetGoldSplash());
                    }
                    else
                    {
                        game.SetErrorMessage("Not enough gold to increase gathering");
                        NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
                    }
                }
                else
                {
                    game.SetErrorMessage("Wait " + goldIncreaseNotification.TimeLeft() + " seconds before doing that again");
                    NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
                }
            }
            else
            {
                game.SetErrorMessage("You already have max gold generation");
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
            }
        }

        /// <summary>
        /// Uses the same three-step gating as the miner button, with a 50-gold affordability check
        /// before calling AddPopulationSpace(20, 50). Unlike the miner path, a success plays no
        /// sound.
        /// </summary>
        public void PopulationButtonHit()
        {
            if (game.village.CanAddPopulationSpace())
            {
                if (!populationIncreaseNotification.active)
                {
                    if (game.village.CanAffordPopulationSpace(50))
                    {
                        game.village.AddPopulationSpace(20, 50);
                        populationIncreaseNotification.Reset();
                        game.SetMessage("You have increased your population space!", Color.Gray, 1.3f);
                    }
                    else
                    {
                        game.SetErrorMessage("Not enough gold to increase population space");
                        NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
                    }
                }
                else
                {
                    game.SetErrorMessage("Wait " + populationIncreaseNotification.TimeLeft() + " seconds before doing that again");
                    NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
                }
            }
            else
            {
                game.SetErrorMessage("You already have max population space");
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
            }
        }

        /// <summary>
        /// A fresh PowerStats supplies the cost on each press. CastGodPower returning false shows
        /// "Not enough power" whatever the reason. On success the power is triggered, button 0's
        /// cooldown starts and the message passes an extra argument of 3.
        /// </summary>
        public void RageButtonHit()
        {
            if (game.village.CastGodPower(new UnitClasses.Abilities.Powers.PowerStats().RageCost()))
            {
                game.RageHit();
                godPowerButtons[0].StartCooldown();
                game.SetMessage("Your soldiers begin to rage!", Color.White, 1.2f, 3);
            }
            else
            {
                game.SetErrorMessage("Not enough power");
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
            }
        }

        /// <summary>
        /// Same pattern as rage, using the frenzy cost and cooldown on button 1.
        /// </summary>
        public void FrenzyButtonHit()
        {
            if (game.village.CastGodPower(new UnitClasses.Abilities.Powers.PowerStats().FrenzyCost()))
            {
                game.FrenzyHit();
                godPowerButtons[1].StartCooldown();
                game.SetMessage("Your soldiers go into a frenzy!", Color.White, 1.2f, 3);
            }
            else
            {
                game.SetErrorMessage("Not enough power");
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
            }
        }
        
        /// <summary>
        /// Same pattern, using the heal cost and cooldown on button 2.
        /// </summary>
        public void HealButtonHit()
        {
            if (game.village.CastGodPower(new UnitClasses.Abilities.Powers.PowerStats().HealCost()))
            {
                game.HealHit();
                godPowerButtons[2].StartCooldown();
                game.SetMessage("The Gods rain healing water on your soldiers!", Color.White, 1.2f, 3);
            }
            else
            {
                game.SetErrorMessage("Not enough power");
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
            }
        }

        /// <summary>
        /// Same pattern, using the storm cost and cooldown on button 3.
        /// </summary>
        public void StormButtonHit()
        {
            if (game.village.CastGodPower(new UnitClasses.Abilities.Powers.PowerStats().StormCost()))
            {
                game.StormHit();
                godPowerButtons[3].StartCooldown();
                game.SetMessage("The Gods begin to smite your enemies!", Color.White, 1.2f, 3);
            }
            else
            {
                game.SetErrorMessage("Not enough power");
                NeededAssets.SoundManager.PlaySound(NeededAssets.SoundLibrary.ButtonClick);
            }
        }

        //Button Controls
        public void CampaignButtonSetUp(GUI.CampaignButtonController.ActiveButtons control)
        {
            
            // Disables every main button at index control.main or above. Unlike the arcade setup
            // there is no run-once guard and no hero reposition, so buttons keep their constructor
            // slots.
            Disable(mainButtonCount, control.main, mainButtons);
        }

        /// <summary>
        /// After this runs with the defaults, indexes 2, 3 and 5 are disabled. Index 4 is
        /// re-enabled and moved two slots left, so the row reads sword, arrow, Ajax.
        /// </summary>
        public void ArcadeButtonSetUp()
        {
            if (newGame)
            {
                newGame = false;
                Disable(mainButtonCount, activeMainButtons, mainButtons);
                FixMainHeroPosition();
            }
        }

        /// <summary>
        /// Because value is incremented first, indexes 0 through value inclusive are enabled and
        /// value + 1 is returned. For example, Enable(6, 2, row) enables 0, 1 and 2 and returns 3.
        /// Indexes at or beyond buttonCount are left alone, and buttonCount must not exceed the
        /// group's length.
        /// </summary>
        public int Enable(int buttonCount, int value, GUI.Button[] buttonGroup)
        {
            value = value + 1;
            for (int index = 0; index < buttonCount; index++)
            {
                if (index < value)
                    buttonGroup[index].SetDisabled(false);
            }
            return value;
        }

        /// <summary>
        /// Re-enables just the one index; positions are left to the caller.
        /// </summary>
        public void Enable(int value, GUI.Button[] buttonGroup)
        {      
            buttonGroup[value].SetDisabled(false);  
        }

        /// <summary>
        /// Disables each index from value up to buttonCount − 1 and never re-enables lower ones. A
        /// value of 0 disables the whole range, and a value of buttonCount or more disables
        /// nothing.
        /// </summary>
        public void Disable(int buttonCount, int value, GUI.Button[] buttonGroup)
        {
            for (int index = 0; index < buttonCount; index++)
            {
                if(index >= value)
                    buttonGroup[index].SetDisabled();
            }
        }

        /// <summary>
        /// Re-enables the hero button first, so it is not counted as disabled. It then moves left
        /// one button width for each disabled main button before it. With arcade defaults, indexes
        /// 2 and 3 are disabled, so it moves 2 widths from slot 4 to slot 2. Calling this twice
        /// moves it again.
        /// </summary>
        public void FixMainHeroPosition()
        {
            mainButtons[heroIndex].SetDisabled(false);
            for (int index = 0; index < heroIndex; index++)
            {
                if (mainButtons[index].IsDisabled())
                {
                    mainButtons[heroIndex].position.X -= buttonDimensions * ScaleSize.X;
                }
            }
        }

        public void UnlockSwordGuy()
        {
        }

        public void UnlockArrowGuy()
        {
        }

        public void UnlockHorseGuy()
        {
        }

        public void UnlockMainHorse()
        {
            // Trace after the arcade setup: enabling index 2 leaves 3 as the highest disabled
            // index before the hero. The hero at 210 scaled is left of button 3 at 310, so it
            // moves right to 310. Achilles at 510 moves left to 410.
            Enable(horseIndex, mainButtons);
            CorrentMainButtonPosition();
        }

        public void UnlockMainRocky()
        {
            // Continuing that trace: with index 3 enabled, nothing before the hero is disabled.
            // The row is repacked, so the hero returns to 410 scaled and Achilles to 510.
            Enable(rockyIndex, mainButtons);
            CorrentMainButtonPosition();
        }

        /// <summary>
        /// Finds the highest disabled index before the hero. Each button after it moves one width
        /// toward that disabled button's X: left if it sits to the right, otherwise right. If none
        /// before the hero is disabled, the row is repacked evenly from button 0's position.
        /// </summary>
        public void CorrentMainButtonPosition()
        {
            // The loop overwrites disabledButton on each hit, so it ends with the highest disabled
            // index below heroIndex. started records whether any was found, since 0 is also a
            // valid index.
            bool started = false;
            int disabledButton = 0;
            for (int index = 0; index < heroIndex; index++)
            {
                if (mainButtons[index].IsDisabled())
                {
                    started = true;
                    disabledButton = index;
                }               
            }
            if (started)
            {
                // Buttons at or before disabledButton keep their positions; only later indexes
                // shift, by exactly one width each.
                for (int index = disabledButton; index < mainButtonCount; index++)
                {
                    if (index > disabledButton)
                    {
                        if (mainButtons[index].position.X > mainButtons[disabledButton].position.X)
                            mainButtons[index].position.X -= buttonDimensions * ScaleSize.X;
                        else
                            mainButtons[index].position.X += buttonDimensions * ScaleSize.X;
                    }
                }
                
            }
            else
            {
                // Repacking sets each X from the previous button's, so disabled buttons also get
                // slots and the row stays anchored at button 0's current X.
                for (int index = 1; index < mainButtonCount; index++)
                {
                    mainButtons[index].position.X = mainButtons[index - 1].position.X + buttonDimensions * ScaleSize.X;
                }
            }
        }

        public void UpdateMeleeButtons()
        {

        }

        public void UpdateRangeButtons()
        {

        }

        public void UpdateHorseButtons()
        {

        }

        public void UpdateRockyButtons()
        {

        }

        /// <summary>
        /// Flips the enabled flag on each hero button, so calling this twice restores the original
        /// state.
        /// </summary>
        public void UpdateHeroButtons()
        {
            foreach (GUI.Button hero in heroButtons)
            {
                hero.ToggleEnabled();
            }
        }

        /// <summary>
        /// Closes any open mini menu, returning to the state the constructor sets.
        /// </summary>
        public void EnterBattle()
        {
            currentMiniMenu = NeededAssets.currentMiniMenuOpen.None;
        }

        /// <summary>
        /// Supplies the labels for the main row. Index 5 gets "HeroButton1", and any index outside
        /// 0 to 6 gets an empty string.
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

    }
}
