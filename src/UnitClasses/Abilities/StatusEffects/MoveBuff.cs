/*
 * A timed status effect that carries a movement speed increase and can draw the Frenzy icon over
 * the unit it affects. The amount is set at construction and can be replaced later. It is reported
 * through the GetMoveBuff override, and timing is left to the base Update. Drawing needs the
 * affected unit passed in, because the effect holds no reference to it.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using TitanTale.UnitClasses;
using TitanTale.UnitClasses.Abilities;
using TitanTale.NeededAssets;

namespace TitanTale.UnitClasses.Abilities.StatusEffects
{
    class MoveBuff : BaseAbilities
    {
        /// <summary>
        /// Amount reported by GetMoveBuff, stored exactly as given with no range check, so zero or
        /// negative values pass straight through.
        /// </summary>
        private float speedIncrease;

        public float SpeedIncrease
        {
            get { return speedIncrease; }
            set { speedIncrease = value; }
        }

        public MoveBuff(float duration, float moveBuff)
        {
            this.Name = "MoveBuff";
            this.Duration = duration;
            this.SpeedIncrease = moveBuff;
        }

        #region UPDATE AND DRAW
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }
        #endregion

        public override float GetMoveBuff()
        {
            return this.SpeedIncrease;
        }

        /// <summary>
        /// Overwrites the current amount rather than adding to it, so reapplying with a smaller
        /// value lowers the buff.
        /// </summary>
        public void SetMoveSpeed(float speedModification)
        {
            this.SpeedIncrease = speedModification;
        }

        /// <summary>
        /// Chooses a horizontal offset from the owner's type, checking Achilles, then Ajax, then
        /// any name containing SwordGuy, and otherwise centres the icon. The vertical offset is the
        /// same in every branch.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Unit owner)
        {
            if (owner.IsAchilles())
            {
                // The origin is the texture's bottom centre, so that point lands half the owner's
                // image height plus 5 scaled pixels above Position. With ScaleSize (1,1) and
                // ImageHeight 80 it sits 45 up and 30 left.
                spriteBatch.Draw(
               TextureLibrary.Instance.Frenzy,
               owner.Position - new Vector2(30 * TitanTale.ScaleSize.X, owner.animation.ImageHeight / 2 + 5 * TitanTale.ScaleSize.Y),
               null,
               Color.White,
               0f,
               new Vector2(TextureLibrary.Instance.Frenzy.Width / 2, TextureLibrary.Instance.Frenzy.Height),
               TitanTale.ScaleSize,
               SpriteEffects.None,
               0f);
            }
            else if (owner.IsAjax())
            {
                // Subtracting a negative x moves the icon 5 scaled pixels to the right instead of
                // the left.
                spriteBatch.Draw(
               TextureLibrary.Instance.Frenzy,
               owner.Position - new Vector2(-5 * TitanTale.ScaleSize.X, owner.animation.ImageHeight / 2 + 5 * TitanTale.ScaleSize.Y),
               null,
               Color.White,
               0f,
               new Vector2(TextureLibrary.Instance.Frenzy.Width / 2, TextureLibrary.Instance.Frenzy.Height),
               TitanTale.ScaleSize,
               SpriteEffects.None,
               0f);
            }
            else if (owner.Name.Contains("SwordGuy"))
            {
                spriteBatch.Draw(
               TextureLibrary.Instance.Frenzy,
               owner.Position - new Vector2(30 * TitanTale.ScaleSize.X, owner.animation.ImageHeight / 2 + 5 * TitanTale.ScaleSize.Y),
               null,
               Color.White,
               0f,
               new Vector2(TextureLibrary.Instance.Frenzy.Width / 2, TextureLibrary.Instance.Frenzy.Height),
               TitanTale.ScaleSize,
               SpriteEffects.None,
               0f);
            }
            else
            {
                spriteBatch.Draw(
               TextureLibrary.Instance.Frenzy,
               owner.Position - new Vector2(0, owner.animation.ImageHeight / 2 + 5 * TitanTale.ScaleSize.Y),
               null,
               Color.White,
               0f,
               new Vector2(TextureLibrary.Instance.Frenzy.Width / 2, TextureLibrary.Instance.Frenzy.Height),
               TitanTale.ScaleSize,
               SpriteEffects.None,
               0f);
            }
        }
    }
}
