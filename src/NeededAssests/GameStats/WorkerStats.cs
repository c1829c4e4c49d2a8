/*
 * Holds fixed population sizes and hire costs for three worker kinds, indexed 0 farmer, 1 miner
 * and 2 worshipper. Nothing in the class changes these values after construction.
 */
namespace TitanTale.NeededAssests.GameStats
{
    class WorkerStats
    {
        #region WorkerData

        /// <summary>
        /// Population each hire of that worker kind yields, read through FindPopulation or the
        /// named getters.
        /// </summary>
        private int farmerPop = 1, minerPop = 2, worshipperPop = 1;

        private int farmerCost = 25, minerCost = 25, worshipperCost = 25;

        #endregion

        #region FindPopulation

        /// <summary>
        /// An unknown index returns 1, so a caller always gets a non-zero population. FindCost
        /// returns 0 for the same case.
        /// </summary>
        public int FindPopulation(int index)
        {
            int population = 0;

            switch (index)
            {
                case 0: population = farmerPop;
                    break;
                case 1: population = minerPop;
                    break;
                case 2: population = worshipperPop;
                    break;
                default: population = 1;
                    break;
            }

            return population;
        }

        public int FarmerPop()
        {
            return farmerPop;
        }

        public int MinerPop()
        {
            return minerPop;
        }

        public int WorshipperPop()
        {
            return worshipperPop;
        }

        #endregion

        #region FindCost

        public int FarmerCost()
        {
            return farmerCost;
        }

        public int MinerCost()
        {
            return minerCost;
        }

        public int WorshipperCost()
        {
            return worshipperCost;
        }

        /// <summary>
        /// Same index order as FindPopulation. Any other index returns a cost of 0.
        /// </summary>
        public int FindCost(int index)
        {
            int cost = 0;

            switch (index)
            {
                case 0:
                    cost = FarmerCost();
                    break;
                case 1:
                    cost = MinerCost();
                    break;
                case 2:
                    cost = WorshipperCost();
                    break;
            }

            return cost;
        }

        #endregion
    }
}
