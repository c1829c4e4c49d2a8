using System.Linq;
using Microsoft.Xna.Framework;

namespace TitanTale.VillageInfo {
    /// <summary>
    /// A village job that feeds a Resource every collectionTime seconds, in proportion to its
    /// workers, while doCollect is set.
    /// </summary>
    public class Occupation {
        float collectionTime;
        float totalCollected;
        float currentCollected;
        float amountCollectedPerWorker;
        bool doCollect;
        float elapsedTime;
        int workers;
        int workerPopulationWorth;
        int workerPopulation;
        Resource resource;
        string name;

        /// <summary>
        /// The amount of time each collection occurs in seconds
        /// </summary>
        public float CollectionTime {
            get { return collectionTime; }
        }

        /// <summary>
        /// Total collected over the entirety of this occupation
        /// </summary>
        public float TotalCollected {
            get { return totalCollected; }
        }

        /// <summary>
        /// The current amount collected for this occupation
        /// </summary>
        public float CurrentCollected {
            get { return resource.CurrentAmount;}
        }

        /// <summary>
        /// The amount collected for each worker
        /// </summary>
        public float AmountCollectedPerWorker {
            get { return amountCollectedPerWorker; }
        }

        /// <summary>
        /// Check if it is currently collecting
        /// </summary>
        public bool IsCollecting {
            get { return doCollect; }
        }

        /// <summary>
        /// The number of workers, no worker, no colllection
        /// </summary>
        public int Workers {
            get { return workers; }
        }

        /// <summary>
        /// The amount of population a worker is worth
        /// </summary>
        public int WorkerPopulationWorth {
            get { return workerPopulationWorth; }
            set { workerPopulationWorth = value; }
        }

        /// <summary>
        /// The population given
        /// </summary>
        public int WorkerPopulation {
            get { return workerPopulation; }
            set { workerPopulation = value; }
        }

        public string Name {
            get { return name; }
            set { name = value; }
        }


        public Occupation(Resource resourceToCollect, int startingWorkers, int workerPopulationWorth, float amountToCollect, float collectionTime, bool doCollect) {
            this.resource = resourceToCollect;
            this.workers = startingWorkers;
            // The workerPopulationWorth argument is not stored here; worth stays 0, so
            // WorkerPopulation starts at 0 until AddWorkers(int) sets a worth.
            this.WorkerPopulationWorth = 0;
            this.WorkerPopulation = this.WorkerPopulationWorth * this.Workers;
            this.amountCollectedPerWorker = amountToCollect;
            this.collectionTime = collectionTime;
            this.doCollect = doCollect;
        }

        /// <summary>
        /// Leaves resource null; AddCollectingResource must be called before Update or any resource
        /// call.
        /// </summary>
        public Occupation() {

        }

        /// <summary>
        /// Needed to do the actual collecting
        /// </summary>
        /// <param name="gameTime"></param>
        public void Update(GameTime gameTime) {
            // Any frame time beyond the interval is dropped when the timer resets, so long frames
            // lose time instead of carrying it over.
            if(doCollect) {
                elapsedTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                if(elapsedTime >= collectionTime) {
                    // Gain per tick is per-worker amount times workers, e.g. 2 × 3 = 6, then
                    // scaled and capped by the Resource.
                    resource.AddToCollection(amountCollectedPerWorker * workers);
                    elapsedTime = 0;
                }
            }
        }

        public void AddResource(int amount) {
            resource.AddToCollection(amount);
        }

        public void DecreaseResource(int amount) {
            resource.RemoveFromCollection(amount);
        }

        public void AddCollectingResource(Resource newResource) {
            resource = newResource;
        }

        public float GetTotalCollected() {
            return resource.TotalAmount;
        }

        /// <summary>
        /// Adds a worker to the occupation
        /// </summary>
        public void AddWorkers() {
            // The check for a value below zero only matters if workers was already negative.
            workers++;
            if (workers < 0) {
                workers = 0;
            }
        }

        /// <summary>
        /// Adds a worker to the occupation, and also adds population depending on the occupation
        /// </summary>
        public void AddWorkers(int value) {
            workers++;
            // Each call replaces the per-worker worth, so the population already counted keeps its
            // old worth while the next one uses the new value.
            WorkerPopulationWorth = value;
            WorkerPopulation += WorkerPopulationWorth;
            if (workers < 0) {
                workers = 0;
            }
        }

        /// <summary>
        /// Decreases a worker from the occupation
        /// </summary>
        public void DecreaseWorkers() {
            workers--;
            // Population is subtracted only for a worker there was, so it cannot go negative
            // while the worker count is clamped.
            if (workers >= 0)
                WorkerPopulation -= WorkerPopulationWorth;
            if (workers < 0) {
                workers = 0;
            }
        }

        /// <summary>
        /// Decreases a worker from the occupation
        /// </summary>
        public void DecreaseWorkers(int amount) {
            workers--;
            this.WorkerPopulationWorth = amount;
            if (workers >= 0)
                WorkerPopulation -= WorkerPopulationWorth;
            if (workers < 0) {
                workers = 0;
            }
        }

        public Resource Resource {
            get { return resource; }
        }

        public void SetNumberOfWorkers(int workers) {
            // Zero or negative counts are ignored, so this cannot empty the job; use
            // DecreaseWorkers for that.
            if(workers > 0) {
                this.workers = workers;
                this.WorkerPopulation = this.Workers * this.WorkerPopulationWorth;
            }
        }

        public void SetAmountCollected(float amountCollected) {
            // currentCollected is stored but not read; CurrentCollected reads the resource
            // instead.
            currentCollected = amountCollected;
        }

        public void SetCollectionTime(float newCollectionTime) {
            collectionTime = newCollectionTime;
        }

        public void SetTotalCollected(float newTotalCollected) {
            if(newTotalCollected >= 0) {
                totalCollected = newTotalCollected;
            }
        }

        public void SetAmountCollectedPerWorker(float newAmountCollected) {
            if(newAmountCollected >= 0) {
                amountCollectedPerWorker = newAmountCollected;
            }
        }

        public void SetIfCollecting(bool isCollecting) {
            doCollect = isCollecting;
        }

        public void SetMultiplier(float value) {
            // The Resource adds this value to its multiplier instead of replacing it.
            resource.SetMultiplier(value);
        }

        public void SetMaxResourceAmount(int newAmount) {
            resource.SetMaxAmount(newAmount);
        }
    }
}
