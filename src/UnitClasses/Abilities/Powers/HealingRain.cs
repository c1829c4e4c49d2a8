/*
 * Heals the given non-door units in equal ticks over the rain's duration. Update sets Heal true
 * only on the frame a tick completes, so ApplyEffect must run after Update in the same frame to
 * see it; on other frames it does nothing. The constructor starts the rain animation and the base
 * Update advances it, while Draw is left empty.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

namespace TitanTale.UnitClasses.Abilities.Powers
{
    class HealingRain : BaseAbilities
    {

        /// <summary>
        /// How long between heals
        /// </summary>
        float increment;

        public float Increment
        {
            get { return increment; }
            set { increment = value; }
        }

        /// <summary>
        /// timer
        /// </summary>
        float healProgress;

        float healAmount;

        public float HealAmount
        {
            get { return healAmount; }
            set { healAmount = value; }
        }

        Texture2D texture = TextureLibrary.Instance.Rain;

        bool heal;

        public bool Heal
        {
            get { return heal; }
            set { heal = value; }
        }

        public HealingRain (PowerStats.IncrementBased inc)
        {
            this.Duration = inc.duration;
            this.Increment = inc.increment;

            // Splits the total value across the ticks. GetHeal gives 1 / 5 * 250 = 50 per tick, or
            // five ticks for 250 in all.
            this.HealAmount = this.Increment / this.Duration * inc.value;

            this.Name = inc.name;

            info = AnimationLibrary.Rain();
            // Frame width is 960 scaled by ScaleSize.X.
            animation = new Animation(texture, (int)(960 * TitanTale.ScaleSize.X), info.exposureTime);
            animationPlayer.Play(animation, false, info.rowIndex, false);
        }

        public override void Update(GameTime gameTime)
        {
            base.Update (gameTime);

            // Cleared every frame so each tick heals once, not on every frame after it.
            Heal = false;

            healProgress += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Overshoot is carried into the next tick, so with 1 s ticks and 5 s duration the last
            // tick lands on the finishing frame.
            if (healProgress > Increment)
            {
                Heal = true;
                healProgress -= Increment;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        public override void ApplyEffect(List<Unit> units)
        {
            if (Heal)
            {
                foreach (Unit unit in units)
                {
                    //not doors! Duh...
                    if (!unit.IsDoor())
                    {
                        //regain health
                        unit.ApplyHeal(HealAmount);
                    }
                }
            }
        }
    }
}
