/*
 * Tracks the unlock levels of four unit kinds, with prices that rise per level, and shows the
 * levels through the base four-row display. Sword and arrow start at level 1, horse and rocky at
 * 0. The Increment methods raise a level with no bound, so callers check the matching Is...Max
 * first. Update must run before Draw so the stat strings hold the current levels.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using TitanTale.NeededAssets;
using TitanTale.Enums;

namespace TitanTale.NeededAssests.GameStats
{
    class UnlockStats: BaseGameStats
    {

        private int swordCost = 50;
        private int arrowCost = 50;
        private int horseCost = 50;
        private int rockyCost = 150;

        private int swordUnlock = 1;
        private int arrowUnlock = 1;
        private int horseUnlock = 0;
        private int rockyUnlock = 0;

        /// <summary>
        /// Level cap for sword, arrow and horse; rocky uses maxRocky, so it is maxed after one
        /// unlock.
        /// </summary>
        private int maxUnlock = 3;
        private int maxRocky = 1;

        #region Accessors
        internal int SwordUnlock
        {
            get { return swordUnlock; }
            set { swordUnlock = value; }
        }

        internal int ArrowUnlock
        {
            get { return arrowUnlock; }
            set { arrowUnlock = value; }
        }
        
        internal int HorseUnlock
        {
            get { return horseUnlock; }
            set { horseUnlock = value; }
        }

        internal int RockyUnlock
        {
            get { return rockyUnlock; }
            set { rockyUnlock = value; }
        }

        #endregion

        public UnlockStats()
        {
            
        }

        public void IncrementSword()
        {
            SwordUnlock += 1;
        }

        public void IncrementArrow()
        {
            ArrowUnlock += 1;
        }

        public void IncrementHorse()
        {
            HorseUnlock += 1;
        }

        public void IncrementRocky()
        {
            RockyUnlock += 1;
        }

        /// <summary>
        /// True once the level reaches the cap; a level set above the cap through the setter also
        /// counts as maxed.
        /// </summary>
        public bool IsSwordMax()
        {
            bool isMax = false;
            if (SwordUnlock >= maxUnlock)
            {
                isMax = true;
            }
            return isMax;
        }

        public bool IsArrowMax()
        {
            bool isMax = false;
            if (ArrowUnlock >= maxUnlock)
            {
                isMax = true;
            }
            return isMax;
        }

        public bool IsHorseMax()
        {
            bool isMax = false;
            if (HorseUnlock >= maxUnlock)
            {
                isMax = true;
            }
            return isMax;
        }

        public bool IsRockyMax()
        {
            bool isMax = false;
            if (RockyUnlock >= maxRocky)
            {
                isMax = true;
            }
            return isMax;
        }

        /// <summary>
        /// Copies the levels into stat1 to stat4 for the base Draw.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            stat1 = swordUnlock.ToString();
            stat2 = arrowUnlock.ToString();
            stat3 = horseUnlock.ToString();
            stat4 = rockyUnlock.ToString();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        /// <summary>
        /// Price is base times (level + 1). Sword at level 1 costs 50 + 1 * 50 = 100, and rocky at
        /// level 0 costs 150.
        /// </summary>
        public int SwordCost() {return swordCost + (swordUnlock * swordCost); }
        public int ArrowCost() { return arrowCost + (arrowUnlock * arrowCost); }
        public int HorseCost() { return horseCost + (horseUnlock * horseCost); }
        public int RockyCost() { return rockyCost + (rockyUnlock * rockyCost); }

        /// <summary>
        /// Maps index 0 to 3 onto sword, arrow, horse and rocky, the same order as the stat rows;
        /// any other index gives 0.
        /// </summary>
        public int FindCost( int index)
        {
            int cost =  0;
            switch(index)
            {
                case 0: cost = SwordCost();
                    break;
                case 1: cost = ArrowCost();
                    break;
                case 2: cost = HorseCost();
                    break;
                case 3: cost = RockyCost();
                    break;
            }
            return cost;
        }
    }
}
