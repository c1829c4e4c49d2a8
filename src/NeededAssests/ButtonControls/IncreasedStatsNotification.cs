/*
 * Shows a short-lived popup image for a gold, population or power increase that drifts upward and
 * then hides itself. A constructor chooses the texture and a start point scaled by
 * TitanTale.ScaleSize. Reset starts a run, Update moves the popup and ends the run after maxTime
 * seconds, and Draw renders it only while active. TimeLeft reports the seconds remaining as text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

namespace TitanTale.NeededAssests.ButtonControls
{
    class IncreasedStatsNotification
    {
        #region Fields
        private Microsoft.Xna.Framework.Graphics.Texture2D texture;
        private Microsoft.Xna.Framework.Vector2 position;
        private Microsoft.Xna.Framework.Vector2 startingPosition;
        private float opacity;
        private float maxTime = 2.0f;
        private float maxScale = 0.4f;
        private float opacitySpeed;
        private float flashTime;
        private float elapsedTime;
        private bool isFlashing;
        private bool done;
        public bool active;
        private float currentScale;

        #endregion

        /// <summary>
        /// When isGold is true the gold texture is placed at x=350, otherwise the population
        /// texture at x=480, both at y=400 before scaling.
        /// </summary>
        public IncreasedStatsNotification(bool isGold)
        {
            active = false;
            if (isGold)
            {
                startingPosition = new Microsoft.Xna.Framework.Vector2(350 * TitanTale.ScaleSize.X, 400 * TitanTale.ScaleSize.Y);
                position = startingPosition;
                texture = TextureLibrary.Instance.IncreaseGoldNotification;
            }
            else
            {
                startingPosition = new Microsoft.Xna.Framework.Vector2(480 * TitanTale.ScaleSize.X, 400 * TitanTale.ScaleSize.Y);
                position = startingPosition;
                texture = TextureLibrary.Instance.IncreasePopulationNotification;
            }

        }

        /// <summary>
        /// The power popup sits further right at x=595 and lasts 0.6 seconds instead of the default
        /// 2.
        /// </summary>
        public IncreasedStatsNotification(int power)
        {
            active = false;
            startingPosition = new Microsoft.Xna.Framework.Vector2(595.0f * TitanTale.ScaleSize.X, 400 * TitanTale.ScaleSize.Y);
            position = startingPosition;
            maxTime = 0.6f;
            texture = TextureLibrary.Instance.IncreasePowerNotification;
        }

        public void Update(GameTime gameTime)
        {
            float delta = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // The timer advances even while the popup is inactive, so Reset must zero it before
            // every run.
            elapsedTime += delta;
            if (active)
            {
                // The popup rises 40 scaled units per second, which is 80 units over the default 2
                // seconds.
                position.Y += -40.0f * delta * TitanTale.ScaleSize.Y;
                // The scale grows linearly with time: at 1 second of 2 it is 0.2.
                currentScale = maxScale * (elapsedTime / maxTime);
                if (elapsedTime >= maxTime)
                {
                    active = false;
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            if (active)
            {
                spriteBatch.Draw(texture, position, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize * 0.6f, SpriteEffects.None, 0);
            }
        }
        public void Reset()
        {
            elapsedTime = 0;
            active = true;
            position = startingPosition;
        }
        public string TimeLeft()
        {
            // For example, with maxTime 2 and 0.7 seconds elapsed, this returns "1.3".
            return (maxTime - elapsedTime).ToString("0.0");
        }

    }
}
