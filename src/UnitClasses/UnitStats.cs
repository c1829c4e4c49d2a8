/*
 * Builds the combat profile of each unit type as a Stats value, and holds the population, purchase
 * cost, loot and worship figures that go with them. Each factory method fills a fresh Stats struct
 * from fixed numbers, a texture from TextureLibrary.Instance and the scale in TitanTale.ScaleSize,
 * and returns it by value. Soldier factories take an isEnemy flag that negates movement, switches
 * texture and name, and picks AIBonus instead of playerBonus. SetDifficulty must run before the
 * factories whose results should carry the new player bonus. Find reaches the int getters by
 * building a method name from two strings and calling it through reflection.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using TitanTale.NeededAssets;

namespace TitanTale.UnitClasses {
    class UnitStats {
        /// <summary>
        /// Stats is a value type, so each factory result is an independent copy. Fields a factory
        /// leaves unset keep their defaults (0, null, Vector2.Zero), as bonus and targetOffset do
        /// in Door.
        /// </summary>
        public struct Stats {
            /// <summary>
            /// Signed speed: positive for player units, and negative for enemy soldiers and every
            /// giant. Door is 1 on the player side and 0 on the enemy side.
            /// </summary>
            public float movement;
            /// <summary>
            /// Most units take attackSpeed from the shared static fields below. attackRange is a
            /// plain number per unit, from 0 for Hades and Door up to 500 for Rocky1.
            /// </summary>
            public float attackSpeed, attackRange;
            /// <summary>
            /// Starting health ranges from 30 for ArrowGuy1 to 2100 for Hades. Upgrades are not
            /// folded in here.
            /// </summary>
            public float health;
            /// <summary>
            /// In every factory minDamage is at or below maxDamage; Hades and Door set both to 0.
            /// </summary>
            public float minDamage, maxDamage;
            /// <summary>
            /// Most units use a fraction between .05 and .6, but Rocky2 and Rocky3 store 8.
            /// </summary>
            public float armor;
            /// <summary>
            /// The Texture2D is a reference type, so Stats holds a reference to the object
            /// TextureLibrary returned, not a copy of the image.
            /// </summary>
            public Texture2D texture;
            public Vector2 scale;
            public float targetOffset;
            /// <summary>
            /// Many names line up with a getter once a suffix is added for Find, e.g.
            /// "EnemyHorseGuy2" plus "LootValue" or "SwordGuy1" plus "Cost".
            /// </summary>
            public string name;
            /// <summary>
            /// Copied from playerBonus or AIBonus at the moment the factory runs, so a later
            /// SetDifficulty does not change Stats already built.
            /// </summary>
            public float bonus;
        }

        /// <summary>
        /// playerBonus starts at 1.2 and only SetDifficulty reassigns it. No code here assigns
        /// AIBonus after its initial 1.0.
        /// </summary>
        float playerBonus = 1.2f, AIBonus = 1.0f;

        /// <summary>
        /// These are public static, so every UnitStats instance shares them and outside code can
        /// change them. Factories read them on each call, so a change reaches only Stats built
        /// afterwards.
        /// </summary>
        public static float sword1AttackSpeed = 1.1f, sword2AttackSpeed = 1.075f, sword3AttackSpeed = 1.05f;
        public static float arrow1AttackSpeed = 1.75f, arrow2AttackSpeed = 1.75f, arrow3AttackSpeed = 1.75f;
        public static float horse1AttackSpeed = 1.1f, horse2AttackSpeed = 1.1f, horse3AttackSpeed = 1.1f;
        public static float rockyAttackSpeed = 2, ajaxAttackSpeed = 1.1f, achillesAttackSpeed = .8f;
        /// <summary>
        /// Hades has an attack speed of 0, matching its zero range and damage.
        /// </summary>
        public static float medusaAttackSpeed = 1.1f, cyclopsAttackSpeed = 1.0f, cerberusAttackSpeed = 1.0f, hadesAttackSpeed = 0;
        public static float alcyoneusAttackSpeed = 1.1f, criusAttackSpeed = 1.0f, eurymedonAttackSpeed = 1.0f, hundredHandedBeastAttackSpeed = 1.0f, kronosAttackSpeed = 1.0f;

        /// <summary>
        /// The population each buyable player unit takes, read through the ...Pop getters. The
        /// giants and Rocky2/Rocky3 have no entry.
        /// </summary>
        int swordGuy1Pop = 2;
        int swordGuy2Pop = 2;
        int swordGuy3Pop = 2;
        int arrowGuy1Pop = 2;
        int arrowGuy2Pop = 2;
        int arrowGuy3Pop = 2;
        int horseGuy1Pop = 3;
        int horseGuy2Pop = 3;
        int horseGuy3Pop = 3;
        int rocky1Pop = 10;
        int ajaxPop = 5;
        int achillesPop = 5;

        /// <summary>
        /// The purchase price of each buyable player unit, read through the ...Cost getters.
        /// </summary>
        int swordGuy1Cost = 10;
        int swordGuy2Cost = 15;
        int swordGuy3Cost = 20;
        int arrowGuy1Cost = 10;
        int arrowGuy2Cost = 15;
        int arrowGuy3Cost = 20;
        int horseGuy1Cost = 25;
        int horseGuy2Cost = 35;
        int horseGuy3Cost = 25;
        int rocky1Cost = 100;
        int ajaxCost = 75;
        int achillesCost = 75;

        /// <summary>
        /// The reward for defeating each enemy soldier or giant, read through the ...LootValue
        /// getters. Field names use the Enemy-prefixed form that enemy Stats names carry.
        /// </summary>
        int enemySwordGuy1LootValue = 1;
        int enemySwordGuy2LootValue = 1;
        int enemySwordGuy3LootValue = 1;
        int enemyArrowGuy1LootValue = 1;
        int enemyArrowGuy2LootValue = 1;
        int enemyArrowGuy3LootValue = 1;
        int enemyHorseGuy1LootValue = 2;
        int enemyHorseGuy2LootValue = 2;
        int enemyHorseGuy3LootValue = 2;
        int enemyRocky1LootValue = 10;
        int medusaLootValue = 5;
        int cyclopseLootValue = 5;
        int cerberusLootValue = 10;
        int hadesLootValue = 200;
        int alcyoneusLootValue = 100;
        int criusLootValue = 100;
        int eurymedonLootValue = 100;
        int hundredHandedOneLootValue = 100;
        int kronosLootValue = 100;

        /// <summary>
        /// The two heroes have a worship price separate from their purchase cost.
        /// </summary>
        int ajaxWorshipCost = 40;
        int achillesWorshipCost = 40;

        int costDif = 2;

        /// <summary>
        /// A targetOffset for each soldier class, shared by all three tiers of that class. Heroes
        /// and giants set literal offsets in their own factories instead.
        /// </summary>
        float swordTargetOffset = 15;
        float arrowTargetOffset = 10;
        float horseTargetOffset = 50;
        float rockyTargetOffset = 50;

        public UnitStats() {
        }
        /// <summary>
        /// Maps difficulty 0, 1 and 2 to a playerBonus of 1.25, 1.11 and 1. Any other value keeps
        /// the previous bonus, which is 1.2 on a new instance.
        /// </summary>
        public void SetDifficulty(int difficulty) {
            switch (difficulty) {
                case 0: {
                        playerBonus = 1.25f;
                        break;
                    }
                case 1: {
                        playerBonus = 1.11f;
                        break;
                    }
                case 2: {
                        playerBonus = 1;
                        break;
                    }
            }
        }
        /// <summary>
        /// isEnemy defaults to true, so a call with no argument builds the enemy version. SwordGuy2
        /// through Rocky3 follow the same pattern with their own numbers.
        /// </summary>
        public Stats SwordGuy1(bool isEnemy = true) {
            Stats info = new Stats();
            // Movement is set positive first and negated only for enemies, e.g. 90 becomes -90 for
            // EnemySwordGuy1.
            info.movement = 90;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemySwordGuyWalk;
                info.name = "EnemySwordGuy1";
                // The bonus is taken after the branch, so enemy and player copies of the same tier
                // can differ only in sign, texture, name and bonus.
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.SwordGuyWalk;
                info.name = "SwordGuy1";
                info.bonus = playerBonus;
            }
            info.attackSpeed = sword1AttackSpeed;
            info.attackRange = 50;
            info.health = 80;
            info.minDamage = 10;
            info.maxDamage = 14;
            info.armor = .3f;
            // ScaleSize is a Vector2, a struct, so each Stats gets its own copy of the value.
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = swordTargetOffset;
            return info;
        }
        public Stats SwordGuy2(bool isEnemy = true) {
            Stats info = new Stats();
            info.movement = 92.5f;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemySwordGuyWalk;
                info.name = "EnemySwordGuy2";
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.SwordGuyWalk;
                info.name = "SwordGuy2";
                info.bonus = playerBonus;
            }
            info.attackSpeed = sword2AttackSpeed;
            info.attackRange = 50;
            info.health = 100;
            info.minDamage = 14;
            info.maxDamage = 18;
            info.armor = .33f;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = swordTargetOffset;
            return info;
        }
        public Stats SwordGuy3(bool isEnemy = true) {
            Stats info = new Stats();
            info.movement = 95;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemySwordGuyWalk;
                info.name = "EnemySwordGuy3";
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.SwordGuyWalk;
                info.name = "SwordGuy3";
                info.bonus = playerBonus;
            }
            info.attackSpeed = sword3AttackSpeed;
            info.attackRange = 50;
            info.health = 120;
            info.minDamage = 18;
            info.maxDamage = 22;
            info.armor = .36f;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = swordTargetOffset;
            return info;
        }
        /// <summary>
        /// Arrow tiers trade health for reach: health 30/35/40 against range 400/425/450, compared
        /// with a range of 50 for swords.
        /// </summary>
        public Stats ArrowGuy1(bool isEnemy = true) {
            Stats info = new Stats();
            info.movement = 62;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemyArrowGuyWalk;
                info.name = "EnemyArrowGuy1";
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.ArrowGuyWalk;
                info.name = "ArrowGuy1";
                info.bonus = playerBonus;
            }
            // Texture2D is a reference type, so this sets Name on the texture object returned by
            // TextureLibrary itself, for whichever side was chosen, not on anything stored only in
            // this Stats.
            info.texture.Name = "Bow";
            info.attackSpeed = arrow1AttackSpeed;
            info.attackRange = 400;
            info.health = 30;
            info.minDamage = 8;
            info.maxDamage = 10;
            info.armor = .05f;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = arrowTargetOffset;
            return info;
        }
        public Stats ArrowGuy2(bool isEnemy = true) {
            Stats info = new Stats();
            info.movement = 64;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemyArrowGuyWalk;
                info.name = "EnemyArrowGuy2";
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.ArrowGuyWalk;
                info.name = "ArrowGuy2";
                info.bonus = playerBonus;
            }
            info.attackSpeed = arrow2AttackSpeed;
            info.attackRange = 425;
            info.health = 35;
            info.minDamage = 12;
            info.maxDamage = 14;
            info.armor = .075f;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = arrowTargetOffset;
            return info;
        }
        public Stats ArrowGuy3(bool isEnemy = true) {
            Stats info = new Stats();
            info.movement = 66;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemyArrowGuyWalk;
                info.name = "EnemyArrowGuy3";
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.ArrowGuyWalk;
                info.name = "ArrowGuy3";
                info.bonus = playerBonus;
            }
            info.attackSpeed = arrow3AttackSpeed;
            info.attackRange = 450;
            info.health = 40;
            info.minDamage = 16;
            info.maxDamage = 18;
            info.armor = .1f;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = arrowTargetOffset;
            return info;
        }
        /// <summary>
        /// Horse tiers are the fastest soldiers (120/125/130) with a range of 75 and the widest
        /// targetOffset among soldiers.
        /// </summary>
        public Stats HorseGuy1(bool isEnemy = true) {
            Stats info = new Stats();
            info.movement = 120;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemyHorseGuyWalk;
                info.name = "EnemyHorseGuy1";
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.HorseGuyWalk;
                info.name = "HorseGuy1";
                info.bonus = playerBonus;
            }
            info.attackSpeed = horse1AttackSpeed;
            info.attackRange = 75;
            info.health = 150;
            info.minDamage = 12;
            info.maxDamage = 18;
            info.armor = .35f;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = horseTargetOffset;
            return info;
        }
        public Stats HorseGuy2(bool isEnemy = true) {
            Stats info = new Stats();
            info.movement = 125;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemyHorseGuyWalk;
                info.name = "EnemyHorseGuy2";
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.HorseGuyWalk;
                info.name = "HorseGuy2";
                info.bonus = playerBonus;
            }
            info.attackSpeed = horse2AttackSpeed;
            info.attackRange = 75;
            info.health = 170;
            info.minDamage = 18;
            info.maxDamage = 21;
            info.armor = .38f;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = horseTargetOffset;
            return info;
        }
        public Stats HorseGuy3(bool isEnemy = true) {
            Stats info = new Stats();
            info.movement = 130;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemyHorseGuyWalk;
                info.name = "EnemyHorseGuy3";
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.HorseGuyWalk;
                info.name = "HorseGuy3";
                info.bonus = playerBonus;
            }
            info.attackSpeed = horse3AttackSpeed;
            info.attackRange = 75;
            info.health = 190;
            info.minDamage = 21;
            info.maxDamage = 25;
            info.armor = .40f;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = horseTargetOffset;
            return info;
        }
        /// <summary>
        /// Rocky1 is the only catapult tier with population, cost and loot entries. The Rocky2 and
        /// Rocky3 names have no matching getter, so Find throws for them.
        /// </summary>
        public Stats Rocky1(bool isEnemy = true) {
            Stats info = new Stats();
            info.movement = 50;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemyCatapultWalk;
                info.name = "EnemyRocky1";
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.CatapultWalk;
                info.name = "Rocky1";
                info.bonus = playerBonus;
            }
            info.attackSpeed = rockyAttackSpeed;
            info.attackRange = 500;
            info.health = 100;
            info.minDamage = 20;
            info.maxDamage = 30;
            info.armor = .375f;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = rockyTargetOffset;
            return info;
        }
        public Stats Rocky2(bool isEnemy = true) {
            Stats info = new Stats();
            info.movement = 90.0f;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemyCatapultWalk;
                info.name = "EnemyRocky2";
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.CatapultWalk;
                info.name = "Rocky2";
                info.bonus = playerBonus;
            }
            // This is a literal speed rather than rockyAttackSpeed, so changing the static fields
            // does not reach Rocky2 or Rocky3.
            info.attackSpeed = 1.1f;
            info.attackRange = 275;
            info.health = 90;
            info.minDamage = 25;
            info.maxDamage = 30;
            info.armor = 8;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = rockyTargetOffset;
            return info;
        }
        public Stats Rocky3(bool isEnemy = true) {
            Stats info = new Stats();
            info.movement = 100;
            if (isEnemy) {
                info.movement *= -1;
                info.texture = TextureLibrary.Instance.EnemyCatapultWalk;
                info.name = "EnemyRocky3";
                info.bonus = AIBonus;
            }
            else {
                info.texture = TextureLibrary.Instance.CatapultWalk;
                info.name = "Rocky3";
                info.bonus = playerBonus;
            }
            info.attackSpeed = 1.1f;
            info.attackRange = 275;
            info.health = 90;
            info.minDamage = 27;
            info.maxDamage = 32;
            info.armor = 8;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = rockyTargetOffset;
            return info;
        }
        /// <summary>
        /// Hero factories take no isEnemy flag. They always give positive movement, playerBonus and
        /// a targetOffset of 25.
        /// </summary>
        public Stats Ajax() {
            Stats info = new Stats();
            info.movement = 95;
            info.attackSpeed = ajaxAttackSpeed;
            info.attackRange = 75;
            info.health = 200;
            info.minDamage = 40;
            info.maxDamage = 45;
            info.armor = .3f;
            info.texture = TextureLibrary.Instance.AjaxWalk;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = 25;
            info.name = "Ajax";
            info.bonus = playerBonus;
            return info;
        }
        /// <summary>
        /// The method is spelled Achillies, but the Stats name is "Achilles". That name is the one
        /// that matches AchillesCost, AchillesPop and AchillesWorshipCost through Find.
        /// </summary>
        public Stats Achillies() {
            Stats info = new Stats();
            info.movement = 95;
            info.attackSpeed = achillesAttackSpeed;
            info.attackRange = 75;
            info.health = 200;
            info.minDamage = 40;
            info.maxDamage = 45;
            info.armor = .2f;
            info.texture = TextureLibrary.Instance.AchillesWalk;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = 25;
            info.name = "Achilles";
            info.bonus = playerBonus;
            return info;
        }
        /// <summary>
        /// Giant factories also take no flag. Movement is already negative, the bonus is always
        /// AIBonus, and targetOffset is 50 for every giant except Medusa (20).
        /// </summary>
        public Stats Cerberus() {
            Stats info = new Stats();
            info.movement = -100;
            info.attackSpeed = cerberusAttackSpeed;
            info.attackRange = 75;
            info.health = 250;
            info.minDamage = 30;
            info.maxDamage = 35;
            info.armor = .15f;
            info.texture = TextureLibrary.Instance.CerberusWalk;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = 50;
            info.name = "Cerberus";
            info.bonus = AIBonus;
            return info;
        }
        public Stats Cyclops() {
            Stats info = new Stats();
            info.movement = -50;
            info.attackSpeed = cyclopsAttackSpeed;
            info.attackRange = 100;
            info.health = 200;
            info.minDamage = 35;
            info.maxDamage = 40;
            info.armor = .25f;
            info.texture = TextureLibrary.Instance.CyclopsWalk;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = 50;
            info.name = "Cyclops";
            info.bonus = AIBonus;
            return info;
        }
        public Stats Medusa() {
            Stats info = new Stats();
            info.movement = -80;
            info.attackSpeed = medusaAttackSpeed;
            info.attackRange = 75;
            info.health = 200;
            info.minDamage = 15;
            info.maxDamage = 25;
            info.armor = .1f;
            info.texture = TextureLibrary.Instance.MedusaWalk;
            info.scale = TitanTale.ScaleSize;
            info.targetOffset = 20;
            info.name = "Medusa";
            info.bonus = AIBonus;
            return info;
        }
        /// <summary>
        /// The late giants have health from 1300 to 1800 and a range of 100, well above any
        /// soldier.
        /// </summary>
        public Stats Alcyoneus() {
            Stats info = new Stats();
            info.movement = -58;
            info.attackSpeed = alcyoneusAttackSpeed;
            info.attackRange = 100;
            info.health = 1300;
            info.minDamage = 60;
            info.maxDamage = 65;
            info.armor = .3f;
            info.texture = TextureLibrary.Instance.AlcyoneusWalk;
            info.scale = TitanTale.ScaleSize;
            info.name = "Alcyoneus";
            info.targetOffset = 50;
            info.bonus = AIBonus;
            return info;
        }
        public Stats Crius() {
            Stats info = new Stats();
            info.movement = -40;
            info.attackSpeed = criusAttackSpeed;
            info.attackRange = 100;
            info.health = 1600;
            info.minDamage = 60;
            info.maxDamage = 85;
            info.armor = .35f;
            info.texture = TextureLibrary.Instance.CriusWalk;
            info.scale = TitanTale.ScaleSize;
            info.name = "Crius";
            info.targetOffset = 50;
            info.bonus = AIBonus;
            return info;
        }
        public Stats Eurymedon() {
            Stats info = new Stats();
            info.movement = -45;
            info.attackSpeed = eurymedonAttackSpeed;
            info.attackRange = 100;
            info.health = 1500;
            info.minDamage = 50;
            info.maxDamage = 55;
            info.armor = .5f;
            info.texture = TextureLibrary.Instance.EurymedonWalk;
            info.scale = TitanTale.ScaleSize;
            info.name = "Eurymedon";
            info.targetOffset = 50;
            info.bonus = AIBonus;
            return info;
        }
        /// <summary>
        /// Hades uses the idle texture rather than a walk texture, has movement of -1, and has zero
        /// attack speed, range and damage.
        /// </summary>
        public Stats Hades() {
            Stats info = new Stats();
            info.movement = -1;
            info.attackSpeed = hadesAttackSpeed;
            info.attackRange = 0;
            info.health = 2100;
            info.minDamage = 0;
            info.maxDamage = 0;
            info.armor = .6f;
            info.texture = TextureLibrary.Instance.HadesIdle;
            info.scale = TitanTale.ScaleSize;
            info.name = "Hades";
            info.targetOffset = 50;
            info.bonus = AIBonus;
            return info;
        }
        public Stats HundredHandedOne() {
            Stats info = new Stats();
            info.movement = -32.0f;
            info.attackSpeed = hundredHandedBeastAttackSpeed;
            info.attackRange = 100;
            info.health = 1300;
            info.minDamage = 40;
            info.maxDamage = 45;
            info.armor = .3f;
            info.texture = TextureLibrary.Instance.HundredHandedBeastWalk;
            info.scale = TitanTale.ScaleSize;
            info.name = "HundredHandedOne";
            info.targetOffset = 50;
            info.bonus = AIBonus;
            return info;
        }
        public Stats Kronos() {
            Stats info = new Stats();
            info.movement = -37;
            info.attackSpeed = kronosAttackSpeed;
            info.attackRange = 100;
            info.health = 1800;
            info.minDamage = 55;
            info.maxDamage = 60;
            info.armor = .5f;
            info.texture = TextureLibrary.Instance.KronosWalk;
            info.scale = TitanTale.ScaleSize;
            info.name = "Kronos";
            info.targetOffset = 50;
            info.bonus = AIBonus;
            return info;
        }
        /// <summary>
        /// Unlike the soldiers, this flag has no default. bonus and targetOffset stay 0, and both
        /// sides use the DoorLeftBack texture.
        /// </summary>
        public Stats Door(bool isEnemy) {
            Stats info = new Stats();
            info.movement = 1;
            if (isEnemy) {
                info.movement = 0;
            }
            info.attackSpeed = 0;
            info.attackRange = 0;
            info.health = 400;
            info.minDamage = 0;
            info.maxDamage = 0;
            info.armor = .5f;
            info.texture = TextureLibrary.Instance.DoorLeftBack;
            info.scale = TitanTale.ScaleSize;
            info.name = "Door";
            return info;
        }
        /// <summary>
        /// Plain getters over the private cost fields. Find reaches them by name, e.g.
        /// Find("HorseGuy3", "Cost") returns 25.
        /// </summary>
        public int SwordGuy1Cost() {
            return swordGuy1Cost;
        }
        public int SwordGuy2Cost() {
            return swordGuy2Cost;
        }
        public int SwordGuy3Cost() {
            return swordGuy3Cost;
        }
        public int ArrowGuy1Cost() {
            return arrowGuy1Cost;
        }
        public int ArrowGuy2Cost() {
            return arrowGuy2Cost;
        }
        public int ArrowGuy3Cost() {
            return arrowGuy3Cost;
        }
        public int HorseGuy1Cost() {
            return horseGuy1Cost;
        }
        public int HorseGuy2Cost() {
            return horseGuy2Cost;
        }
        public int HorseGuy3Cost() {
            return horseGuy3Cost;
        }
        public int Rocky1Cost() {
            return rocky1Cost;
        }
        public int AjaxCost() {
            return ajaxCost;
        }
        public int AchillesCost() {
            return achillesCost;
        }

        /// <summary>
        /// Population getters, e.g. Find("Rocky1", "Pop") returns 10.
        /// </summary>
        public int SwordGuy1Pop() {
            return swordGuy1Pop;
        }
        public int SwordGuy2Pop() {
            return swordGuy2Pop;
        }
        public int SwordGuy3Pop() {
            return swordGuy3Pop;
        }
        public int ArrowGuy1Pop() {
            return arrowGuy1Pop;
        }
        public int ArrowGuy2Pop() {
            return arrowGuy2Pop;
        }
        public int ArrowGuy3Pop() {
            return arrowGuy3Pop;
        }
        public int HorseGuy1Pop() {
            return horseGuy1Pop;
        }
        public int HorseGuy2Pop() {
            return horseGuy2Pop;
        }
        public int HorseGuy3Pop() {
            return horseGuy3Pop;
        }
        public int Rocky1Pop() {
            return rocky1Pop;
        }
        public int AjaxPop() {
            return ajaxPop;
        }
        public int AchillesPop() {
            return achillesPop;
        }

        /// <summary>
        /// Loot getters. CyclopsLootValue reads the field cyclopseLootValue, so the "Cyclops" name
        /// from the Cyclops Stats resolves through Find.
        /// </summary>
        public int EnemySwordGuy1LootValue() {
            return enemySwordGuy1LootValue;
        }
        public int EnemySwordGuy2LootValue() {
            return enemySwordGuy2LootValue;
        }
        public int EnemySwordGuy3LootValue() {
            return enemySwordGuy3LootValue;
        }
        public int EnemyArrowGuy1LootValue() {
            return enemyArrowGuy1LootValue;
        }
        public int EnemyArrowGuy2LootValue() {
            return enemyArrowGuy2LootValue;
        }
        public int EnemyArrowGuy3LootValue() {
            return enemyArrowGuy3LootValue;
        }
        public int EnemyHorseGuy1LootValue() {
            return enemyHorseGuy1LootValue;
        }
        public int EnemyHorseGuy2LootValue() {
            return enemyHorseGuy2LootValue;
        }
        public int EnemyHorseGuy3LootValue() {
            return enemyHorseGuy3LootValue;
        }
        public int EnemyRocky1LootValue() {
            return enemyRocky1LootValue;
        }
        public int MedusaLootValue() {
            return medusaLootValue;
        }
        public int CyclopsLootValue() {
            return cyclopseLootValue;
        }
        public int CerberusLootValue() {
            return cerberusLootValue;
        }
        public int HadesLootValue() {
            return hadesLootValue;
        }
        public int AlcyoneusLootValue() {
            return alcyoneusLootValue;
        }
        public int CriusLootValue() {
            return criusLootValue;
        }
        public int EurymedonLootValue() {
            return eurymedonLootValue;
        }
        public int HundredHandedOneLootValue() {
            return hundredHandedOneLootValue;
        }
        public int KronosLootValue() {
            return kronosLootValue;
        }

        /// <summary>
        /// Worship cost getters, returning 40 for each hero.
        /// </summary>
        public int AjaxWorshipCost() {
            return ajaxWorshipCost;
        }
        public int AchillesWorshipCost() {
            return achillesWorshipCost;
        }

        /// <summary>
        /// Joins the two strings into a public method name, looks it up by reflection and casts the
        /// result to int. For example, Find("Medusa", "LootValue") calls MedusaLootValue and
        /// returns 5. Matching is exact and case-sensitive.
        /// </summary>
        public int Find(string name, string resource) {
            // GetMethod returns null when no public method has that name, and the Invoke on the
            // next line then throws NullReferenceException.
            var method = this.GetType().GetMethod(name + resource);
            // Null arguments work only for parameterless methods, and the unboxing cast works only
            // for int results. The Stats factories, which take an isEnemy parameter and return
            // Stats, cannot be called this way.
            return (int)method.Invoke(this, null);
        }
    }
}
