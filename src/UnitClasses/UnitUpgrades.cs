/*
 * Collects upgrade bonuses as running totals. Each Upgrade method adds its argument to one rating,
 * ApplyUpgrades copies all four into a new Upgrade struct without clearing them, and ResetUpgrades
 * sets every rating back to 0.
 */
namespace TitanTale.UnitClasses {
    class UnitUpgrades {
        public struct  Upgrade {
            public int health;
            public int damage;
            public float armor;
            public int movement;
        }

        int damageRating;
        float armorRating;
        int movementRating;
        int healthRating;

        public UnitUpgrades() {

        }

        /// <summary>
        /// Repeated calls return the same totals until another upgrade or a reset, e.g.
        /// UpgradeDamage(3) twice gives damage 6.
        /// </summary>
        public Upgrade ApplyUpgrades() {
            Upgrade upgrade = new Upgrade();
            upgrade.health = healthRating;
            upgrade.damage = damageRating;
            upgrade.armor = armorRating;
            upgrade.movement = movementRating;
            return upgrade;
        }

        public void UpgradeDamage(int attackValue) {
            damageRating += attackValue;
        }

        public void UpgradeArmor(float armorValue) {
            armorRating += armorValue;
        }

        public void UpgradeMovement(int moveValue) {
            movementRating += moveValue;
        }

        public void UpgradeHealth(int healthValue) {
            healthRating += healthValue;
        }

        public void ResetUpgrades() {
            damageRating = 0;
            armorRating = 0;
            movementRating = 0;
            healthRating = 0;
        }

    }
}
