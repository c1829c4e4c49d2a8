/*
 * A timed status effect that carries a slow amount, reported through the GetSlowEffect override,
 * while the base Update handles its timing.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using TitanTale.UnitClasses;

namespace TitanTale.UnitClasses.Abilities.StatusEffects
{
    class Slow : BaseAbilities
    {
         private float slowEffect;

        public float SlowEffect
        {
            get { return slowEffect; }
            set { slowEffect = value; }
        }

        public Slow(float duration, float slow)
        {
            this.Name = "Slow";
            this.Duration = duration;
            this.SlowEffect = slow;
        }

        #region UPDATE AND DRAW
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public override float GetSlowEffect()
        {
            return this.SlowEffect;
        }

        /// <summary>
        /// Replaces the stored amount instead of stacking it with the previous one.
        /// </summary>
        public void SetSlow(float slow)
        {
            this.SlowEffect = slow;
        }
        #endregion

    }
}
