/*
 * Tracks a charge cooldown. Update adds elapsed seconds to Progress and sets ChargeReady once
 * Progress passes Duration. It skips the base Update, so no animation runs and Finished is never
 * set here. Readiness is cleared only through the setter or SetChargeReady, and Reset zeroes
 * Progress. ChargeReady starts true, so the first charge needs no wait.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TitanTale.UnitClasses.Abilities
{
    class Charge : BaseAbilities
    {
        AbilitiesStats.KnockBack kB;

        public AbilitiesStats.KnockBack KB
        {
            get { return kB; }
            set { kB = value; }
        }


        bool chargeReady = true;

        public bool ChargeReady
        {
            get { return chargeReady; }
            set { chargeReady = value; }
        }

        /// <summary>
        /// Create a new charge
        /// (call on AI, which will grab the correct KB)
        /// </summary>
        public Charge (AbilitiesStats.KnockBack KB, float duration)
        {
            this.KB = KB;
            this.Duration = duration;
        }

        public override void Update (GameTime gameTime)
        {
            Progress += (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (Progress > Duration)
                ChargeReady = true;
        }

        public void Reset ()
        {
            Progress = 0;
        }

        public void SetChargeReady (bool value)
        {
            ChargeReady = value;
        }
    }
}
