/*
 * Holds a population increase of 20 and a price starting at 50 that SetCost doubles on every call:
 * 50, 100, 200.
 */
namespace TitanTale.NeededAssests.GameStats
{
    class PopulationStats
    {
        private int cost = 50;
        private int popInc = 20;

        public PopulationStats()
        {
            
        }

        public int GetPop()
        {
            return popInc;
        }
        public int GetCost
        {
            get { return cost; }
        }
        public void SetCost()
        {
            cost *= 2;
        }
    }
}
