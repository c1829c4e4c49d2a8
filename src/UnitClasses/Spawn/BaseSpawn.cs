/*
 * Keeps a queue of Spawner entries, each holding a unit type, its stats and a time value. Update
 * advances every queued entry once per frame, then drops entries from the front of the list. The
 * named methods (SwordGuy, Cyclops, Kronos and the rest) each append one Spawner for the matching
 * class, and RemoveQueue appends an entry typed as object with default stats. Progress, SpawnTime
 * and SpawnLocation are plain settable values.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using TitanTale.UnitClasses.Bosses;
using TitanTale.UnitClasses.Monsters;
using TitanTale.UnitClasses.SoldierUnits;
using static TitanTale.UnitClasses.UnitUpgrades;

namespace TitanTale.UnitClasses.Spawn
{
    class BaseSpawn
    {
        #region Variables/Properties

        private float progress, time;
        private Vector2 spawnLocation;
        internal UnitStats stats;

        public float Progress { get { return this.progress; } set { progress = value; } }
        public float SpawnTime { get { return this.time; } set { time = value; } }

        public Vector2 SpawnLocation {
            get { return spawnLocation; } set { spawnLocation = value; }
        } 
        
        /// <summary>
        /// Queue order follows the order of the Add calls, and removal in Update always takes from
        /// the front.
        /// </summary>
        internal List<Spawner> spawners = new List<Spawner>();

        #endregion

        #region Constructors
        
        public BaseSpawn()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Virtual, and in this class it always returns false. Removal waits until after the
        /// foreach loop, because changing a List while enumerating it throws
        /// InvalidOperationException.
        /// </summary>
        public virtual bool Update(GameTime gameTime, List<Unit> units)
        {
            int indexToRemove = -1;

            foreach (Spawner spawner in spawners)
            {
                // When several spawners report true in one frame, only the index of the last one
                // is kept. IndexOf returns the first entry equal to that spawner.
                if (spawner.Update(gameTime, units))
                    indexToRemove = spawners.IndexOf(spawner);
            }

            // Removes indexToRemove + 1 entries from the front. For example, if the spawner at
            // index 2 reports true, indices 0, 1 and 2 are removed. If none report true,
            // indexToRemove stays -1 and nothing is removed.
            while (indexToRemove >= 0)
            {
                spawners.RemoveAt(0);
                indexToRemove--;
            }

            return false;
        }

        /// <summary>
        /// Appends a Spawner for the given unit class with its stats and time value. The methods
        /// below follow the same pattern for each unit class.
        /// </summary>
        public void SwordGuy(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(SwordGuy), stats, time));
        }

        public void ArrowGuy(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(ArrowGuy), stats, time));
        }

        public void HorseGuy(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(HorseGuy), stats, time));
        }

        public void Rocky(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(Rocky), stats, time));
        }

        public void Cyclops(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(Cyclops), stats, time));
        }

        public void Cerberus(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(Cerberus), stats, time));
        }

        public void Medusa(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(Medusa), stats, time));
        }

        public void Alcyoneus(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(Alcyoneus), stats, time));
        }

        public void Crius(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(Crius), stats, time));
        }

        public void Eurymedon(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(Eurymedon), stats, time));
        }

        public void Hades(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(Hades), stats, time));
        }

        public void HundredHandedOne(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(HundredHandedOne), stats, time));
        }

        public void Kronos(UnitStats.Stats stats, float time)
        {
            spawners.Add(new Spawner(typeof(Kronos), stats, time));
        }

        /// <summary>
        /// Appends an entry whose type is object and whose stats are a default-constructed Stats
        /// value, queued with the given time like any other spawner.
        /// </summary>
        public void RemoveQueue(float time)
        {
            spawners.Add(new Spawner(typeof(object), new UnitStats.Stats(), time));
        }

        #endregion
    }
}
