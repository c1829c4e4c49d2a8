/*
 * Tracks one named resource: a current amount capped by maxAmount, a lifetime totalAmount that
 * only grows, and a multiplier applied to every addition.
 */
namespace TitanTale.VillageInfo {
    public class Resource {
        string name;
        float currentAmount, maxAmount, totalAmount;
        float multiplier = 1.0f;

        public float TotalAmount {
            get { return totalAmount; }
            set { totalAmount = value; }
        }

        public string Name {
            get { return name; }
        }

        public int CurrentAmount {
            get { return (int)currentAmount; }
        }

        public float MaxAmount {
            get { return maxAmount; }
            set { maxAmount = value; }
        }

        public float Multiplier {
            get {return multiplier;}
            set {multiplier = value;}
        }

        /// <summary>
        /// Scales the amount first, then trims it to the room left. With max 100, current 95,
        /// multiplier 1.5 and amount 10, the scaled 15 becomes 5, so current reaches 100 and total
        /// grows by 5. At or above max, nothing changes.
        /// </summary>
        public void AddToCollection(float amount) {
            float amountToAdd = amount * multiplier;
            float remainingAmount = maxAmount - this.currentAmount;
            if (remainingAmount < amountToAdd) {
                amountToAdd = remainingAmount;
            }

            if (this.currentAmount < maxAmount) {
                this.currentAmount += amountToAdd;
                totalAmount += amountToAdd;
            }
        }

        public Resource(string newName, float startingAmount) {
            this.name = newName;
            this.currentAmount = startingAmount;
            this.maxAmount = 10000000000;
        }

        public Resource(string newName, float startingAmount, float maxAmount) {
            this.name = newName;
            this.currentAmount = startingAmount;
            this.maxAmount = maxAmount;
        }

        /// <summary>
        /// Compares the truncated CurrentAmount but clamps to the exact float, so removal stops at
        /// 0. totalAmount is not reduced.
        /// </summary>
        public void RemoveFromCollection(float amount) {
            if(CurrentAmount < amount) {
                amount = currentAmount;
            }

            this.currentAmount -= amount;
        }

        /// <summary>
        /// Both setters add to the value instead of replacing it, e.g. multiplier 1.0 with
        /// SetMultiplier(0.5) becomes 1.5.
        /// </summary>
        public void SetMultiplier(float value) {
            multiplier += value;
        }
        public void SetMaxAmount(int value) {
            this.MaxAmount += value;
        }

    }
}
