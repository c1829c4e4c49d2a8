/*
 * Shows the arcade result screen after a wave ends. It reuses Victory's background, title, stats
 * layout and back button, and adds a score line, an optional high-score notice and, on a cleared
 * wave, a Continue button. Initialize must run before Update or Draw, because it creates the
 * buttons and the prompt. On a cleared wave, Back opens a confirmation prompt that takes all input
 * until PromptOut or PromptConfirm closes it. On a lost wave, Back goes straight to PromptConfirm,
 * which returns to the main menu and resets the arcade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using TitanTale.GUI;
using TitanTale.NeededAssests;
using TitanTale.NeededAssets;
using TitanTale.Screens.MainMenuScreens;
using TitanTale.Screens;


namespace TitanTale.ArcadeScore {
    class ScoreScreen : Victory {
        Arcade arcade;
        Scoring score;
        
        Button contButton;
        Prompt prompt;
        bool promptUp;

        string scoreMessage;

        float scoreLength;
        bool newHighScore;

        public ScoreScreen(Scoring score, Arcade arcade) {
            this.score = score;
            this.arcade = arcade;
        }

        public void Initialize(bool victor, GameController.VictoryStats victoryStats, ulong[] favoriteUnits, bool newHighScore) {
            prompt = new Prompt(this);

            backButton = new Button("BackButton", new Vector2(0, TitanTale.ScreenSize.Y), "Back", this);

            // contButton is only created on a cleared wave, and Update and Draw only touch it
            // under the same check, so it stays null after a loss.
            if (victor) {
                contButton = new Button("PlayButton", new Vector2(TitanTale.ScreenSize.X - (100*TitanTale.ScaleSize.X), TitanTale.ScreenSize.Y), "Continue", this);
            }

            titleMessage = "Wave " + score.WaveNumber;

            if (victor) {
                titleMessage += " Cleared!";
            }
            else {
                titleMessage += " Not Cleared!";
            }

            // The score is read once here, so later AddScore calls do not change the message until
            // Initialize runs again.
            scoreMessage = "Score: " + score.GetTotalScore();

            titleLength = font.MeasureString(titleMessage).X/2f;
            scoreLength = font.MeasureString(scoreMessage).X/2f;

            // Besides filling the seven stat lines, InitalizeStats also applies the stats to
            // MainMenuScreen.stats.
            InitalizeStats(victoryStats, favoriteUnits);
            this.victor = victor;
            this.newHighScore = newHighScore;
        }

        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch) {
            // While the prompt is up, only the prompt gets input, so the back and continue buttons
            // beneath it cannot fire.
            if (promptUp) {
                prompt.Update(gameTime, currentTouch, previousTouch);
                return;
            }

            backButton.Update(gameTime, currentTouch, previousTouch);
            if (victor) {
                contButton.Update(gameTime, currentTouch, previousTouch);
            }
        }

        public override void Draw(SpriteBatch spriteBatch) {
            // The base draws the background, the 1.5x title, the stats and the back button. The
            // prompt is drawn last so it sits on top of everything else.
            base.Draw(spriteBatch);

            spriteBatch.DrawString(font, scoreMessage, new Vector2(TitanTale.ScreenSize.X / 2f - font.MeasureString(scoreMessage).X * TitanTale.ScaleSize.X / 2f, TitanTale.ScaleSize.Y * 90f), Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);

            if (newHighScore) {
                // The X position is centered with the scaled text width, while the Y offset of 90
                // from the bottom is not scaled.
                spriteBatch.DrawString(font, "New HighScore!", new Vector2(TitanTale.ScreenSize.X / 2f - font.MeasureString("New HighScore!").X * TitanTale.ScaleSize.X / 2f, TitanTale.ScreenSize.Y - 90f ), Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
            }

            if (victor) {
                contButton.Draw(spriteBatch);
            }

            if (promptUp) {
                prompt.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// This replaces Victory.BackHit, so none of the campaign map, unlock or star logic runs
        /// from this screen.
        /// </summary>
        public override void BackHit() {
            if (victor) {
                promptUp = true;
            }
            else {
                PromptConfirm();
            }
        }

        public void ContinueHit() {
            arcade.Initialize();
        }

        public void PromptConfirm() {
            MainMenuScreen.menuState = MenuState.MenuScreen;
            arcade.Reset();
        }

        public void PromptOut() {
            promptUp = false;
        }
    }
}
