using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TitanTale.CameraData
{
    /// <summary>
    /// Represents Static Images and only Static Images
    /// </summary>
    public class Sprite {
        /// <summary>
        /// position is where the sprite is drawn on screen; truePosition is its world position
        /// before the camera offset.
        /// </summary>
        protected Texture2D texture;
        protected Vector2 position;
        protected Vector2 truePosition;

        /// <summary>
        /// Updates the position with the cameras offset that the move difference is equal to.
        /// </summary>
        public void UpdatePosition() {
            // Subtracting the camera offset makes the sprite scroll against the camera; for
            // example true x 500 with offset 120 draws at x 380.
            position = truePosition - Camera.CameraMoveDifference();
        }

        /// <summary>
        /// UpdatePosition with the difference set.
        /// </summary>
        /// <param name="difference">The difference is the offfset you want to update the position with.</param>
        public void UpdatePosition(Vector2 difference) {
            position = truePosition - difference;
        }

        /// <summary>
        /// Updates the truePosition with the amountToMove Vector.
        /// </summary>
        /// <param name="amountToMove">The amount to move the truePosition.</param>
        public void UpdateMovement(Vector2 amountToMove) {
            truePosition += amountToMove;
        }

        /// <summary>
        /// Sets the TruePosition at Zero.
        /// </summary>
        public void FixTruePosition() {
            // Resets only the world position; position keeps its value until the next
            // UpdatePosition.
            truePosition = Vector2.Zero;
        }

        /// <summary>
        /// Draws the sprite at the sprites current position.
        /// </summary>
        /// <param name="spriteBatch"></param>
        public virtual void Draw(SpriteBatch spriteBatch) {
            if (texture != null) {
                spriteBatch.Draw(texture, position, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1f);
            }
        }

        /// <summary>
        /// Draws the Texture three times. Used to make the illusion of a never ending sprite.
        /// </summary>
        /// <param name="spriteBatch"></param>
        public virtual void DrawThree(SpriteBatch spriteBatch) {
            if (texture != null) {
                spriteBatch.Draw(texture, position, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1f);
                // A second copy fills the gap on whichever side is exposed, one scaled width away,
                // so scrolling backgrounds look seamless.
                if (position.X > 0) {
                    spriteBatch.Draw(texture, position - new Vector2(GetWidth(), 0), null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1f);
                }
                if (position.X < 0) {
                    spriteBatch.Draw(texture, position + new Vector2(GetWidth(), 0), null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1f);
                }
            }
        }

        /// <summary>
        /// Used for parallax scrolling for the rain of the campaign. Draws the sprite 3 times in a position for the parallax scrolling.
        /// </summary>
        /// <param name="spriteBatch">Used for drawing.</param>
        public virtual void DrawThreeRain(SpriteBatch spriteBatch, Vector2 rainPosition){
            if (texture != null) {
                spriteBatch.Draw(texture, rainPosition, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1f);
                if (rainPosition.X > 0) {
                    spriteBatch.Draw(texture, rainPosition - new Vector2(GetWidth(), 0), null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1f);
                }
                if (rainPosition.X < 0) {
                    spriteBatch.Draw(texture, rainPosition + new Vector2(GetWidth(), 0), null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1f);
                }
            }
        }

        /// <summary>
        /// Draws the rain in campaign with threeDraw methods for each layer of rain, for more parallax goodness.
        /// </summary>
        /// <param name="spriteBatch">Used to draw.</param>
        public virtual void DrawRain(SpriteBatch spriteBatch) {
            DrawThreeRain(spriteBatch, position);
            // A second set is stacked one scaled texture height above, so falling rain covers the
            // screen vertically. Texture must be non-null here.
            DrawThreeRain(spriteBatch, new Vector2(position.X, position.Y - texture.Height * TitanTale.ScaleSize.Y));
        }

        //Constructors
        public Sprite(Texture2D texture, Vector2 startingPosition)
        {
            this.texture = texture;
            position = startingPosition;
            truePosition = startingPosition;
        }

        //Getters and Setters
        public Vector2 Position {
            get { return position; }
        }

        public Vector2 TruePosition {
            get { return truePosition; }
        }

        public Texture2D GetTexture2D(){
            return texture;
        }

        public virtual int GetWidth() {
            // Width after screen scaling; DrawThree uses it as the spacing between copies.
            return (int)(texture.Width*TitanTale.ScaleSize.X);
        }

        public void RepositionAt(Vector2 newPosition) {
            // Moves only the world position; the visible position follows on the next
            // UpdatePosition.
            truePosition = newPosition;
        }
    }
}
