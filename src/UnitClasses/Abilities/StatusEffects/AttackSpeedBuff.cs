/*
 * Holds a timed attack speed change named "AttackSpeedBuff". Base Update counts Progress and sets
 * Finished after Duration. GetAttackSpeedBuff returns the stored value while the other Get*
 * methods keep the base 0. SetAttackSpeed swaps the value without resetting the elapsed time. Draw
 * goes to the base, which draws only if an animation was assigned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

namespace TitanTale.UnitClasses.Abilities.StatusEffects
{
    /// <summary>
    /// Buff
    /// Changes the attack speed of the target unit
    /// </summary>
    class AttackSpeedBuff : BaseAbilities
    {
        float speedIncrease;

        public float SpeedIncrease
        {
            get { return speedIncrease; }
            set { speedIncrease = value; }
        }

        public AttackSpeedBuff(float duration, float speedIncrease)
        {
            this.Duration = duration;
            this.SpeedIncrease = speedIncrease;
            this.Name = "AttackSpeedBuff";
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        public override float GetAttackSpeedBuff()
        {
            return SpeedIncrease;
        }

        public void SetAttackSpeed(float value)
        {
            SpeedIncrease = value;
        }
    }
}
