/*
 * Holds a timed damage change. Base Update counts Progress and sets Finished after Duration. Only
 * GetDamageBuff is overridden to return the stored value, leaving the other Get* at the base 0.
 * SetDamage replaces the value mid-effect without resetting Progress. The constructor sets no
 * animation, so the base Draw shows nothing unless one is assigned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

namespace TitanTale.UnitClasses.Abilities.StatusEffects
{
    /// <summary>
    /// Bonus damage
    /// creates more (or less)? damage
    /// </summary>
    class DamageBuff : BaseAbilities
    {
        float damageIncrease;

        public float DamageIncrease
        {
            get { return damageIncrease; }
            set { damageIncrease = value; }
        }

        public DamageBuff(float duration, float damageModification)
        {
            this.Duration = duration;
            this.DamageIncrease = damageModification;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        public override float GetDamageBuff()
        {
            return DamageIncrease;
        }

        public void SetDamage (float damage)
        {
            DamageIncrease = damage;
        }
    }
}
