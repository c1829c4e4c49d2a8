using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using TitanTale.CameraData;
using TitanTale.GUI;
using TitanTale.NeededAssests;
using TitanTale.NeededAssets;
using TitanTale.Screens;

namespace TitanTale.Screens.MainMenuScreens {
    /// <summary>
    /// Results screen shown after a campaign level; ScoreScreen reuses its stats layout and drawing
    /// for arcade waves.
    /// </summary>
    class Victory {
        protected Button backButton;
        CampaignController chapterSelect;
        protected bool victor;
        protected int levelIndex;
        protected int chapterIndex;
        protected float titleLength;

        internal SpriteFont font = TextureLibrary.Instance.ScriptFont;
        private string win = "Chapter Cleared";
        private string lose = "Chapter Incomplete";
        protected string titleMessage = "";

        /// <summary>
        /// The seven stat strings and their draw positions share indexes, so both arrays must stay
        /// the same length.
        /// </summary>
        string[] levelStats = new string[7];
        Vector2[] statsPositions = new Vector2[7];
        private bool finalLevel;
        private int starLevel;

        /// <summary>
        /// Leaves chapterSelect null, so BackHit on this base class can only follow the
        /// four-argument constructor.
        /// </summary>
        public Victory() {

        }

        public Victory(CampaignController chapterSelect, int chapterIndex, int levelIndex, bool finalLevel) {
            this.finalLevel = finalLevel;
            this.chapterSelect = chapterSelect;
            this.chapterIndex = chapterIndex;
            this.levelIndex = levelIndex;
        }

        /// <summary>
        /// Initializes the victory and the victory scren. Lets the player return to the level select screen and view victory stats.
        /// </summary>
        /// <param name="victor">True is the player won the chapter. False if they lost.</param>
        /// <param name="victoryStats">Struct with all the stats for the level.</param>
        /// <param name="favoriteUnits">Passed on to the stats manager.</param>
        public virtual void Initialize(bool victor, GameController.VictoryStats victoryStats, ulong[] favoriteUnits) {
            backButton = new Button("BackButton", new Vector2(0, TitanTale.ScreenSize.Y), "Back", this);

            this.victor = victor;
            // Overwrites the default titles so they carry the level, for example chapter 2, level
            // 3 gives "Chapter 2-3 Cleared".
            win = "Chapter " + chapterIndex + "-" + levelIndex + " Cleared";
            lose = "Chapter " + chapterIndex + "-" + levelIndex + " Incomplete";
            if (victor) {
                titleMessage = win;
            }
            else {
                titleMessage = lose;
            }

            // Runs last, after titleMessage is set, and also pushes the stats into the shared
            // stats manager.
            InitalizeStats(victoryStats, favoriteUnits);
        }

        /// <summary>
        /// Initializes the victory and the victory scren. Lets the player return to the level select screen and view victory stats. Used only by campaign mode.
        /// </summary>
        /// <param name="victor">True is the player won the chapter. False if they lost.</param>
        /// <param name="victoryStats">Struct with all the stats for the level.</param>
        /// <param name="favoriteUnits">Passed on to the stats manager.</param>
        public void Initialize(bool victor, GameController.VictoryStats victoryStats, ulong[] favoriteUnits,int starLevel) {
            // Stored before the base Initialize runs so BackHit later writes this value; the
            // three-argument call leaves starLevel at zero.
            this.starLevel = starLevel;
            Initialize(victor, victoryStats, favoriteUnits);
        }

        /// <summary>
        /// Updates the victory screen
        /// </summary>
        /// <param name="gameTime">The current gameTime.</param>
        /// <param name="currentTouch">The players current touch.</param>
        /// <param name="previousTouch">The players previous touch.</param>
        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch) {
            // Recreates the button if Update runs before Initialize, so the update and measure
            // below never see a null button.
            if (backButton == null) {
                backButton = new Button("BackButton", new Vector2(0, TitanTale.ScreenSize.Y), "Back", this);
            }
            backButton.Update(gameTime, currentTouch, previousTouch);
            titleLength = font.MeasureString(titleMessage).X / 2f;
        }

        /// <summary>
        /// Draws all of the victory stuff.
        /// </summary>
        /// <param name="spriteBatch">The Spritebatch for drawing</param>
        public virtual void Draw(SpriteBatch spriteBatch) {
            spriteBatch.Draw(TextureLibrary.Instance.StoryBackground, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
            // Centred using the 1.5x title scale, so the measured width is scaled the same way
            // before halving.
            spriteBatch.DrawString(font, titleMessage, new Vector2(TitanTale.ScreenSize.X / 2f - font.MeasureString(titleMessage).X * (TitanTale.ScaleSize.X * 1.5f) / 2f, 50f * TitanTale.ScaleSize.Y), Color.White, 0, Vector2.Zero, TitanTale.ScaleSize * 1.5f, SpriteEffects.None, 0f);

            for(int i = 0; i < levelStats.Length; i ++) {
                // Each stat position is the centre of its text; half the scaled width is taken off
                // to get the left edge.
                spriteBatch.DrawString(font, levelStats[i], statsPositions[i]-new Vector2(font.MeasureString(levelStats[i]).X * TitanTale.ScaleSize.X / 2, 0), Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
            }

            backButton.Draw(spriteBatch);
        }

        /// <summary>
        /// Returns the player to the campaign select screen.
        /// </summary>
        public virtual void BackHit() {
            // The map state and camera are restored whether the level was won or lost.
            CampaignController.campaignState = CampaignState.Map;
            Camera.SetCamera(chapterSelect.cameraLimits, chapterSelect.cameraPosition);

            if (victor) {
                // Finishing the last level goes to the credits and unlocks nothing; other wins
                // unlock the following level.
                if (finalLevel) {
                    MainMenuScreen.menuState = MenuState.Credits;
                }
                else{
                    chapterSelect.UnlockNextLevel(Campaign.GetLevelIndex(chapterIndex, levelIndex));
                }

                // Stars are saved only on a win, after the unlock or credits switch.
                chapterSelect.SetStars(Campaign.GetLevelIndex(chapterIndex, levelIndex), starLevel);
            }
        }

        /// <summary>
        /// Sets all the stats from the Victory stats struct into the stats manager and prepares the stats to be drawn to the screen.
        /// </summary>
        /// <param name="victoryStats">Struct of stuff for the level.</param>
        /// <param name="favoriteUnits">Passed on to the stats manager.</param>
        public void InitalizeStats(GameController.VictoryStats victoryStats, ulong[] favoriteUnits) {
            levelStats[0] = "Total Kills: " + FormatNumberToDisplay(victoryStats.kills);
            levelStats[1] = "Units Lost: " + FormatNumberToDisplay(victoryStats.unitsLost);
            levelStats[2] = "Units Total: " + FormatNumberToDisplay(victoryStats.unitsSpawned);
            levelStats[3] = "Damage Done: " + FormatNumberToDisplay(victoryStats.damageDone);
            levelStats[4] = "Favorite Unit: " + victoryStats.favoriteUnit;
            levelStats[5] = "Gold Spent: " + FormatNumberToDisplay(victoryStats.goldSpent);
            levelStats[6] = "Gold Collected: " + FormatNumberToDisplay(victoryStats.goldCollected);

            TextBehaviour tb = new TextBehaviour();
            Vector2 screenMid = TitanTale.ScreenSize / 2;

            float[] stringLengths = new float[7];
            for (int i = 0; i < stringLengths.Length; i++) {
                // These lengths are computed but not read in the layout below.
                stringLengths[i] = tb.StringLength(font, levelStats[i]).X;
            }

            // Left column sits 180 scaled units left of centre and right column the same distance
            // right; for example, with scale 1 on an 800-wide screen the columns centre at x 220
            // and 580.
            float xOffset = 180 * TitanTale.ScaleSize.X;

            statsPositions[0] = new Vector2(screenMid.X - xOffset, 155 * TitanTale.ScaleSize.Y);
            statsPositions[1] = new Vector2(screenMid.X - xOffset, 210 * TitanTale.ScaleSize.Y);
            statsPositions[2] = new Vector2(screenMid.X - xOffset, 275 * TitanTale.ScaleSize.Y);
            statsPositions[3] = new Vector2(screenMid.X + xOffset, 155 * TitanTale.ScaleSize.Y);
            // Gold Collected (index 6) goes in the middle row and Gold Spent (index 5) at the
            // bottom, so the row order differs from the index order.
            statsPositions[6] = new Vector2(screenMid.X + xOffset, 210 * TitanTale.ScaleSize.Y);
            statsPositions[5] = new Vector2(screenMid.X + xOffset, 275 * TitanTale.ScaleSize.Y);
            // Favorite Unit sits alone, centred below both columns.
            statsPositions[4] = new Vector2(screenMid.X, 360 * TitanTale.ScaleSize.Y);

            MainMenuScreen.stats.ApplyStats(victoryStats, favoriteUnits);
        }

        /// <summary>
        /// Shortens large counts to two decimals with K, M or B; for example 2,500,000 shows as
        /// "2.50 M" and 999 as "999".
        /// </summary>
        internal static string FormatNumberToDisplay(double num) {
            string formattedString = "";
            double condensed = 0;

            // Anything at or above Int32.MaxValue shows the fixed text "MAXED!" and the computed
            // quotient is unused.
            if (num >= Int32.MaxValue) {
                condensed = num / 999999999999f;
                formattedString = "MAXED!";
            }
            else if (num > 1000000000) {
                condensed = num / 1000000000;
                formattedString = condensed.ToString("0.00") + " B";
            }
            else if (num > 1000000) {
                condensed = num / 1000000;
                formattedString = condensed.ToString("0.00") + " M";
            }
            else if (num > 1000) {
                condensed = num / 1000;
                formattedString = condensed.ToString("0.00") + " K";
            }
            else {
                formattedString = num.ToString("0.##");
            }

            return formattedString;
        }
    }


}
