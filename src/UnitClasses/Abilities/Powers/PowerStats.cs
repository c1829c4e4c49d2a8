/*
 * Defines the cost and fixed stats of four powers. StatBased carries a duration and two floats
 * whose meaning depends on the consumer: Rage reads floatStat1 as damage bonus and floatStat2 as
 * armor reduction, while Frenzy reads them as attack speed and move bonus. IncrementBased carries
 * a duration, a tick spacing and a value that HealingRain splits across ticks and ThunderStorm
 * deals per strike. Every getter returns a new struct by value.
 */
namespace TitanTale.UnitClasses.Abilities.Powers
{
    class PowerStats
    {
        public PowerStats()
        {
        }

        public struct StatBased
        {
            public float duration;
            public float floatStat1;
            public float floatStat2;

            public string name;
        }

        public struct IncrementBased
        {
            public float duration;
            public float increment;
            public float value;

            public string name;
        }

        /// <summary>
        /// Costs are Rage 25, Frenzy 50, Heal 75 and Storm 100.
        /// </summary>
        public int RageCost ()
        {
            return 25;
        }

        public int StormCost ()
        {
            return 100;
        }

        public int HealCost ()
        {
            return 75;
        }

        public int FrenzyCost()
        {
            return 50;
        }

        public StatBased GetRage()
        {
            StatBased stat = new StatBased();
            
            stat.duration = 10.0f;
            stat.floatStat1 = 1.5f;
            stat.floatStat2 = 0.2f;
            stat.name = "Rage";

            return stat;
        }

        public StatBased GetFrenzy ()
        {
            StatBased stat = new StatBased();

            stat.duration = 10.0f;
            stat.floatStat1 = 0.3f;
            stat.floatStat2 = 1.3f;
            stat.name = "Frenzy";

            return stat;
        }

        public IncrementBased GetStorm()
        {
            IncrementBased stat = new IncrementBased();
            stat.duration = 10.0f;
            stat.increment = 1.0f;
            stat.value = 200.0f;
            stat.name = "Storm";
            return stat;
        }

        public IncrementBased GetHeal()
        {
            IncrementBased stat = new IncrementBased();
            stat.duration = 5.0f;
            stat.increment = 1.0f;
            stat.value = 250.0f;
            stat.name = "HealingRain";
            return stat;
        }
    }
}
