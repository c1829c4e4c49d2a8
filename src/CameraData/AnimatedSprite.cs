/*
 * Plays a horizontal sprite sheet as a Sprite. AnimationInfo supplies the row, the exposure time
 * and the number of frames per row, and each frame is 960 units wide scaled by X. Update must be
 * called every frame to advance the AnimationPlayer. The draw methods pass the camera-relative
 * position kept by Sprite to the player instead of drawing the whole texture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

namespace TitanTale.CameraData
{
    public class AnimatedSprite : Sprite
    {
        Animation animation;
        AnimationLibrary.AnimationInfo info;
        AnimationPlayer animationPlayer;

        public AnimatedSprite(Texture2D texture, Vector2 startingPosition, AnimationLibrary.AnimationInfo info) : base(texture, startingPosition)
        {
            this.info = info;
            // The frame width is scaled; for example, at an X scale of 0.5, frames are 480 wide.
            animation = new Animation(texture, (int)(960f * TitanTale.ScaleSize.X), info.exposureTime);
            animationPlayer = new AnimationPlayer();
            animationPlayer.Play(animation, false, info.rowIndex, false);
            this.texture = texture;
            position = startingPosition;
            truePosition = startingPosition;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (texture != null)
            {
                animationPlayer.Draw(spriteBatch, position, SpriteEffects.None, Vector2.One, Vector2.Zero, Color.White);
            }
        }

        /// <summary>
        /// Draws one extra copy on the side the sprite has moved away from, so the span stays
        /// covered while it wraps. At X exactly 0, no copy is drawn.
        /// </summary>
        public override void DrawThree(SpriteBatch spriteBatch)
        {
            if (texture != null)
            {
                animationPlayer.Draw(spriteBatch, position, SpriteEffects.None, Vector2.One, Vector2.Zero, Color.White);
                if (position.X > 0)
                {
                    animationPlayer.Draw(spriteBatch, position - new Vector2(GetWidth(), 0), SpriteEffects.None, Vector2.One, Vector2.Zero, Color.White);
                }
                if (position.X < 0)
                {
                    animationPlayer.Draw(spriteBatch, position + new Vector2(GetWidth(), 0), SpriteEffects.None, Vector2.One, Vector2.Zero, Color.White);
                }
            }
        }

        /// <summary>
        /// Unlike Sprite.GetWidth, this is not scaled; for example, a 3840-wide texture with 4
        /// images per row gives 960.
        /// </summary>
        public override int GetWidth()
        {
            return (int)(texture.Width / (1f * info.imagesPerRow));
        }

        internal void Update(GameTime gameTime)
        {
            animationPlayer.Update(gameTime);
        }
    }
}
