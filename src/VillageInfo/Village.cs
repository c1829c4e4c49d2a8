/*
 * Runs a level's village economy and its HUD on top of WorldData, which sums the workers of every
 * occupation in the shared list into the population. SetVillageUp must run before the other
 * methods, since it clears that list, creates the gold miner, soldier and worshipper occupations
 * from the level data and places the icons. Buying methods compare free population space
 * (currentMaxPopulation minus CurrentPopulation) and the gold and worship balances against costs,
 * and deduct only when every check passes. Each Update collects resources through the base class,
 * turns the population into an upkeep multiplier that scales gold per worker, and then re-measures
 * the HUD text so that Draw can right-align the numbers against their icons.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using TitanTale.NeededAssests.GameStats;

namespace TitanTale.VillageInfo
{
    public class Village : WorldData
    {
        SpriteFont gameFontBold = TextureLibrary.Instance.ScriptFont;
        SpriteFont gameFont = TextureLibrary.Instance.GameFont;

        /// <summary>
        /// Colour of the gold amount text drawn by Draw.
        /// </summary>
        Color goldColor = new Color(188, 171, 99, 1);

        /// <summary>
        /// Population bands set by GetUpkeep: None up to 25, One from 26 to 50, Two from 51 to 75,
        /// Three above 75.
        /// </summary>
        enum UpKeepState
        {
            None, One, Two, Three
        }

        Occupation farmer;
        /// <summary>
        /// The gold miner, soldier and worshipper are also held in the occupations list, so their
        /// worker counts add up to CurrentPopulation.
        /// </summary>
        Occupation goldMiner;
        Occupation worshipper;
        Occupation soldier;

        /// <summary>
        /// Reset to zero by SetVillageUp; AddSoldier raises the spawned count and RemoveSoldier
        /// raises the dead count, by one per call.
        /// </summary>
        int totalSolidersSpawned = 0;
        int totalSolidersDead = 0;

        /// <summary>
        /// Icon positions and data anchors are fixed in SetVillageUp; each anchor is the right edge
        /// that its number lines up against.
        /// </summary>
        Vector2 goldIconPosition;
        Vector2 goldDataPosition;

        Vector2 populationIconPosition;
        Vector2 populationDataPosition;

        Vector2 worshipIconPosition;
        Vector2 worshipDataPosition;

        /// <summary>
        /// Top-left corners for the HUD numbers, recomputed on every Update by UpdateDataPositions
        /// from the anchor and the measured text width.
        /// </summary>
        Vector2 goldDataDrawPostion;
        Vector2 populationDataDrawPosition;
        Vector2 worshipDataDrawPosition;

        protected int startingFarmers;
        protected int startingMiners;
        protected int startingWorshippers;

        /// <summary>
        /// currentGoldGeneration counts AddGoldMiner calls since the last setup, and
        /// BelowMaxGoldGen compares that count against 10.
        /// </summary>
        int maxGoldGeneration = 10;
        int currentGoldGeneration = 0;




        /// <summary>
        /// Base gold per miner; the amount actually used is multiplied by upkeep in
        /// GoldCollectionAmount.
        /// </summary>
        float goldCollectionAmount = .2f;

        WorkerStats workerStats = new WorkerStats();


        /// <summary>
        /// Multiplier of 1, 0.9, 0.7 or 0.5, chosen by GetUpkeep from upkeepState.
        /// </summary>
        float upkeep = 1;
        UpKeepState upkeepState;

        /// <summary>
        /// Passed as the collection time argument when the gold miner occupation is built.
        /// </summary>
        float goldCollectionRate = 1f;

        /// <summary>
        /// Example: at 60 population GetUpkeep sets upkeep to 0.7, so each miner collects 0.2 * 0.7
        /// = 0.14.
        /// </summary>
        internal float GoldCollectionAmount
        {
            get
            {
                return goldCollectionAmount * upkeep;
            }
        }

        public Village()
        {
        }

        /// <summary>
        /// Sets the village up again for a new level: clears the counters and the occupation list,
        /// copies both population caps from levelData, and builds fresh occupations. The gold miner
        /// is the only one that collects, with the final argument true; soldiers and worshippers
        /// start at zero.
        /// </summary>
        public void SetVillageUp(Levels.Level.LevelData levelData)
        {
            currentGoldGeneration = 0;
            // Clearing first keeps occupations from an earlier level from being counted in
            // CurrentPopulation alongside the new ones.
            occupations.Clear();
            totalSolidersDead = 0;
            totalSolidersSpawned = 0;

            currentMaxPopulation = levelData.startingMaxPopulation;
            totalMaxPopulation = levelData.totalMaxPopulation;

            // GoldCollectionAmount here uses whatever upkeep was left from the last Update; Update
            // sets the per-worker amount again on every frame.
            goldMiner = new Occupation(new Resource("Gold", (float)(levelData.startingGold)),
                levelData.startingGoldMiners, workerStats.MinerPop(), GoldCollectionAmount, goldCollectionRate, true);
            soldier = new Occupation(new Resource("War", 0), 0, 0, 0, 0, false);

            worshipper = new Occupation(new Resource("Worship", 0), 0, 0, 0, 0, false);


            startingFarmers = 0;
            startingMiners = levelData.startingGoldMiners;
            startingWorshippers = 0;

            AddOccupation(goldMiner);

            AddOccupation(soldier);
            AddOccupation(worshipper);


            // Base coordinates are multiplied by ScaleSize so the HUD follows the screen scale.
            goldIconPosition = new Vector2(350 * TitanTale.ScaleSize.X , 426 * TitanTale.ScaleSize.Y);
            populationIconPosition = new Vector2(480 * TitanTale.ScaleSize.X, 426 * TitanTale.ScaleSize.Y);
            worshipIconPosition = new Vector2(591 * TitanTale.ScaleSize.X, 426 * TitanTale.ScaleSize.Y);

            // Each number's anchor sits 5 scaled units left of its icon and 5 units higher (421
            // against 426).
            goldDataPosition = new Vector2(goldIconPosition.X - 5 * TitanTale.ScaleSize.X, 421 * TitanTale.ScaleSize.Y);
            populationDataPosition = new Vector2(populationIconPosition.X - 5 * TitanTale.ScaleSize.X, 421 * TitanTale.ScaleSize.Y);
            worshipDataPosition = new Vector2(worshipIconPosition.X - 5 * TitanTale.ScaleSize.X, 421 * TitanTale.ScaleSize.Y);



        }

        /// <summary>
        /// Deducts the gold when the check passes, so this is a purchase and not a plain query, but
        /// it adds no worker itself. Example: max 20, population 18, populationWorth 2, goldWorth
        /// 10 with 15 gold gives true and leaves 5 gold.
        /// </summary>
        public bool CanAddWorker(int populationWorth, int goldWorth)
        {
            bool canAdd = false;

            if (currentMaxPopulation - CurrentPopulation >= populationWorth &&
                goldMiner.CurrentCollected >= goldWorth)
            {
                canAdd = true;
                goldMiner.DecreaseResource(goldWorth);
            }


            return canAdd;
        }

        public void AddFarmer()
        {
            farmer.AddWorkers();
        }

        public void AddGoldMiner()
        {

            // Does not check BelowMaxGoldGen itself; it only advances the count that method reads.
            goldMiner.AddWorkers();
            currentGoldGeneration++;
        }

        public bool BelowMaxGoldGen()
        {
            return (currentGoldGeneration < maxGoldGeneration);
        }

        public void AddWorshipper()
        {
            worshipper.AddWorkers();
        }

        /// <summary>
        /// Loot goes into the gold miner's resource, the same pool that every gold cost is paid
        /// from.
        /// </summary>
        public void AddLoot(int goldGained)
        {
            goldMiner.AddResource(goldGained);
        }

        public void AddWorship(int worshipGained)
        {
            worshipper.AddResource(worshipGained);
        }

        public float GetTotalGold()
        {
            return goldMiner.GetTotalCollected();
        }

        /// <summary>
        /// With worshipWorth of 0 the worship check and deduction are skipped. Otherwise space,
        /// gold and worship must all be enough. The soldier occupation grows by populationWorth, so
        /// one soldier can fill several slots, while totalSolidersSpawned rises by one per
        /// successful call.
        /// </summary>
        public bool AddSoldier(int populationWorth, int goldWorth, int worshipWorth)
        {
            if (worshipWorth != 0)
            {
                if (currentMaxPopulation - CurrentPopulation >= populationWorth &&
                    goldMiner.CurrentCollected >= goldWorth && worshipper.CurrentCollected >= worshipWorth)
                {
                    soldier.AddWorkers(populationWorth);
                    goldMiner.DecreaseResource(goldWorth);
                    worshipper.DecreaseResource(worshipWorth);

                    totalSolidersSpawned++;
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                if (currentMaxPopulation - CurrentPopulation >= populationWorth
                    && goldMiner.CurrentCollected >= goldWorth)
                {
                    soldier.AddWorkers(populationWorth);
                    goldMiner.DecreaseResource(goldWorth);

                    totalSolidersSpawned++;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// EnoughGold, EnoughSpace and EnoughPower run the same comparisons as the buying methods
        /// but deduct nothing.
        /// </summary>
        public bool EnoughGold(int cost)
        {
            return (goldMiner.CurrentCollected >= cost);
        }

        public bool EnoughSpace(int space)
        {
            return (currentMaxPopulation - CurrentPopulation >= space);
        }
        public bool EnoughPower(int power)
        {
            return (worshipper.CurrentCollected >= power);
        }

        /// <summary>
        /// populationWorth should equal the value the soldier was added with, or the occupied slots
        /// drift from the real number of soldiers.
        /// </summary>
        public void RemoveSoldier(int populationWorth)
        {
            soldier.DecreaseWorkers(populationWorth);

            totalSolidersDead++;
        }
        public float GetCurrentGold()
        {
            return goldMiner.CurrentCollected;
        }

        public float GetCurrentWorship()
        {
            return worshipper.CurrentCollected;
        }

        /// <summary>
        /// Returns free space and not the head count. Example: max 30 with 12 workers gives 18.
        /// </summary>
        public float GetCurrentPopulation()
        {
            return currentMaxPopulation - CurrentPopulation;
        }

        public void DecreaseFood(int consumption)
        {
        }

        /// <summary>
        /// Worship is deducted only when the balance covers worshipWorth; otherwise nothing changes
        /// and false is returned.
        /// </summary>
        public bool CastGodPower(int worshipWorth)
        {
            bool canCast = false;

            if (worshipper.CurrentCollected >= worshipWorth)
            {
                canCast = true;

                worshipper.DecreaseResource(worshipWorth);
            }

            return canCast;
        }

        /// <summary>
        /// Charges goldWorth with no balance check of its own; CanAffordPopulationSpace and
        /// CanAddPopulationSpace are the separate checks. The cap is clamped to totalMaxPopulation.
        /// Example: current 45, total 50, adding 10 gives 50 and sets populationMax, and the full
        /// gold cost is still taken.
        /// </summary>
        public void AddPopulationSpace(int amountOfNewSpace, int goldWorth)
        {
            currentMaxPopulation += amountOfNewSpace;
            goldMiner.DecreaseResource(goldWorth);
            if (currentMaxPopulation > totalMaxPopulation)
            {
                currentMaxPopulation = totalMaxPopulation;
                populationMax = true;
            }
        }

        /// <summary>
        /// Compares with != rather than &lt;, which holds because AddPopulationSpace clamps the cap
        /// so it never passes totalMaxPopulation.
        /// </summary>
        public bool CanAddPopulationSpace()
        {
            bool canAdd = false;

            if (currentMaxPopulation != totalMaxPopulation)
            {
                canAdd = true;
            }

            return canAdd;
        }

        public bool CanAffordPopulationSpace(int goldWorth)
        {
            bool canAfford = false;

            if (goldMiner.CurrentCollected >= goldWorth)
            {
                canAfford = true;
            }

            return canAfford;
        }

        /// <summary>
        /// Uses the draw positions computed in the last UpdateDataPositions, so Update must have
        /// run after SetVillageUp. The worship and gold numbers get a black outline, while the
        /// population is plain black text.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, bool isBottom)
        {
            DrawBorderText(worshipper.Resource.CurrentAmount.ToString(), worshipDataDrawPosition, spriteBatch, Color.CornflowerBlue);
            DrawBorderText(goldMiner.Resource.CurrentAmount.ToString(), goldDataDrawPostion, spriteBatch, goldColor);
            spriteBatch.DrawString(gameFont, CurrentPopulation + "/" + CurrentMaxPopulation,
                populationDataDrawPosition, Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            
            spriteBatch.Draw(TextureLibrary.Instance.CoinIcon, goldIconPosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            spriteBatch.Draw(TextureLibrary.Instance.PopulationIcon, populationIconPosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            spriteBatch.Draw(TextureLibrary.Instance.WorshipIcon, worshipIconPosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Sets the cap directly, with no clamp against totalMaxPopulation and no change to
        /// populationMax.
        /// </summary>
        public void LoadMaxPopulation(int maxPopulation)
        {
            currentMaxPopulation = maxPopulation;
        }

        /// <summary>
        /// On success the cost is added to GameController.victoryStats.goldSpent before the gold is
        /// deducted; on failure neither changes.
        /// </summary>
        public bool PurchaseUpgrade(int cost)
        {
            bool canBuy = false;

            if (goldMiner.CurrentCollected >= cost)
            {
                canBuy = true;
                GameController.victoryStats.goldSpent +=cost;
                goldMiner.DecreaseResource(cost);
            }


            return canBuy;
        }

        /// <summary>
        /// Removes every soldier slot from the population and leaves totalSolidersDead as it is.
        /// </summary>
        public void ResetPop()
        {
            soldier.DecreaseWorkers(soldier.WorkerPopulation);
        }

        /// <summary>
        /// Order matters: occupations collect first, then upkeep is worked out from the current
        /// population, then the miner rate is updated, and last the text positions are re-measured
        /// for Draw.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            GetUpkeep();
            goldMiner.SetAmountCollectedPerWorker(GoldCollectionAmount);
            UpdateDataPositions();
        }

        /// <summary>
        /// Four black copies, each offset one unscaled pixel diagonally, form an outline under the
        /// main-colour copy drawn last on top.
        /// </summary>
        public void DrawBorderText(string text, Vector2 position, SpriteBatch spriteBatch, Color mainColor)
        {
            SpriteFont gameFont = TextureLibrary.Instance.GameFont;

            spriteBatch.DrawString(gameFont, text, new Vector2(position.X + 1, position.Y + 1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            spriteBatch.DrawString(gameFont, text, new Vector2(position.X + 1, position.Y - 1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            spriteBatch.DrawString(gameFont, text, new Vector2(position.X - 1, position.Y + 1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            spriteBatch.DrawString(gameFont, text, new Vector2(position.X - 1, position.Y - 1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            spriteBatch.DrawString(gameFont, text, position, mainColor, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
        }

        /// <summary>
        /// The thresholds are strictly greater, so 25 stays None and 26 is One. Example: 51 workers
        /// reach Two, so upkeep becomes 0.7. Every band sets upkeep, so the default case is never
        /// reached.
        /// </summary>
        public void GetUpkeep()
        {
            upkeepState = UpKeepState.None;

            if (CurrentPopulation > 25)
            {
                upkeepState = UpKeepState.One;
                if (CurrentPopulation > 50)
                {
                    upkeepState = UpKeepState.Two;
                    if (CurrentPopulation > 75)
                    {
                        upkeepState = UpKeepState.Three;
                    }
                }
            }

            switch (upkeepState)
            {
                case UpKeepState.None:
                    upkeep = 1f;
                    break;
                case UpKeepState.One:
                    upkeep = .9f;
                    break;
                case UpKeepState.Two:
                    upkeep = .7f;
                    break;
                case UpKeepState.Three:
                    upkeep = .5f;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reflects upkeepState from the last GetUpkeep; the None band gives white.
        /// </summary>
        public Color GetUpkeepColor()
        {
            Color col = Color.White;
            switch (upkeepState)
            {
                case UpKeepState.One:
                    col = Color.LightGreen;
                    break;
                case UpKeepState.Two:
                    col = Color.Yellow;
                    break;
                case UpKeepState.Three:
                    col = Color.Red;
                    break;
                default:
                    break;
            }

            return col;
        }

        /// <summary>
        /// Right-aligns each number by subtracting its scaled text width from the anchor X.
        /// Example: anchor 345, width 20, scale 1 gives a draw X of 325.
        /// </summary>
        public void UpdateDataPositions()
        {
            SpriteFont gameFont = TextureLibrary.Instance.GameFont;

            string goldString, popString;
            goldString = goldMiner.Resource.CurrentAmount.ToString();
            popString = CurrentPopulation + "/" + CurrentMaxPopulation;
            string worshipString = worshipper.Resource.CurrentAmount.ToString();

            worshipDataDrawPosition = new Vector2(worshipDataPosition.X - gameFont.MeasureString(worshipString).X * TitanTale.ScaleSize.X
     , worshipDataPosition.Y);

            goldDataDrawPostion = new Vector2(goldDataPosition.X - gameFont.MeasureString(goldString).X * TitanTale.ScaleSize.X
              , goldDataPosition.Y);

            populationDataDrawPosition = new Vector2(populationDataPosition.X - gameFont.MeasureString(popString).X * TitanTale.ScaleSize.X,
                populationDataPosition.Y);
        }

    }
}
