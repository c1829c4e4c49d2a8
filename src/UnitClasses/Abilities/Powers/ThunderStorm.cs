using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using TitanTale.Effects;
using TitanTale.CameraData;

namespace TitanTale.UnitClasses.Abilities.Powers
{
    /// <summary>
    /// Every Increment seconds, strikes one random living unit with a lightning bolt for Damage.
    /// </summary>
    class ThunderStorm : BaseAbilities
    {
        /// <summary>
        /// How long between strikes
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
        float strikeProgress;

        float damage;

        public float Damage
        {
            get { return damage; }
            set { damage = value; }
        }

        Texture2D texture = TextureLibrary.Instance.Cloud;

        float alpha;

        internal List<LightningBolt> lightning = new List<LightningBolt>();

        bool strike;

        public bool Strike
        {
            get { return strike; }
            set { strike = value; }
        }

        public ThunderStorm(PowerStats.IncrementBased inc)
        {
            this.Duration = inc.duration;
            this.Increment = inc.increment;
            this.Damage = inc.value;
            this.Name = inc.name;
        }

        public override void Update(GameTime gameTime)
        {
            // Cleared before base.Update so Strike is true for exactly one frame per increment.
            Strike = false;

            base.Update(gameTime);

            strikeProgress += (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (strikeProgress > Increment)
            {
                Strike = true;
                strikeProgress = 0;
            }

            // Finished bolts are removed while iterating forward; the index steps back after a
            // removal so the bolt that moves into its place is still updated this frame.
            for (int i = 0; i < lightning.Count; i++)
            {
                if (lightning[i].finished == false)
                    lightning[i].Update(gameTime);
                else
                    lightning.RemoveAt(i--);
            }

            // Climbs 0.05 per frame to just above 1.
            if (alpha < 1.0f)
                alpha += 0.05f;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            foreach (LightningBolt l in lightning)
                l.Draw(spriteBatch);
        }

        public override void ApplyEffect(List<Unit> units)
        {
            if (Strike)
            {
                // random unit takes damage
                bool livingUnitCheck = false;

                // Proceeds only if some unit is not a door, not a boss and not dead.
                foreach (Unit u in units)
                {
                    if (u.IsDoor() == false && u.IsBoss() == false && u.GetDeathState() == false)
                    {
                        livingUnitCheck = true;
                        break;
                    }
                }
                
                if (livingUnitCheck)
                {
                    int low;
                    int high;
                    int rnd;

                    // Next excludes high, so picks lie in 0 to Count-1, the same units the check
                    // above looks at.
                    low = 0;
                     
                    high = units.Count;

                    rnd = TitanTale.random.Next(low, high);

                    // Draws again until the pick passes the same check: no door, no boss, alive.
                    while (units[rnd].IsDoor() || units[rnd].IsBoss() || units[rnd].GetDeathState())
                    {
                        rnd = TitanTale.random.Next(low, high);
                    }

                    lightning.Add(new LightningBolt(new Vector2(units[rnd].TruePosition.X, units[rnd].TruePosition.Y)));

                    units[rnd].ApplyDirectDamage(Damage);
                }
            }
        }

    }
}
