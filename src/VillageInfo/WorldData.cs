/*
 * Holds the population data shared with Village: a list of occupations whose WorkerPopulation
 * values sum to the current population, plus the current cap, the total cap and a flag for
 * reaching it. Occupations are added either ready-made or built from separate arguments. Update
 * advances each occupation in the order it was added.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
namespace TitanTale.VillageInfo
{
    public class WorldData
    {
        internal int currentMaxPopulation;
        internal int totalMaxPopulation;
        internal bool populationMax;
        public int CurrentMaxPopulation { get { return currentMaxPopulation; } }
        /// <summary>
        /// The sum is recomputed on every read by walking the occupation list, then cast from float
        /// to int.
        /// </summary>
        internal int CurrentPopulation { get { return (int)currentPopulation; } }

        private float currentPopulation
        {
            get
            {
                int curPop = 0;

                foreach (Occupation occ in occupations)
                {
                    curPop += occ.WorkerPopulation;
                }

                return curPop;
            }
        }

        internal List<Occupation> occupations = new List<Occupation>();

        /// <summary>
        /// The newPopulation argument is ignored, so this constructor behaves like the
        /// parameterless one.
        /// </summary>
        public WorldData(int newPopulation)
        {
        }

        public WorldData()
        {
        }

        public void AddOccupation(string title, float collectionTime,
            float amountCollectedPerWorker, Resource collectedResource,
            int startingWorkers, int workerPopulation, bool doCollect)
        {
            // The constructor takes arguments in a different order from this method's parameters:
            // collectionTime is passed after amountCollectedPerWorker.
            Occupation occo = new Occupation(collectedResource, startingWorkers,
                workerPopulation, amountCollectedPerWorker, collectionTime, doCollect);
            occo.Name = title;

            occupations.Add(occo);
        }

        public void AddOccupation(Occupation newOcc)
        {
            occupations.Add(newOcc);
        }

        public virtual void Update(GameTime gameTime)
        {
            foreach (Occupation e in occupations)
            {
                e.Update(gameTime);
            }
        }

        /// <summary>
        /// Set by Village.AddPopulationSpace when the cap is clamped; SetVillageUp does not reset
        /// it.
        /// </summary>
        public bool IsPopulationMax()
        {
            return populationMax;
        }
    }
}
