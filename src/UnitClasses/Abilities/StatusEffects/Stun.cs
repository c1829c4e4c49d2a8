/*
 * A timed stun effect placed at a world position that starts the Vortex animation and draws the
 * Vortex texture above that spot, offset by the height of the unit it belongs to.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using TitanTale.NeededAssets;
using TitanTale.UnitClasses;

namespace TitanTale.UnitClasses.Abilities.StatusEffects
{
    class Stun : BaseAbilities
    {       
        /// <summary>
        /// Kept only so Draw can read the owner's animation height.
        /// </summary>
        private Unit owner;

        public Stun(float duration, Vector2 position, Unit owner)
        {
            this.owner = owner;

            this.Name = "Stun";
            this.Duration = duration;
            // Shifts the given position by TitanTale.WorldPosition, and Position starts out equal
            // to the result.
            this.TruePosition = position + TitanTale.WorldPosition;
            this.Position = this.TruePosition;

            Texture2D texture = TextureLibrary.Instance.Vortex;
            this.info = AnimationLibrary.Vortex();
            animation = new Animation(texture,info);
            this.animationPlayer.Play(this.animation, false, false);
        }

        #region UPDATE AND DRAW
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Draws the whole texture with a zero origin, so its top-left corner sits 35 scaled
            // pixels left of Position and half the owner's image height plus 5 scaled pixels above
            // it.
            spriteBatch.Draw(TextureLibrary.Instance.Vortex,
                   Position - new Vector2(35 * TitanTale.ScaleSize.X, owner.animation.ImageHeight / 2 + 5 * TitanTale.ScaleSize.Y),
                   null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
        }
        #endregion
    }
}
