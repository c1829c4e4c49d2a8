/*
 * Keeps a count of purchases for each of four team upgrades (damage, armor, health, movement), and
 * reports when a count has reached maxUpgrades. It prices the next purchase of each upgrade from
 * that count and returns fixed per-level increase amounts. FindCost and Update both use the order
 * damage, armor, health, movement, so index 0 to 3 in FindCost matches stat1 to stat4. The
 * Increment methods never check the cap, so callers must test the matching Is...Max method first
 * or a count can pass maxUpgrades.
 */
using Microsoft.Xna.Framework;

namespace TitanTale.NeededAssests.GameStats
{
    class UpgradeStats : BaseGameStats
    {
        /// <summary>
        /// Upgrades for the player's team
        /// </summary>
        private int damageUpgrade, healthUpgrade, movementUpgrade, armorUpgrade;

        internal int DamageUpgrade
        {
            get { return damageUpgrade; }
            set { damageUpgrade = value; }
        }

        internal int HealthUpgrade
        {
            get { return healthUpgrade; }
            set { healthUpgrade = value; }
        }

        internal int MovementUpgrade
        {
            get { return movementUpgrade; }
            set { movementUpgrade = value; }
        }

        internal int ArmorUpgrade
        {
            get { return armorUpgrade; }
            set { armorUpgrade = value; }
        }

        /// <summary>
        /// Counts at or above this value report as maxed. It is a public field, so other code can
        /// raise or lower the cap at runtime.
        /// </summary>
        public int maxUpgrades = 3;

        /// <summary>
        /// Fixed per-level effect sizes. The Get methods return them unchanged and never multiply
        /// them by the current upgrade count.
        /// </summary>
        private int damageIncrease = 3;
        private float armorIncrease = .02f;
        private int healthIncrease = 5;
        private int movementIncrease = 7;

        /// <summary>
        /// Base prices. Each purchase adds one more base price to the next, so the price is base *
        /// (count + 1).
        /// </summary>
        private int damageCost = 75;
        private int armorCost = 75;
        private int healthCost = 50;
        private int movementCost = 25;

        public UpgradeStats()
        {
        }

        /// <summary>
        /// Adds one level with no cap check; IsDamageMax is the guard.
        /// </summary>
        public void IncrementDamage()
        {
            DamageUpgrade += 1;
        }

        public void IncrementHealth()
        {
            HealthUpgrade += 1;
        }

        public void IncrementMovement()
        {
            MovementUpgrade += 1;
        }

        public void IncrementArmor()
        {
            ArmorUpgrade += 1;
        }

        /// <summary>
        /// True once the count reaches maxUpgrades. With the default of 3, counts 0 to 2 return
        /// false and counts of 3 or more return true.
        /// </summary>
        public bool IsDamageMax()
        {
            bool isMax = false;

            if (damageUpgrade >= maxUpgrades)
                isMax = true;

            return isMax;
        }

        public bool IsArmorMax()
        {
            bool isMax = false;

            if (armorUpgrade >= maxUpgrades)
                isMax = true;

            return isMax;
        }

        public bool IsHealthMax()
        {
            bool isMax = false;

            if (healthUpgrade >= maxUpgrades)
                isMax = true;

            return isMax;
        }

        public bool IsMovementMax()
        {
            bool isMax = false;

            if (movementUpgrade >= maxUpgrades)
                isMax = true;

            return isMax;
        }

        /// <summary>
        /// Copies the four counts into the inherited stat strings in damage, armor, health,
        /// movement order. Draw only calls the base, so this order decides which value appears in
        /// each inherited slot.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            stat1 = damageUpgrade.ToString();
            stat2 = armorUpgrade.ToString();
            stat3 = healthUpgrade.ToString();
            stat4 = movementUpgrade.ToString();
        }

        public override void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        public int GetDamage()
        {
            return damageIncrease;
        }

        public float GetArmor()
        {
            return armorIncrease;
        }

        public int GetHealth()
        {
            return healthIncrease;
        }

        public int GetMovement()
        {
            return movementIncrease;
        }



        /// <summary>
        /// Example: with damageUpgrade at 2, the next purchase costs 75 + 2 * 75 = 225. At 0 it
        /// costs the base 75.
        /// </summary>
        public int DamageCost()
        {
            return damageCost + (damageUpgrade * damageCost);
        }

        public int ArmorCost()
        {
            return armorCost + (armorUpgrade * armorCost);
        }

        public int HealthCost()
        {
            return healthCost + (healthUpgrade * healthCost);
        }

        public int MovementCost()
        {
            return movementCost + (movementUpgrade * movementCost);
        }

        /// <summary>
        /// 0 is damage, 1 armor, 2 health and 3 movement. Any other index matches no case and
        /// returns 0.
        /// </summary>
        public int FindCost(int index)
        {
            int cost = 0;

            switch (index)
            {
                case 0:
                    cost = DamageCost();
                    break;
                case 1:
                    cost = ArmorCost();
                    break;
                case 2:
                    cost = HealthCost();
                    break;
                case 3:
                    cost = MovementCost();
                    break;
            }

            return cost;
        }
    }
}
