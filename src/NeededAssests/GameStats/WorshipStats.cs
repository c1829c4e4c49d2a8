/*
 * Tracks two worship upgrades, the worship increase and the multiplier, each capped at
 * maxUpgrades, and prices each next purchase from its current count. It also holds four ability
 * cooldowns, read by name or through FindCooldown with indices 0 to 3. Update turns the two counts
 * into stat1 and stat2, and Draw renders them as two icon-and-value rows. The Increment methods do
 * not check the cap, so IsCapMax and IsMultiplierMax must be tested before buying.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TitanTale.NeededAssests.GameStats
{
    class WorshipStats : BaseGameStats
    {
        /// <summary>
        /// Stats for the worship level of the player
        /// </summary>
        private int increaseWorship, worshipMultiplier;

        /// <summary>
        /// Private cap shared by both worship upgrades. Unlike UpgradeStats, it cannot be changed
        /// from outside.
        /// </summary>
        private int maxUpgrades = 3;

        /// <summary>
        /// Fixed amounts returned by IncreaseAmount and MultiplierAmount. They do not scale with
        /// the upgrade counts.
        /// </summary>
        private int increaseAmount = 25;
        private float multiplierAmount = 1;

        private int increaseCost = 35;
        private int multiplierCost = 80;

        /// <summary>
        /// Starting cooldowns for the four abilities. The public setters let other code overwrite
        /// them, and FindCooldown returns whatever value is current.
        /// </summary>
        private float rageCooldown = 30, frenzyCooldown = 30, healCooldown = 150, stormCooldown = 180;

        internal int IncreaseWorship
        {
            get { return increaseWorship; }
            set { increaseWorship = value; }
        }

        internal int WorshipMultiplier
        {
            get { return worshipMultiplier; }
            set { worshipMultiplier = value; }
        }

        /// <summary>
        /// Adds one level without checking the cap; IsCapMax is the guard.
        /// </summary>
        public void IncrementIncrease()
        {
            IncreaseWorship += 1; 
        }

        public void IncrementMultiplier()
        {
            WorshipMultiplier += 1;
        }

        /// <summary>
        /// Checks the increase upgrade against the cap. With the default of 3, it returns true at a
        /// count of 3 or more.
        /// </summary>
        public bool IsCapMax()
        {
            bool isMax = false;

            if (IncreaseWorship >= maxUpgrades)
                isMax = true;

            return isMax;
        }

        public bool IsMultiplierMax()
        {
            bool isMax = false;

            if (WorshipMultiplier >= maxUpgrades)
                isMax = true;

            return isMax;
        }

        public override void Update(GameTime gameTime)
        {
            stat1 = IncreaseWorship.ToString();
            stat2 = worshipMultiplier.ToString();
        }

        /// <summary>
        /// Draws only two rows instead of calling the base. Icon1 sits at position with stat1 one
        /// offset to its right. Icon2 and stat2 form the same pair one offset lower.
        /// </summary>
        public override void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(this.Icon1, position, Color.White);
            spriteBatch.DrawString(this.font, this.stat1, new Vector2(position.X + offset, position.Y), Color.White);
            spriteBatch.Draw(this.Icon2, new Vector2(position.X, position.Y + offset), Color.White);
            spriteBatch.DrawString(this.font, this.stat2, new Vector2(position.X + offset, position.Y + offset), Color.White);
        }

        public int IncreaseAmount()
        {
            return increaseAmount;
        }

        public float MultiplierAmount()
        {
            return multiplierAmount;
        }



        /// <summary>
        /// The price grows by one base per level. With increaseWorship at 1, the cost is 35 + 1 *
        /// 35 = 70; with worshipMultiplier at 2, MultiplierCost gives 80 + 2 * 80 = 240.
        /// </summary>
        public int IncreaseCost()
        {
            return increaseCost + (increaseWorship * increaseCost);
        }

        public int MultiplierCost()
        {
            return multiplierCost + (worshipMultiplier * multiplierCost);
        }

        /// <summary>
        /// 0 is the increase cost and 1 is the multiplier cost. Any other index returns 0.
        /// </summary>
        public int FindWorshipCosts(int index)
        {
            int cost = 0;

            switch (index)
            {
                case 0:
                    cost = IncreaseCost();
                    break; 
                case 1: 
                    cost = MultiplierCost();
                    break; 
            }

            return cost;
        }

        public float RageCooldown
        {
            get { return rageCooldown; }
            set { rageCooldown = value; }
        }
        public float FrenzyCooldown
        {
            get { return frenzyCooldown; }
            set { frenzyCooldown = value; }
        }
        public float HealCooldown
        {
            get { return healCooldown; }
            set { healCooldown = value; }
        }
        public float StormCooldown
        {
            get { return stormCooldown; }
            set { stormCooldown = value; }
        }

        /// <summary>
        /// 0 is rage, 1 frenzy, 2 heal and 3 storm, read through the properties so any values set
        /// at runtime are returned. Any other index returns 0.
        /// </summary>
        public float FindCooldown(int index)
        {
            float cooldown = 0;

            switch (index)
            {
                case 0:
                    cooldown = this.RageCooldown;
                    break;
                case 1:
                    cooldown = this.FrenzyCooldown;
                    break;
                case 2:
                    cooldown = this.HealCooldown;
                    break;
                case 3:
                    cooldown = this.StormCooldown;
                    break;
            }

            return cooldown;
        }
    }
}
