/*
 * Holds a timed armor change on a unit. Base Update counts Progress and sets Finished after
 * Duration. Only GetArmorDebuff is overridden, so every other Get* still returns the base 0.
 * SetArmor replaces the value without touching Progress, so the time left is kept. Name stays the
 * base default "Ability".
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TitanTale.UnitClasses.Abilities.StatusEffects
{
    /// <summary>
    /// Debuff
    /// Changes the Bonus armor of the target unit, to make it more/less susceptible to attacks
    /// </summary>
    class ArmorDebuff: BaseAbilities
    {
        float armorDecrease;

        public float ArmorDecrease
        {
            get { return armorDecrease; }
            set { armorDecrease = value; }
        }

        public ArmorDebuff(float duration, float armorReduction)
        {
            this.Duration = duration;
            this.ArmorDecrease = armorReduction;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        public override float GetArmorDebuff()
        {
            return ArmorDecrease;
        }

        public void SetArmor (float armor)
        {
            ArmorDecrease = armor;
        }
    }
}
