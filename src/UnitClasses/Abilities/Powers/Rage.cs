/*
 * Applies a timed damage bonus and armor reduction through Unit.ApplyRageMode. The constructor
 * copies the stats and immediately applies them to the given units for the full duration. Later
 * ApplyEffect calls, for the list or for one unit, pass only the time left, Duration minus
 * Progress. Base Update counts Progress and marks Finished, and Draw shows nothing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

namespace TitanTale.UnitClasses.Abilities.Powers
{
    class Rage : BaseAbilities
    {
        float damageMod;

        public float DamageMod
        {
            get { return damageMod; }
            set { damageMod = value; }
        }

        float armorReduction;

        public float ArmorReduction
        {
            get { return armorReduction; }
            set { armorReduction = value; }
        }

        Texture2D texture = TextureLibrary.Instance.Blank;

        public Rage(PowerStats.StatBased stat, List<Unit> units)
        {
            this.Duration = stat.duration;
            this.Name = stat.name;
            // GetRage gives 1.5 and 0.2 for 10 seconds.
            this.DamageMod = stat.floatStat1; //% damage bonus
            this.ArmorReduction = stat.floatStat2; //armor reduction

            ApplyEffect(units);
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        public override void ApplyEffect(List<Unit> units)
        {

            // Read once, so every unit in the list gets the same remaining time.
            float progress = GetProgressDifference();

            foreach (Unit unit in units)
            {
                unit.ApplyRageMode(progress, DamageMod, ArmorReduction);
            }
        }

        public override void ApplyEffect(Unit unit)
        {
            unit.ApplyRageMode(GetProgressDifference(), DamageMod, ArmorReduction);
        }
    }
}
