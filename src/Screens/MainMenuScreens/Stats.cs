/*
 * Keeps lifetime totals across games and shows them as eight centred text lines on a stats screen.
 * Initialize creates the back button, measures the title and calls InitalizeStats, which loads the
 * saved totals and high score, turns each into a display string and gives each string a fixed
 * position. ApplyStats adds one game's VictoryStats to the running totals and counts that game's
 * favourite unit into a 23-slot tally. The favourite name is then recomputed from the tally, and
 * the game's stats go to SaveManager. In Draw, each stored position marks the horizontal middle of
 * its line.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using TitanTale.GUI;
using TitanTale.NeededAssets;
using TitanTale.Save;

namespace TitanTale.Screens.MainMenuScreens
{
    public class Stats
    {
        double totalGoldCollected;
        public double TotalGoldCollected 
        {
            get { return totalGoldCollected; }
            set { totalGoldCollected = value; }
        }

        double goldSpent;
        public double GoldSpent 
        { 
            get { return goldSpent; }
            set { goldSpent = value; }
        }

        ulong allTimeKills;
        public ulong AllTimeKills 
        { 
            get { return allTimeKills; }
            set { allTimeKills = value; }
        }

        ulong unitsLost;
        public ulong UnitsLost 
        {
            get { return unitsLost; }
            set { unitsLost = value; }
        }

        double damageDone;
        public double DamageDone 
        { 
            get { return damageDone; }
            set { damageDone = value; }
        }

        string favoriteUnit;
        public string FavoriteUnit 
        {
            get { return favoriteUnit; }
            set { favoriteUnit = value; }
        }

        string favoriteHero;
        public string FavoriteHero 
        {
            get { return favoriteHero; }
            set { favoriteHero = value; }
        }

        ulong unitsSpawned;
        public ulong UnitsSpawned 
        { 
            get { return unitsSpawned; }
            set { unitsSpawned = value; }
        }

        ulong highScore;
        public ulong HighScore 
        {
            get { return highScore; }
            set { highScore = value; }
        }

        
        /// <summary>
        /// Read from TextureLibrary when the object is constructed, so the font must be loaded by
        /// then; a later change in the library is not picked up.
        /// </summary>
        SpriteFont font = TextureLibrary.Instance.ScriptFont;

        /// <summary>
        /// Sizes both allTimeStats and statPositions in the constructor; it must cover indexes 0 to
        /// 7 as used in InitalizeStats.
        /// </summary>
        int statCount = 8;
        string[] allTimeStats;
        /// <summary>
        /// One slot per name in AddName's switch; GetFavorite uses the same index order to turn a
        /// slot back into a label.
        /// </summary>
        ulong[] favoriteUnits = new ulong[23];
        Vector2[] statPositions;
        string titleMessage = "Lifetime Stats";
        float titleLength;

        Button backButton;

        public Stats() 
        {
            allTimeStats = new string[statCount];
            statPositions = new Vector2[statCount];

        }
        
        public void Initialize() 
        {
            backButton = new Button("BackButton", new Vector2(0, TitanTale.ScreenSize.Y), "Back", this);

            titleLength = font.MeasureString(titleMessage).X / 2f;


            InitalizeStats();
        
        }


        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch) 
        {
            backButton.Update(gameTime, currentTouch, previousTouch);
        }

        public void Draw(SpriteBatch spriteBatch) 
        {
            spriteBatch.Draw(TextureLibrary.Instance.StoryBackground, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

            // Centres the title on the screen using its scaled width; with an 800-wide screen,
            // scale 1 and a 200-wide title, x = 400 - 100 = 300.
            spriteBatch.DrawString(font, titleMessage, new Vector2(TitanTale.ScreenSize.X / 2f - font.MeasureString(titleMessage).X * TitanTale.ScaleSize.X/2f, 50f * TitanTale.ScaleSize.Y), Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);


            for (int i = 0; i < allTimeStats.Length; i++) {
                // Subtracts half of the scaled text width, so the stored position is the middle of
                // the line and not its left edge.
                spriteBatch.DrawString(font, allTimeStats[i], statPositions[i] - new Vector2(font.MeasureString(allTimeStats[i]).X * TitanTale.ScaleSize.X / 2f, 0), Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            }

            backButton.Draw(spriteBatch);
        }

        public void BackHit() 
        {
            MainMenuScreen.menuState = MenuState.MenuScreen;
        }

        /// <summary>
        /// The favoriteUnits parameter hides the field of the same name, so AddName counts into the
        /// field, while the argument is what gets passed to SaveStats.
        /// </summary>
        internal void ApplyStats(GameController.VictoryStats stats, ulong[] favoriteUnits) 
        {
            // Numeric totals are summed onto the current values; the favourite unit is recomputed
            // from the tally, not summed.
            this.TotalGoldCollected += stats.goldCollected;
            this.GoldSpent += stats.goldSpent;
            this.AllTimeKills += stats.kills;
            this.UnitsLost += stats.unitsLost;
            this.DamageDone += stats.damageDone;
            this.FavoriteUnit = AddName(stats.favoriteUnit);
            this.UnitsSpawned += stats.unitsSpawned;

            // Writes the incoming single-game stats and the favoriteUnits argument; the
            // allTimeStats display strings are not rebuilt here.
            SaveManager.SaveStats(stats, favoriteUnits);
        }

        /// <summary>
        /// Returns the index of the first largest value. Because the test is strict, ties keep the
        /// earlier index: {0, 3, 3} gives 1. If the array is empty or every value is zero, it
        /// returns -1.
        /// </summary>
        internal static int GetIndex(ulong[] array) 
        {
            int result = -1;
            ulong bigger = 0;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] > bigger) 
                {
                    result = i;
                    bigger = array[i];
                }
            }
            return result;
        }
        /// <summary>
        /// Adds one to the slot for a known unit name; any other name changes no count but still
        /// returns the current favourite.
        /// </summary>
        string AddName(string name) 
        {
            switch (name)
            {
                case "Sword Guy Level 1":
                    favoriteUnits[0]++; break;
                case "Sword Guy Level 2":
                    favoriteUnits[1]++; break;
                case "Sword Guy Level 3":
                    favoriteUnits[2]++; break;
                case "Spear Guy Level 1":
                    favoriteUnits[3]++; break;
                case "Spear Guy Level 2":
                    favoriteUnits[4]++; break;
                case "Spear Guy Level 3":
                    favoriteUnits[5]++; break;
                case "Arrow Guy Level 1":
                    favoriteUnits[6]++; break;
                case "Arrow Guy Level 2":
                    favoriteUnits[7]++; break;
                case "Arrow Guy Level 3":
                    favoriteUnits[8]++; break;
                case "Crossbow Guy Level 1":
                    favoriteUnits[9]++; break;
                case "Crossbow Guy Level 2":
                    favoriteUnits[10]++; break;
                case "Crossbow Guy Level 3":
                    favoriteUnits[11]++; break;
                case "Horse Guy Level 1":
                    favoriteUnits[12]++; break;
                case "Horse Guy Level 2":
                    favoriteUnits[13]++; break;
                case "Horse Guy Level 3":
                    favoriteUnits[14]++; break;
                case "ArrowBlue Horse Guy Level 1":
                    favoriteUnits[15]++; break;
                case "ArrowBlue Horse Guy Level 2":
                    favoriteUnits[16]++; break;
                case "ArrowBlue Horse Guy Level 3":
                    favoriteUnits[17]++; break;
                case "Rocky Level 1":
                    favoriteUnits[18]++; break;
                case "Rocky Level 2":
                    favoriteUnits[19]++; break;
                case "Rocky Level 3":
                    favoriteUnits[20]++; break;
                case "Ajax":
                    favoriteUnits[21]++; break;
                case "Achilles":
                    favoriteUnits[22]++; break;
            }

            return GetFavorite(favoriteUnits);
        }

        /// <summary>
        /// Three levels of the same unit can share one label, while others keep their level in the
        /// name. An index of -1 or any index past 22 matches no case and returns the empty string.
        /// </summary>
        public string GetFavorite(ulong[] values) 
        {
            int index = GetIndex(values);
            string result = "";
            switch (index) 
            {
                case 0:
                    result = "Hoplite (Sword Guy)"; break;
                case 1:
                    result = "Hoplite (Sword Guy)"; break;
                case 2:
                    result = "Hoplite (Sword Guy)"; break;
                case 3:
                    result = "Spear Guy Level 1"; break;
                case 4:
                    result = "Spear Guy Level 2"; break;
                case 5:
                    result = "Spear Guy Level 3"; break;
                case 6:
                    result = "Archer (Arrow Guy)"; break;
                case 7:
                    result = "Archer (Arrow Guy)"; break;
                case 8:
                    result = "Archer (Arrow Guy)"; break;
                case 9:
                    result = "Crossbow Guy Level 1"; break;
                case 10:
                    result = "Crossbow Guy Level 2"; break;
                case 11:
                    result = "Crossbow Guy Level 3"; break;
                case 12:
                    result = "Cavalry (Horse Guy)"; break;
                case 13:
                    result = "Cavalry (Horse Guy)"; break;
                case 14:
                    result = "Cavalry (Horse Guy)"; break;
                case 15:
                    result = "Arrow Horse Guy Level 1"; break;
                case 16:
                    result = "Arrow Horse Guy Level 2"; break;
                case 17:
                    result = "Arrow Horse Guy Level 3"; break;
                case 18:
                    result = "Catapult (Rock throwing device)"; break;
                case 19:
                    result = "Catapult (Rock throwing device)"; break;
                case 20:
                    result = "Catapult (Rock throwing device)"; break;
                case 21:
                    result = "Ajax (Hero Unit)"; break;
                case 22:
                    result = "Achilles (Hero Unit)"; break;            
            }
            return result;
        }

        /// <summary>
        /// The favourite unit shown here is the saved string taken as it is, not a value computed
        /// from the tally.
        /// </summary>
        public void InitalizeStats()
        {
            GameController.VictoryStats stats = SaveManager.LoadStats();
            this.AllTimeKills = stats.kills;
            this.UnitsLost = stats.unitsLost;
            this.UnitsSpawned = stats.unitsSpawned;
            this.DamageDone = stats.damageDone;
            this.FavoriteUnit = stats.favoriteUnit;
            this.GoldSpent = stats.goldSpent;
            this.TotalGoldCollected = stats.goldCollected;
            this.HighScore = SaveManager.LoadHighScore();

            allTimeStats[0] = "Total Kills: " + Victory.FormatNumberToDisplay(this.AllTimeKills);
            allTimeStats[1] = "Units Lost: " + Victory.FormatNumberToDisplay(this.UnitsLost);
            allTimeStats[2] = "Total Units: " + Victory.FormatNumberToDisplay(this.UnitsSpawned);
            allTimeStats[3] = "Damage Done: " + Victory.FormatNumberToDisplay(this.DamageDone);
            allTimeStats[4] = "Favorite Unit: " + this.FavoriteUnit;

            allTimeStats[5] = "Gold Spent: " + Victory.FormatNumberToDisplay(this.GoldSpent);
            allTimeStats[6] = "Gold Collected: " + Victory.FormatNumberToDisplay(this.TotalGoldCollected);
            // The high score is appended as plain digits, without FormatNumberToDisplay.
            allTimeStats[7] = "Arcade High Score: " + this.HighScore;

            TextBehaviour text = new TextBehaviour();
            Vector2 center = TitanTale.ScreenSize / 2f;

            float[] statLengths = new float[statCount];
            for (int i = 0; i < statLengths.Length; i++)
            {
                statLengths[i] = text.StringLength(font, allTimeStats[i]).X;
               
            }
            // Sets up two columns, 180 scaled units either side of centre; with an 800-wide screen
            // at scale 1 the columns are at x 220 and x 580.
            float xOffset = 180f * TitanTale.ScaleSize.X;

            // Layout: the high score is centred at the top (y 90); kills, units lost and total
            // units form the left column; damage, gold collected and gold spent form the right
            // column; the favourite unit is centred at the bottom (y 380).
            statPositions[7] = new Vector2(center.X, 90 * TitanTale.ScaleSize.Y);
            statPositions[0] = new Vector2(center.X - xOffset, 155 * TitanTale.ScaleSize.Y);
            statPositions[1] = new Vector2(center.X - xOffset, 210 * TitanTale.ScaleSize.Y);
            statPositions[2] = new Vector2(center.X - xOffset, 275 * TitanTale.ScaleSize.Y);
            statPositions[3] = new Vector2(center.X + xOffset, 155 * TitanTale.ScaleSize.Y);
            statPositions[6] = new Vector2(center.X + xOffset, 210 * TitanTale.ScaleSize.Y);
            statPositions[5] = new Vector2(center.X + xOffset, 275 * TitanTale.ScaleSize.Y);
            statPositions[4] = new Vector2(center.X, 380 * TitanTale.ScaleSize.Y);

        }
    }
}
