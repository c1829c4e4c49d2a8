/*
 * Tracks which option a player has picked on each tab of the village control panel and answers
 * questions about those picks. The button-hit methods store a choice in one of five private
 * selection fields. CheckUnlock, CheckUpgrade and CheckWorship then read those fields and ask the
 * matching stats object whether that option has reached its maximum, so a pick must be made before
 * its check means anything. ResetButtonStates sets every selection back to None. The Get...Texture
 * methods turn a zero-based slot index into a texture name string, and Toggle, CheckVillageState
 * and StartCooldown act on Button objects passed in by the caller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using TitanTale.GUI;
using TitanTale.NeededAssets;
using TitanTale.NeededAssests.GameStats;

namespace TitanTale.NeededAssests.ButtonControls
{
    class VillageButtonControl
    {
        /// <summary>
        /// Each instance creates its own five stats objects, and the Check methods query these
        /// fields rather than any data passed in.
        /// </summary>
        private WorshipStats worshipStats = new WorshipStats();
        private UpgradeStats upgradeStats = new UpgradeStats();
        private UnlockStats unlockStats = new UnlockStats();
        private PopulationStats popStats = new PopulationStats();
        private WorkerStats workerStats = new WorkerStats();

        /// <summary>
        /// Unlike the other selection enums, None here is 3 rather than 0, so the default value of
        /// this type is Farmer; that is why workerState is set to None explicitly below.
        /// </summary>
        private enum WorkerSelectState { Farmer =0, Miner = 1, Worshipper = 2, None = 3 };
        private enum PopulationState { None = 0, Small = 1, Medium = 2, Large = 3 };
        /// <summary>
        /// Sword to Rocky are numbered 1 to 4, one above the zero-based indices GetUnlockTexture
        /// uses for the same order, so an enum value cast to int cannot be passed there directly.
        /// The same offset holds between UpgradeStates and GetUpgradeTexture, and between
        /// WorshipStates and GetWorshipTexture.
        /// </summary>
        private enum UnlockStates {None = 0, Sword = 1, Arrow = 2, Horse = 3, Rocky=4 };
        private enum UpgradeStates { None = 0, Damage = 1, Armor = 2 , Health = 3, Movement = 4};
        private enum WorshipStates { None = 0, Increase = 1, Multiplier = 2 };
        /// <summary>
        /// Public so other code can read which panel is active; CheckVillageState is the only
        /// method here that writes it.
        /// </summary>
        public VillageStates villageState;

        /// <summary>
        /// Current pick on each tab, where None means nothing is selected; ResetButtonStates
        /// returns all five to None.
        /// </summary>
        private WorkerSelectState workerState = WorkerSelectState.None;
        private PopulationState popState = PopulationState.None;
        private UnlockStates unlockState = UnlockStates.None;
        private UpgradeStates upgradeState = UpgradeStates.None;
        private WorshipStates worshipState = WorshipStates.None;

        internal Button[] powerbuttons;

        /// <summary>
        /// Four matches the number of unlock options handled by GetUnlockTexture and CheckUnlock.
        /// </summary>
        protected int unlockCount = 4;

        /// <summary>
        /// Plain get and set wrapper over isArcade, which starts as false.
        /// </summary>
        public bool IsArcade
        {
            get { return isArcade; }
            set { isArcade = value; }
        }

        bool isArcade = false;

        public VillageButtonControl(GameController controller, bool isArcade)
        {
        }

        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch, UnitButtonControl unitControl)
        {

        }

        public void UpdateTimer(GameTime gameTime)
        {
            
        }

        public void Draw(SpriteBatch spriteBatch, UnitButtonControl unitControl)
        {
            
        }

        //The interaction for the main buttons on the side of the control panel
        public void MainWorkerButtonHit()
        {
        }

        public void MainPopulationButtonHit()
        {
        }

        public void MainUnlockButtonHit()
        {
        }

        public void MainUpgradeButtonHit()
        {
        }

        public void MainWorshipButtonHit()
        {
        }

        public void EnterVillage()
        {
        }

        public void RageHit()
        {
        }

        public void HealHit()
        {
        }

        public void StormHit()
        {
        }

        public void FrenzyHit()
        {                        
        }

        //The interaction for buttons on the main panel

        public void WorkerButton0Hit()
        {
            // Worker slots 0, 1 and 2 select Farmer, Miner and Worshipper, the same order
            // GetWorkerTexture uses; a later hit on another slot overwrites the choice.
            workerState = WorkerSelectState.Farmer;
        }

        public void WorkerButton1Hit()
        {
            workerState = WorkerSelectState.Miner;
        }

        public void WorkerButton2Hit()
        {
            workerState = WorkerSelectState.Worshipper;
        }

        public void AddHit()
        {
        }

        public void MinusHit()
        {
        }

        public void PopulationButton0Hit()
        {
            popState = PopulationState.Small;
        }

        public void PopulationButton1Hit()
        {
        }

        public void PopulationButton2Hit()
        {
        }

        public void ConfirmPopulationHit()
        {
        }

        public void UnlockButton0Hit()
        {
            // Unlock slots 0 to 3 select Sword, Arrow, Horse and Rocky in the same order as
            // GetUnlockTexture, and each hit replaces any earlier unlock pick.
            unlockState = UnlockStates.Sword;
        }

        public void UnlockButton1Hit()
        {
            unlockState = UnlockStates.Arrow;
        }
        
        public void UnlockButton2Hit()
        {
            unlockState = UnlockStates.Horse;
        }

        public void UnlockButton3Hit()
        {
            unlockState = UnlockStates.Rocky;
        }

        public void ConfirmUnlockHit()
        {
        }

        public void UpgradeButton0Hit()
        {
            // Upgrade slots 0 to 3 select Damage, Armor, Health and Movement, matching the order
            // in GetUpgradeTexture.
            upgradeState = UpgradeStates.Damage;
        }

        public void UpgradeButton1Hit()
        {
            upgradeState = UpgradeStates.Armor;
        }

        public void UpgradeButton2Hit()
        {
            upgradeState = UpgradeStates.Health;
        }

        public void UpgradeButton3Hit()
        {
            upgradeState = UpgradeStates.Movement;
        }

        public void ConfirmUpgradeHit()
        {
        }

        public void WorshipButton0Hit()
        {
            // Slot 0 picks Increase and slot 1 picks Multiplier; CheckWorship then asks
            // worshipStats about the cap or the multiplier.
            worshipState = WorshipStates.Increase;
        }

        public void WorshipButton1Hit()
        {
            worshipState = WorshipStates.Multiplier;
        }

        public void ConfirmWorshipHit()
        {
        }

        /// <summary>
        /// Sets the enabled flag of every button in the group to the same value. An empty array
        /// changes nothing, and a null array throws when the foreach starts.
        /// </summary>
        public void Toggle(bool value, Button[] buttonGroup)
        {
            foreach (Button button in buttonGroup)
                button.SetEnabled(value);
        }

        /// <summary>
        /// Maps a zero-based slot index to a texture name. Any index outside 0 to 2, including a
        /// negative one, matches no case and returns the empty string it started with. For example,
        /// GetPopTexture(1) returns "MedPop" and GetPopTexture(3) returns "".
        /// </summary>
        public string GetPopTexture(int count)
        {            
            string texture="";
            switch(count)
            {
                case 0:
                    {
                        texture = "PopulationButton";
                        break;
                    }
                case 1:
                    {
                        texture = "MedPop";
                        break;
                    }
                case 2:
                    {
                        texture = "LargePop";
                        break;
                    }
            }
            return texture;
        }

        /// <summary>
        /// Same pattern for unlock slots 0 to 3; index 4 or above, or below 0, returns the empty
        /// string.
        /// </summary>
        public string GetUnlockTexture(int count)
        {
            string texture = "";
            switch (count)
            {
                case 0:
                    {
                        texture = "UnlockSwordButton";
                        break;
                    }
                case 1:
                    {
                        texture = "UnlockArrowButton";
                        break;
                    }
                case 2:
                    {
                        texture = "UnlockHorseButton";
                        break;
                    }
                case 3:
                    {
                        texture = "UnlockRockyButton";
                        break;
                    }
            }
            return texture;
        }

        /// <summary>
        /// Worker slots 0 to 2 give a name; any other index gives the empty string.
        /// </summary>
        public string GetWorkerTexture(int count)
        {
            string texture = "";
            switch (count)
            {
                case 0:
                    {
                        texture = "FarmerButton";
                        break;
                    }
                case 1:
                    {
                        texture = "MinerButton";
                        break;
                    }
                case 2:
                    {
                        texture = "WorshipperButton";
                        break;
                    }
            }
            return texture;
        }

        /// <summary>
        /// Power slots 0 to 3 give Rage, Frenzy, Heal and Storm in that order; any other index
        /// gives the empty string.
        /// </summary>
        public string GetPowerTexture(int count)
        {
            string texture = "";
            switch(count)
            {
                case 0:
                    {
                        texture = "Rage";
                        break;
                    }
                case 1:
                    {
                        texture = "Frenzy";
                        break;
                    }
                case 2:
                    {
                        texture = "Heal";
                        break;
                    }
                case 3:
                    {
                        texture = "Storm";
                        break;
                    }
            }
            return texture;
        }

        /// <summary>
        /// Upgrade slots 0 to 3 give a name; any other index gives the empty string.
        /// </summary>
        public string GetUpgradeTexture(int count)
        {
            string texture = "";
            switch (count)
            {
                case 0:
                    {
                        texture = "DamageUpgradeButton";
                        break;
                    }
                case 1:
                    {
                        texture = "ArmorUpgradeButton";
                        break;
                    }
                case 2:
                    {
                        texture = "HealthUpgradeButton";
                        break;
                    }
                case 3:
                    {
                        texture = "MovementUpgradeButton";
                        break;
                    }
            }
            return texture;
        }

        /// <summary>
        /// Only indices 0 and 1 give a name; every other index returns the empty string.
        /// </summary>
        public string GetWorshipTexture(int count)
        {
            string texture = "";
            switch(count)
            {
                case 0:
                    {
                        texture = "IncreaseWorshipCap";
                        break;
                    }
                case 1:
                    {
                        texture = "WorshipMultiplierButton";
                        break;
                    }
            }
            return texture;
        }

        public void DrawWorkerImages(SpriteBatch spritebatch)
        {
        }

        public void DrawPopulationImages(SpriteBatch spriteBatch)
        {
        }

        public void DrawUpgradeImages(SpriteBatch spriteBatch)
        {
        }

        public void DrawUnlockImages(SpriteBatch spriteBatch)
        {
        }

        public void DrawWorshipImages(SpriteBatch spriteBatch)
        {
        }

        public void DrawMaxImage(SpriteBatch spriteBatch, Vector2 position)
        {
        }

        /// <summary>
        /// The last call wins: checking an enabled button and then a disabled one leaves
        /// villageState as None, whatever state the first call set.
        /// </summary>
        public void CheckVillageState( Button button, VillageStates state)
        {
            //If the button is enabled, set the village state to the button state,
            //if it isn't, make the village state none

            if (button.IsEnabled())
                villageState = state;
            else villageState = VillageStates.None;
        }
        /// <summary>
        /// Clears only the five selection fields, while villageState and the stats objects keep
        /// their values. Afterwards every Check method returns false until a new pick is made.
        /// </summary>
        public void ResetButtonStates()
        {
            workerState = WorkerSelectState.None;
            upgradeState = UpgradeStates.None;
            unlockState = UnlockStates.None;            
            popState = PopulationState.None;
            worshipState = WorshipStates.None;
        }

        /// <summary>
        /// Returns true only when an unlock is selected and its stats report it at maximum. With
        /// unlockState at None no case matches, so val stays false. For example, after
        /// UnlockButton2Hit the result is whatever unlockStats.IsHorseMax() returns.
        /// </summary>
        public bool CheckUnlock()
        {
            bool val = false;
            switch (unlockState)
            {
                case UnlockStates.Sword:
                    {
                        if (unlockStats.IsSwordMax())
                            val = true;
                        break;
                    }
                case UnlockStates.Arrow:
                    {
                        if (unlockStats.IsArrowMax())
                            val = true;
                        break;
                    }
                case UnlockStates.Horse:
                    {
                        if (unlockStats.IsHorseMax())
                            val = true;
                        break;
                    }
                case UnlockStates.Rocky:
                    {
                        if (unlockStats.IsRockyMax())
                            val = true;
                        break;
                    }
            }
            return val;
        }

        /// <summary>
        /// Works like CheckUnlock, but over upgradeState and upgradeStats: None gives false, and
        /// each other state asks its own Is...Max method.
        /// </summary>
        public bool CheckUpgrade()
        {
            bool val = false;
            switch (upgradeState)
            {
                case UpgradeStates.Damage:
                    {
                        if (upgradeStats.IsDamageMax())
                            val = true;
                        break;
                    }
                case UpgradeStates.Armor:
                    {
                        if (upgradeStats.IsArmorMax())
                            val = true;
                        break;
                    }
                case UpgradeStates.Health:
                    {
                        if (upgradeStats.IsHealthMax())
                            val = true;
                        break;
                    }
                case UpgradeStates.Movement:
                    {
                        if (upgradeStats.IsMovementMax())
                            val = true;
                        break;
                    }
            }
            return val;
        }

        /// <summary>
        /// Same pattern with two cases: Increase asks IsCapMax, Multiplier asks IsMultiplierMax,
        /// and None returns false.
        /// </summary>
        public bool CheckWorship()
        {
            bool val = false;
            switch (worshipState)
            {
                case WorshipStates.Increase:
                    {
                        if (worshipStats.IsCapMax())
                            val = true;
                        break;
                    }
                case WorshipStates.Multiplier:
                    {
                        if (worshipStats.IsMultiplierMax())
                            val = true;
                        break;
                    }
            }
            return val;
        }

        /// <summary>
        /// Passes straight through to the button's own StartCooldown, so the cooldown behaviour is
        /// decided by Button.
        /// </summary>
        public void StartCooldown(Button button)
        {
            button.StartCooldown();
        }
    }
}
