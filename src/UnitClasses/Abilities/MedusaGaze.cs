/*
 * Periodically stuns the units nearest its owner. Update advances a timer and, once it passes the
 * cooldown, collects every non-dying unit within the owner's attack range plus the gaze range. It
 * orders them by distance, stuns up to the cap starting from the nearest, then resets the timer
 * and the count. The timer starts at the cooldown, so the first Update with any elapsed time fires
 * at once. UpdateTimer advances the same timer without looking for targets.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using TitanTale.Effects;

namespace TitanTale.UnitClasses.Abilities
{
    /// <summary>
    /// Stuns units
    /// </summary>
    class MedusaGaze
    {
        Unit owner;

        /// <summary>
        /// Time since the last gaze
        /// </summary>
        float timer;

        /// <summary>
        /// Time between gazes
        /// </summary>
        float freezeCooldown;

        /// <summary>
        /// Duration of the stun
        /// </summary>
        float stunDuration;

        /// <summary>
        /// Unit range
        /// </summary>
        int gazeRange;

        /// <summary>
        /// Current Units affected
        /// </summary>
        int unitsUnderGaze;

        /// <summary>
        /// Max Units affected
        /// </summary>
        int maxUnitsUnderGaze;

        public Unit Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public float StunDuration
        {
            get { return stunDuration; }
            set { stunDuration = value; }
        }

        public int GazeRange
        {
            get { return gazeRange; }
            set { gazeRange = value; }
        }

        public int MaxUnitsUnderGaze
        {
            get { return maxUnitsUnderGaze; }
            set { maxUnitsUnderGaze = value; }
        }

        class GazeTarget
        {
            public Unit unit;
            public float dis;
        }

        public MedusaGaze(Unit owner, float castDelay, float duration, int range, int max)
        {
            this.owner = owner;
            this.freezeCooldown = castDelay;
            this.stunDuration = duration;
            this.gazeRange = range;
            this.maxUnitsUnderGaze = max;

            // Starting the timer full makes the first gaze fire on the first Update.
            timer = freezeCooldown;
        }

        public MedusaGaze(Unit owner, AbilitiesStats.Stun stunVar)
        {
            this.owner = owner;
            this.freezeCooldown = stunVar.castTime;
            this.stunDuration = stunVar.duration;
            this.gazeRange = stunVar.range;
            this.maxUnitsUnderGaze = stunVar.unitsAffected;

            timer = freezeCooldown;
        }

        /// <summary>
        /// Once the cooldown has passed, stuns the closest units in range
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="units"></param>
        public bool Update(GameTime gameTime, List<Unit> units)
        {
            bool fired = false;

            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (timer > freezeCooldown)
            {
                List<GazeTarget> targets = new List<GazeTarget>();

                for (int i = 0; i < units.Count; i++)
                {
                    // unitsUnderGaze is 0 here, because GazeReset clears it after each gaze and it
                    // is only raised in MedusasGaze. This part of the test therefore limits
                    // collection only when the cap is 0.
                    if (units[i].active != Unit.ActiveState.Dying && Vector2.Distance(owner.Position, units[i].Position) < owner.AttackRange + gazeRange && unitsUnderGaze < maxUnitsUnderGaze)
                    {
                        GazeTarget target = new GazeTarget();
                        target.dis = Vector2.Distance(owner.Position, units[i].Position);
                        target.unit = units[i];
                        targets.Add(target);
                    }
                }

                // Bubble sort on distance, nearest first. dis and unit are exchanged separately,
                // so each pair stays matched.
                for (int i = 0; i < targets.Count; i++)
                {
                    for (int j = 0; j < targets.Count - 1; j++)
                    {
                        if (targets[j].dis > targets[j+1].dis)
                        {
                            Unit.Swap(ref targets[j].dis, ref targets[j + 1].dis);
                            Unit.Swap(ref targets[j].unit, ref targets[j + 1].unit);
                        }
                    }
                }

                for (int i = 0; i < targets.Count; i++)
                {
                    // Stops at the cap; with MedusaStun's 5, a sixth unit in range is left alone.
                    if (i >= maxUnitsUnderGaze || targets[i].unit == null)
                        break;
                    MedusasGaze(targets[i].unit);
                    fired = true;
                }

                // Resets even when no unit was hit, so an empty area still costs a full cooldown.
                // With MedusaStun the cooldown is 6 s, so the next gaze comes on the first Update
                // after 6 seconds.
                GazeReset();
            }

            return fired;
        }

        private void MedusasGaze(Unit unit)
        {
            unitsUnderGaze++;
            
            //Stun
            unit.ApplyStun(StunDuration);
        }

        public void GazeReset()
        {
            unitsUnderGaze = 0;
            timer = 0;
        }

        /// <summary>
        /// Only advances the timer; a gaze still needs Update to find the timer above the cooldown.
        /// </summary>
        public void UpdateTimer(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
        }
    }
}
