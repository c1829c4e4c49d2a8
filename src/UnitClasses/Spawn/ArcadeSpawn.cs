/*
 * Runs the endless wave mode. A power level rises by one every 20 seconds of game time, and
 * DoorCleared can add more. Each frame SpawnUnits compares that power with a threshold for the
 * current tier. When the power passes the threshold, the tier moves up one step, and Check calls
 * AddSpawners to register that tier's spawners. Some tiers first remove older spawners by name.
 * Update copies tier into lastTier after each pass, so each tier change makes AddSpawners run
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace TitanTale.UnitClasses.Spawn
{
    class ArcadeSpawn : BaseSpawn
    {
        /// <summary>
        /// Fifteen ordered steps. SpawnUnits only moves from one value to the next, so declaration
        /// order is the progression order and Fifteen is the last.
        /// </summary>
        public enum PowerTier
        {
           One,
		   Two,
	       Three,
		   Four,
		   Five,
		   Six,
		   Seven,
		   Eight,
		   Nine,
		   Ten,
		   Eleven,
		   Twelve,
		   Thirteen,
		   Fourteen,
		   Fifteen			  						  
        }

        /// <summary>
        /// Seconds counted toward the next power increase. When this passes timeTillPowerIncrease
        /// it is set back to zero rather than reduced, so any overshoot within that frame is
        /// dropped.
        /// </summary>
        float powerIncreaseProgress;

        public PowerTier tier;
        /// <summary>
        /// Holds the tier as of the end of the previous Update. Check compares tier with it to
        /// detect a change.
        /// </summary>
        public PowerTier lastTier;
        /// <summary>
        /// Sets the seconds between automatic power increases and is also the divisor in
        /// PowerIncreaseAt. The timer alone therefore reaches each tier at the same minute whatever
        /// this holds; changing it only alters how much DoorCleared values weigh against the
        /// thresholds.
        /// </summary>
        float timeTillPowerIncrease = 20;

        int powerLevel;
        /// <summary>
        /// Starts at zero. Update's timer and DoorCleared raise it, and SpawnUnits reads it every
        /// frame.
        /// </summary>
        public int PowerLevel
        {
            get { return powerLevel; }
            set { powerLevel = value; }
        }

        /// <summary>
        /// Base intervals passed to the spawner helpers. Some tiers pass them minus an offset, e.g.
        /// tier Ten gives archers 50 - 15 = 35.
        /// </summary>
        float
            archerSpawnTime = 50, swordmenSpawnTime = 7.5f, horseSpawnTime = 35;

        /// <summary>
        /// Tier One spawners are added here directly rather than through Check. lastTier is then
        /// set equal to tier so the first Update does not add them a second time.
        /// </summary>
        public ArcadeSpawn(UnitStats Stats)
        {
            stats = Stats;
            SpawnLocation = Door.enemyDoorPosition + new Vector2(0, Door.spawnHeight);
            tier = PowerTier.One;
            AddSpawners();
            lastTier = tier;
        }

        /// <summary>
        /// Adds elapsed seconds to the power timer and raises power by one once the timer passes
        /// 20. SpawnUnits then picks up any tier change. The method returns false whatever
        /// base.Update returns.
        /// </summary>
        public override bool Update(GameTime gameTime, List<Unit> units)
        {
            base.Update(gameTime, units);
            powerIncreaseProgress += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Strictly greater, so with a 20-second interval a frame landing at exactly 20.0 waits
            // for the next frame.
            if (powerIncreaseProgress > timeTillPowerIncrease)
            {
                PowerLevel = CalculatePower();
                powerIncreaseProgress = 0;
            }
            // Runs every frame. A large DoorCleared value therefore climbs one tier per frame
            // until the current tier's threshold is no longer exceeded, and each intermediate
            // tier's spawners are added on the way.
            SpawnUnits(PowerLevel);

            // Must come after SpawnUnits, because the Check inside it relies on lastTier still
            // holding the previous frame's tier.
            lastTier = tier;
            return false;
        }

        /// <summary>
        /// Each case tests only the current tier's threshold, so a call moves at most one step. A
        /// threshold is PowerIncreaseAt of a minute count: tier One needs power above 1 * 60 / 20 =
        /// 3, i.e. 4, and tier Four needs above 8.2 * 60 / 20 = 24.6, i.e. 25.
        /// </summary>
        public void SpawnUnits(int power)
        {
            switch(tier)
            {
                case PowerTier.One:
                    if(power > PowerIncreaseAt(1))
                    {
                        tier = PowerTier.Two;
                    }
                    Check();
                    break;
                case PowerTier.Two:
                    if(power > PowerIncreaseAt(4))
                    {
                        tier = PowerTier.Three;
                    }
                    Check();
                    break;
                case PowerTier.Three:
                    if(power > PowerIncreaseAt(7))
                    {
                        tier = PowerTier.Four;
                    }
                    Check();
                    break;
                case PowerTier.Four:
                    if (power > PowerIncreaseAt(8.2f))
                    {
                        tier = PowerTier.Five;
                    }
                    Check();
                    break;
                    
                case PowerTier.Five:
                    if (power > PowerIncreaseAt(9.1f))
                    {
                        tier = PowerTier.Six;
                    }
                    Check();
                    break;
                    
                case PowerTier.Six:
                    if (power > PowerIncreaseAt(10))
                    {
                        tier = PowerTier.Seven;
                    }
                    Check();
                    break;
                    
                case PowerTier.Seven:
                    if (power > PowerIncreaseAt(10.8f))
                    {
                        tier = PowerTier.Eight;
                    }
                    Check();
                    break;
                    
                case PowerTier.Eight:
                    if (power > PowerIncreaseAt(11.0f))
                    {
                        tier = PowerTier.Nine;
                    }
                    Check();
                    break;
                    
                case PowerTier.Nine:
                    if (power > PowerIncreaseAt(11.8f))
                    {
                        tier = PowerTier.Ten;
                    }
                    Check();
                    break;
                case PowerTier.Ten:
                    if (power > PowerIncreaseAt(12.5f))
                    {
                        tier = PowerTier.Eleven;
                    }
                    Check();
                    break;
                case PowerTier.Eleven:
                    if (power > PowerIncreaseAt(13.2f))
                    {
                        tier = PowerTier.Twelve;
                    }
                    Check();
                    break;
                case PowerTier.Twelve:
                    if (power > PowerIncreaseAt(13.8f))
                    {
                        tier = PowerTier.Thirteen;
                    }
                    Check();
                    break;
                case PowerTier.Thirteen:
                    if (power > PowerIncreaseAt(14.5f))
                    {
                        tier = PowerTier.Fourteen;
                    }
                    Check();
                    break;
                case PowerTier.Fourteen:
                    if (power > PowerIncreaseAt(15.1f))
                    {
                        tier = PowerTier.Fifteen;
                    }
                    Check();
                    break;						
                // Last tier with no threshold to test. Power keeps rising, but tier now equals
                // lastTier, so Check adds nothing more.
                case PowerTier.Fifteen:


                    Check();
                    break;



            }
        }
        /// <summary>
        /// Calls AddSpawners only when tier differs from lastTier. Every case in SpawnUnits runs
        /// it, including the cases whose threshold was not crossed.
        /// </summary>
        public void Check()
        {
            if (tier != lastTier)
            {
                AddSpawners();
            }
        }
        /// <summary>
        /// Adds the spawners for the current tier only. Earlier tiers' entries stay in the list
        /// unless a case first removes them by name, so spawns build up across tiers. Each removal
        /// runs before its add, so the entry added next is never matched by that removal.
        /// </summary>
        public void AddSpawners()
        {
            switch (tier)
            {
                case PowerTier.One:
                    SwordGuy(stats.SwordGuy1(), swordmenSpawnTime);
                    ArrowGuy(stats.ArrowGuy1(), archerSpawnTime);
                    break;
                case PowerTier.Two:
                    HorseGuy(stats.HorseGuy1(), horseSpawnTime);
                    break;
                case PowerTier.Three:
                    SwordGuy(stats.SwordGuy2(), swordmenSpawnTime - 0.5f);
                    break;
                            
                case PowerTier.Four:
                    RemoveSpawners("Arrow");
                    ArrowGuy(stats.ArrowGuy2(), archerSpawnTime - 5f);
                    Medusa(stats.Medusa(), 120);
                    break;
                     
					
                case PowerTier.Five:
                    RemoveSpawners("Horse");
                    HorseGuy(stats.HorseGuy2(), horseSpawnTime);
                    break;
                    
                case PowerTier.Six:
                    HundredHandedOne(stats.HundredHandedOne(), 120f);
                    SwordGuy(stats.SwordGuy3(), swordmenSpawnTime);
                    break;
                case PowerTier.Seven:
                    RemoveSpawners("Arrow");
                    ArrowGuy(stats.ArrowGuy3(), archerSpawnTime - 10f);
                    Rocky(stats.Rocky1(), 40f);
                    break;
                    
                case PowerTier.Eight:
                    RemoveSpawners("Horse");
                    HorseGuy(stats.HorseGuy3() , horseSpawnTime);
                    break;
                case PowerTier.Nine:
                    Cyclops(stats.Cyclops(), 75);
                    // Tier Nine reuses SwordGuy1 stats at 7.5 - 0.5 = 7 seconds, alongside the
                    // sword spawners added by earlier tiers.
                    SwordGuy(stats.SwordGuy1(), swordmenSpawnTime - 0.5f);
                    break;
                    
                case PowerTier.Ten:
                    RemoveSpawners("Arrow");
                    ArrowGuy(stats.ArrowGuy3(), archerSpawnTime - 15f);
                    Cerberus(stats.Cerberus(), 90);
                    break;
                     
					
                case PowerTier.Eleven:
                    RemoveSpawners("Horse");
                    HorseGuy(stats.HorseGuy3(), horseSpawnTime - 5f);
                    Crius(stats.Crius(), 120f);
                    break;
                case PowerTier.Twelve:
                    Alcyoneus(stats.Alcyoneus(), 180f);
                    break;
                    
                case PowerTier.Thirteen:
                    Eurymedon(stats.Eurymedon(), 200f);
                    break;
                case PowerTier.Fourteen:
                    // Removes entries matching "Rocky", then adds a Rocky spawner with the same
                    // stats and time that tier Seven used.
                    RemoveSpawners("Rocky");
                    Rocky(stats.Rocky1(), 40f);
                    Kronos(stats.Kronos(), 300);
                    break;
                case PowerTier.Fifteen:
                    Hades(stats.Hades(), 330f);
                    break;
            }
        }
        /// <summary>
        /// Returns current power plus one. Update assigns the result, so each 20-second tick adds
        /// one on top of any DoorCleared gains.
        /// </summary>
        public int CalculatePower()
        {
            return PowerLevel + 1;
        }
        /// <summary>
        /// Adds directly to power without touching the timer, and the next SpawnUnits sees the new
        /// value. Nothing lowers tier, so a smaller power never moves the tier back down.
        /// </summary>
        public void DoorCleared(int value)
        {
            PowerLevel += value;
        }
        /// <summary>
        /// Matches with string.Contains, an ordinal, case-sensitive substring test on each
        /// spawner's Name.
        /// </summary>
        void RemoveSpawners(string spawnerName)
        {
            for(int i = 0; i < spawners.Count; i++)
            {
                if(spawners[i].Name.Contains(spawnerName))
                {
                    spawners.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Targets spawners whose interval has reached its floor, as reported by Spawner.HitCap.
        /// </summary>
        void RemoveSpawners()
        {
            for (int i = 0; i < spawners.Count; i++)
            {
                if (spawners[i].HitCap)
                {
                    spawners.RemoveAt(i);
                }
            }
        }
        void RemoveSpawners(int index)
        {
            spawners.RemoveAt(index);
        }

        /// <summary>
        /// Converts a time in minutes into how many power increases the timer alone gives in that
        /// time: time * 60 seconds divided by the 20-second interval. For example, 12.5 gives 37.5,
        /// so tier Ten moves up at power 38.
        /// </summary>
        float PowerIncreaseAt(float time)
        {
            return (time * 60) / timeTillPowerIncrease;
        }
    }
}
