/*
 * Holds fixed combat numbers for enemy abilities: knock-back, slow and avoid tiers looked up by
 * unit name, plus direct getters for named special cases and one stun profile. GetKnockBack,
 * GetSlow and GetAvoid each first pass the name through TextBehaviour.SplitName with "Enemy", then
 * match the result against exact strings such as "SwordGuy2". Every tier method builds and returns
 * a fresh struct by value, so a caller can change its copy without affecting later lookups. Apart
 * from the avoid fields, nothing is stored between calls.
 */
using TitanTale.GUI;

namespace TitanTale.UnitClasses.Abilities
{
    class AbilitiesStats
    {
        /// <summary>
        /// Avoid values for the three sword tiers, read through the Sword*Avoid properties and by
        /// GetAvoid.
        /// </summary>
        int sword1Avoid = 2;
        int sword2Avoid = 3;
        int sword3Avoid = 4;

        /// <summary>
        /// Exposed only through AjaxAvoid and AchillesAvoid; GetAvoid never returns these.
        /// </summary>
        int ajaxAvoid = 10;
        int achillesAvoid = 10;

        /***
         * KNOCK BACK TIERS
         ***/

        public struct KnockBack
        {
            public float distance; //how far (in base movement terms)
            public float height; //how high (in base movement terms)
            public int chance; //what % chance it has to fire off
        }

        /// <summary>
        /// A name not in this switch returns a default KnockBack with distance, height and chance
        /// all 0.
        /// </summary>
        public KnockBack GetKnockBack(string name)
        {
            KnockBack kb = new KnockBack();

            // Matching uses the SplitName result, not the raw name, and the cases below are exact,
            // case-sensitive strings.
            name = new TextBehaviour().SplitName(name, "Enemy");

            switch (name)
            {
                case "SwordGuy1":
                    kb = Sword1KB();
                    break;
                case "SwordGuy2":
                    kb = Sword2KB();
                    break;
                case "SwordGuy3":
                    kb = Sword3KB();
                    break;
                case "SpearGuy1":
                    kb = Spear1KB();
                    break;
                case "SpearGuy2":
                    kb = Spear2KB();
                    break;
                case "SpearGuy3":
                    kb = Spear3KB();
                    break;
                case "HorseGuy1":
                    kb = Horse1KB();
                    break;
                case "HorseGuy2":
                    kb = Horse2KB();
                    break;
                case "HorseGuy3":
                    kb = Horse3KB();
                    break;
            }

            return kb;
        }

        /// <summary>
        /// Sword tiers scale distance 2.0, 2.5, 3.5 and chance 2, 5, 10 with the tier. Height stays
        /// 2.0 in every numbered knock-back tier.
        /// </summary>
        public KnockBack Sword1KB()
        {
            KnockBack kb = new KnockBack();
            kb.distance = 2.0f;
            kb.height = 2.0f;
            kb.chance = 2;
            return kb;
        }

        public KnockBack Sword2KB()
        {
            KnockBack kb = new KnockBack();
            kb.distance = 2.5f;
            kb.height = 2.0f;
            kb.chance = 5;
            return kb;
        }

        public KnockBack Sword3KB()
        {
            KnockBack kb = new KnockBack();
            kb.distance = 3.5f;
            kb.height = 2.0f;
            kb.chance = 10;
            return kb;
        }

        /// <summary>
        /// Spear tiers share the sword distances but keep chance at 2 for all three.
        /// </summary>
        public KnockBack Spear1KB()
        {
            KnockBack kb = new KnockBack();
            kb.distance = 2.0f;
            kb.height = 2.0f;
            kb.chance = 2;
            return kb;
        }

        public KnockBack Spear2KB()
        {
            KnockBack kb = new KnockBack();
            kb.distance = 2.5f;
            kb.height = 2.0f;
            kb.chance = 2;
            return kb;
        }

        public KnockBack Spear3KB()
        {
            KnockBack kb = new KnockBack();
            kb.distance = 3.5f;
            kb.height = 2.0f;
            kb.chance = 2;
            return kb;
        }

        /// <summary>
        /// Horse tiers keep the same distances with higher chances of 10, 13 and 17.
        /// </summary>
        public KnockBack Horse1KB()
        {
            KnockBack kb = new KnockBack();
            kb.distance = 2.0f;
            kb.height = 2.0f;
            kb.chance = 10;
            return kb;
        }

        public KnockBack Horse2KB()
        {
            KnockBack kb = new KnockBack();
            kb.distance = 2.5f;
            kb.height = 2.0f;
            kb.chance = 13;
            return kb;
        }

        public KnockBack Horse3KB()
        {
            KnockBack kb = new KnockBack();
            kb.distance = 3.5f;
            kb.height = 2.0f;
            kb.chance = 17;
            return kb;
        }

        /// <summary>
        /// Not reached through GetKnockBack, so callers fetch it directly. Reading chance as the
        /// percent noted in the struct, 100 fires on every use, and it goes further and higher than
        /// any tier.
        /// </summary>
        public KnockBack HorseCharge ()
        {
            KnockBack kb = new KnockBack();
            kb.distance = 4.0f;
            kb.height = 2.5f;
            kb.chance = 100;
            return kb;
        }

        /***
        * SLOW TIERS
        ***/

        public struct Slow
        {
            public float duration; //how long the effect last
            public float slow; //how much to slow them
            public int chance; //what % chance it has to fire off
        }

        /// <summary>
        /// Only arrow and crossbow names match; any other name gets a default Slow with every field
        /// 0.
        /// </summary>
        public Slow GetSlow(string name)
        {
            Slow slow = new Slow();

            name = new TextBehaviour().SplitName(name, "Enemy");

            switch (name)
            {
                case "ArrowGuy1":
                    slow = Arrow1Slow();
                    break;
                case "ArrowGuy2":
                    slow = Arrow2Slow();
                    break;
                case "ArrowGuy3":
                    slow = Arrow3Slow();
                    break;
                case "CrossbowGuy1":
                    slow = Crossbow1Slow();
                    break;
                case "CrossbowGuy2":
                    slow = Crossbow2Slow();
                    break;
                case "CrossbowGuy3":
                    slow = Crossbow3Slow();
                    break;
            }

            return slow;
        }

        /// <summary>
        /// Arrow tier 1 stands apart with duration 0.5 and slow 0.15, while tiers 2 and 3 use 1.0
        /// with 0.7 and 0.65. Chance rises 2, 3, 4.
        /// </summary>
        public Slow Arrow1Slow ()
        {
            Slow slow = new Slow();
            slow.duration = 0.5f;
            slow.slow = 0.15f;
            slow.chance = 2;
            return slow;
        }

        public Slow Arrow2Slow()
        {
            Slow slow = new Slow();
            slow.duration = 1.0f;
            slow.slow = 0.7f;
            slow.chance = 3;
            return slow;
        }

        public Slow Arrow3Slow()
        {
            Slow slow = new Slow();
            slow.duration = 1.0f;
            slow.slow = 0.65f;
            slow.chance = 4;
            return slow;
        }

        /// <summary>
        /// Crossbow tiers all last 1.0 with chance 2, and slow steps 0.75, 0.7, 0.65.
        /// </summary>
        public Slow Crossbow1Slow()
        {
            Slow slow = new Slow();
            slow.duration = 1.0f;
            slow.slow = 0.75f;
            slow.chance = 2;
            return slow;
        }

        public Slow Crossbow2Slow()
        {
            Slow slow = new Slow();
            slow.duration = 1.0f;
            slow.slow = 0.7f;
            slow.chance = 2;
            return slow;
        }

        public Slow Crossbow3Slow()
        {
            Slow slow = new Slow();
            slow.duration = 1.0f;
            slow.slow = 0.65f;
            slow.chance = 2;
            return slow;
        }

        /// <summary>
        /// HHO, Alcyoneus and Eurymedon are fetched directly, not by GetSlow. They share chance 35
        /// and differ in duration (3.0, 1.5, 1.0) and slow (0.6, 0.7, 0.7).
        /// </summary>
        public Slow HHO ()
        {
            Slow slow = new Slow();
            slow.duration = 3.0f;
            slow.slow = 0.6f;
            slow.chance = 35;
            return slow;
        }

        public Slow Alcyoneus ()
        {
            Slow slow = new Slow();
            slow.duration = 1.5f;
            slow.slow = 0.7f;
            slow.chance = 35;
            return slow;
        }

        public Slow Eurymedon ()
        {
            Slow slow = new Slow();
            slow.duration = 1.0f;
            slow.slow = 0.7f;
            slow.chance = 35;
            return slow;
        }

        /***
        * AVOID
        ***/

        public int AjaxAvoid
        {
            get { return ajaxAvoid; }
        }

        public int AchillesAvoid
        {
            get { return achillesAvoid; }
        }

        /// <summary>
        /// Only the three sword names give a nonzero avoid (2, 3, 4); every other name returns 0.
        /// </summary>
        public int GetAvoid(string name)
        {
            int avoid = 0;

            name = new TextBehaviour().SplitName(name, "Enemy");

            switch (name)
            {
                case "SwordGuy1":
                    avoid = Sword1Avoid;
                    break;
                case "SwordGuy2":
                    avoid = Sword2Avoid;
                    break;
                case "SwordGuy3":
                    avoid = Sword3Avoid;
                    break;
            }

            return avoid;
        }

        public int Sword1Avoid
        {
            get { return sword1Avoid; }
        }

        public int Sword2Avoid
        {
            get { return sword2Avoid; }
        }

        public int Sword3Avoid
        {
            get { return sword3Avoid; }
        }

        /***
        * STUN
        ***/

        public struct Stun
        {
            public float castTime; //how long between stuns
            public float duration; //duration of stun
            public int range; //how far the gaze reaches
            public int unitsAffected; //how many units can be hit by the gaze (starts with closest)
        }

        /// <summary>
        /// Fetched directly. MedusaGaze's struct constructor copies castTime to its cooldown,
        /// duration to the stun length, range to its range bonus and unitsAffected to its target
        /// cap.
        /// </summary>
        public Stun MedusaStun ()
        {
            Stun stun = new Stun();
            stun.castTime = 6.0f;
            stun.duration = 1.5f;
            stun.range = 100;
            stun.unitsAffected = 5;
            return stun;
        }

    }
}
