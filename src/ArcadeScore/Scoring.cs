/*
 * Tracks the arcade score and wave number, turning named actions into points through ScoreLibrary,
 * scaled by the wave and a difficulty multiplier. It also draws the score in three layouts: the
 * current score alone, the high score alone, or both on one outlined line. The font is a static
 * field read from TextureLibrary.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

namespace TitanTale.ArcadeScore {
    public class Scoring {
        /// <summary>
        /// This static initializer reads the font the first time Scoring is used, so TextureLibrary
        /// must already have loaded it by then.
        /// </summary>
        static SpriteFont font = TextureLibrary.Instance.GameFont;
        private ulong currentScore;

        /// <summary>
        /// Screen height minus 85 plus one line height, scaled by Y; for example, a height of 480,
        /// a line height of 30 and a scale of 1 give 480 - 115 = 365.
        /// </summary>
        public static float topPos {
            get { return TitanTale.ScreenSize.Y - (85 + font.MeasureString("X").Y) * TitanTale.ScaleSize.Y; }
        }

        public ulong CurrentScore {
            get { return currentScore; }
            set { currentScore = value; }
        }

        public int WaveNumber
        {
            get { return waveNumber; }
            set { waveNumber = value; }
        }

        /// <summary>
        /// The wave starts at 1, so first-wave points are not multiplied by zero.
        /// </summary>
        private int waveNumber = 1;
        private float difficultyMultiplier = 1;

        private ScoreLibrary scoreLibrary = new ScoreLibrary();

        public Scoring() {
            WaveNumber = 1;
            CurrentScore = 0;
        }

        /// <summary>
        /// Centered horizontally by the scaled text width, with Y set to a third of the scaled line
        /// height, the same spot Draw uses.
        /// </summary>
        public void DrawHighScore(SpriteBatch spriteBatch, ulong highScore) {
            spriteBatch.DrawString(font, "Arcade HighScore: " + highScore.ToString(), new Vector2((TitanTale.ScreenSize.X / 2 - ((font.MeasureString("Arcade HighScore: " + highScore.ToString())).X * TitanTale.ScaleSize.X / 2)), ((font.MeasureString("X")).Y * TitanTale.ScaleSize.Y / 3f)), Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1.0f);
        }

        public void Draw(SpriteBatch spriteBatch) {
            spriteBatch.DrawString(font, CurrentScore.ToString(), new Vector2((TitanTale.ScreenSize.X / 2 - ((font.MeasureString(CurrentScore.ToString())).X * TitanTale.ScaleSize.X / 2)), ((font.MeasureString("X")).Y * TitanTale.ScaleSize.Y / 3f)), Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1.0f);
        }

        public void Draw(SpriteBatch spriteBatch, ulong highScore)
        {
            string scoreMessage = "HighScore: " + highScore.ToString() + "       Current: " + CurrentScore.ToString();
            
            // Centered by the scaled width and placed 3 scaled pixels from the top; the outline
            // offsets of DrawBorderText are not scaled.
            Vector2 pos = new Vector2(TitanTale.ScreenSize.X / 2 - ((font.MeasureString(scoreMessage)).X * TitanTale.ScaleSize.X / 2), 3 * TitanTale.ScaleSize.Y);
            DrawBorderText(scoreMessage, pos, spriteBatch, Color.White);
        }

        /// <summary>
        /// Points are the library value times WaveNumber times difficultyMultiplier. For example, a
        /// value of 10 at wave 3 on difficulty 2 (multiplier 3) adds 90. An action not listed in
        /// the switch adds nothing.
        /// </summary>
        public void AddScore(ScoreAction action, string name) {
            switch(action) {
                case ScoreAction.Kill:
                    // The float product is cast to ulong, which drops any fraction.
                    CurrentScore += (ulong)(scoreLibrary.FindKillScore(name) * WaveNumber * difficultyMultiplier);
                    break;
                case ScoreAction.Power:
                    CurrentScore += (ulong)(scoreLibrary.FindGodPowerScore(name) * WaveNumber * difficultyMultiplier);
                    break;
                case ScoreAction.Spawn:
                    CurrentScore += (ulong)(scoreLibrary.FindSpawnScore(name) * WaveNumber * difficultyMultiplier);
                    break;
                case ScoreAction.Upgrade:
                    CurrentScore += (ulong)(scoreLibrary.FindUpgradeScore(name) * WaveNumber * difficultyMultiplier);
                    break;
            }
        }

        public ulong GetTotalScore() {
            return CurrentScore;
        }

        public void IncreaseWave() {
            WaveNumber += 1;
        }

        /// <summary>
        /// Difficulty 0, 1 and 2 map to multipliers 1, 2 and 3. Any other value leaves the current
        /// multiplier unchanged.
        /// </summary>
        public void SetDifficultyMultiplier(int difficulty) {
            switch (difficulty) {
                case 0:
                    difficultyMultiplier = 1;
                    break;
                case 1:
                    difficultyMultiplier = 2;
                    break;
                case 2:
                    difficultyMultiplier = 3;
                    break;
            }
        }

        /// <summary>
        /// Four black copies offset one pixel along each diagonal, drawn under the main-color text,
        /// give it an outline. The local font hides the static field but reads the same source.
        /// </summary>
        public void DrawBorderText(string text, Vector2 position, SpriteBatch spriteBatch,Color mainColor){
            SpriteFont font = TextureLibrary.Instance.GameFont;
		spriteBatch.DrawString(font, text, new Vector2(position.X + 1, position.Y + 1), Color.Black, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
		spriteBatch.DrawString(font, text, new Vector2(position.X + 1, position.Y - 1), Color.Black, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
		spriteBatch.DrawString(font, text, new Vector2(position.X - 1, position.Y + 1), Color.Black, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
		spriteBatch.DrawString(font, text, new Vector2(position.X - 1, position.Y - 1), Color.Black, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
		spriteBatch.DrawString(font, text, position, mainColor, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
        }
    }
}
