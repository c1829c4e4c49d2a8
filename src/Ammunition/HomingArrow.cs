/*
 * Steered arrow without splash damage. After landing it is drawn as a hole with half an arrow
 * stuck in it until the inherited ground timer removes it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

namespace TitanTale.Ammunition
{
    public class HomingArrow : GameProjectile
    {
        public HomingArrow(SpriteBatch spriteBatch, Texture2D texture, Vector2 position, float time)
            : base(spriteBatch, texture, position, time)
        {
            splashDmg = false;
            // A weight of 70 gives gravity of 686 units per second squared.
            weight = 70;
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            bool hitGround = groundPositionY > -1.0f ? truePosition.Y >= groundPositionY && velocity.Y > 0 : false;
            if (hitGround)
            {
                spriteBatch.Draw(TextureLibrary.Instance.ArrowHole, position, null, Color.White, 0, new Vector2(TextureLibrary.Instance.ArrowHole.Width / 2f, TextureLibrary.Instance.ArrowHole.Height / 2f), scale, EFFECT, 0);
                // Any texture other than ArrowBlue gets the red half arrow. The half uses
                // ROTATION, which keeps the landing angle because velocity is not updated once
                // grounded.
                if (texture == TextureLibrary.Instance.ArrowBlue)
                    spriteBatch.Draw(TextureLibrary.Instance.ArrowBlueHalf, position, null, Color.White, ROTATION, ORIGIN, scale, EFFECT, 0);
                else
                    spriteBatch.Draw(TextureLibrary.Instance.ArrowRedHalf, position, null, Color.White, ROTATION, ORIGIN, scale, EFFECT, 0);
            }
            else
            {
                base.Draw(spriteBatch);
            }
        }
    }
}
