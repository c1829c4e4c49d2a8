/*
 * Applies a timed movement and attack speed boost to units through Unit.ApplyFrenzy. The
 * constructor copies the stats and immediately applies them to the given units with the full
 * duration. Later ApplyEffect calls pass only the time left, Duration minus Progress. Base Update
 * counts Progress and sets Finished, and Draw shows nothing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

namespace TitanTale.UnitClasses.Abilities.Powers
{
    class Frenzy : BaseAbilities
    {
        float moveIncrease;

        public float MoveIncrease
        {
            get { return moveIncrease; }
            set { moveIncrease = value; }
        }

        float attackSpeedIncrease;

        public float AttackSpeedIncrease
        {
            get { return attackSpeedIncrease; }
            set { attackSpeedIncrease = value; }
        }

        public Frenzy(PowerStats.StatBased stat, List<Unit> units)
        {
            this.Duration = stat.duration;
            this.Name = stat.name;
            // GetFrenzy gives 0.3 attack speed and 1.3 move for 10 seconds.
            this.AttackSpeedIncrease = stat.floatStat1; //attack speed bonus
            this.MoveIncrease = stat.floatStat2; //speed bonus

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
            // A unit covered 4 seconds into a 10 second frenzy gets 6 seconds.
            float progress = GetProgressDifference();

            foreach (Unit unit in units)
            {
                unit.ApplyFrenzy(progress, MoveIncrease, AttackSpeedIncrease);
            }
        }

        public override void ApplyEffect(Unit unit)
        {
            unit.ApplyFrenzy(GetProgressDifference(), MoveIncrease, AttackSpeedIncrease);
        }
    }
}
