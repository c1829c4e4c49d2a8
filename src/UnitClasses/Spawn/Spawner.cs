/*
 * Produces one unit type on a repeating timer that shortens with each spawn. Update adds up
 * elapsed seconds; once they pass SpawnTime, it trims the interval, builds a unit through
 * CreateUnit and appends it to the shared units list. CreateUnit picks the constructor from the
 * type's simple name. A spawner built with typeof(object) creates no units and instead returns
 * true from Update once its time has passed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using TitanTale.UnitClasses.SoldierUnits;
using TitanTale.UnitClasses.Monsters;
using TitanTale.UnitClasses.Bosses;

namespace TitanTale.UnitClasses.Spawn
{
    class Spawner : BaseSpawn
    {
        internal UnitStats.Stats stats;
        Type unitType;
        float baseSpawnTime;
        
        /// <summary>
        /// Each spawn cuts the interval by 1.5% until it reaches 80% of baseSpawnTime. With a base
        /// of 10 that takes 15 cuts (10 * 0.985^15 ≈ 7.97), after which the interval is clamped to
        /// 8 and hitCap is set.
        /// </summary>
        float timerDiminish = 0.015f;
        float diminishCap = 0.8f;

        /// <summary>
        /// Replaced by stats.name in the constructor. ArcadeSpawn's RemoveSpawners matches against
        /// this text by substring.
        /// </summary>
        string name = "Spawner";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        
        bool hitCap;
        public bool HitCap
        {
            get
            {
                return hitCap;
            }
        }
        public Spawner(Type type, UnitStats.Stats stats, float time)
        {
            // Uses the enemy door's X and a fixed height of 325 scaled by ScaleSize.Y, not any
            // location set by the owning spawn.
            SpawnLocation = new Vector2(Door.enemyDoorPosition.X, 325 * TitanTale.ScaleSize.Y);
            unitType = type;
            this.stats = stats;

            Progress = 0;
            SpawnTime = baseSpawnTime = time;
            
            Name = stats.name;
        }
        public override bool Update(GameTime gameTime, List<Unit> units)
        {
            Progress += (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (Progress > SpawnTime)
            {
                if (unitType != typeof(System.Object))
                {
                    // The check runs before the cut, so an interval that has just dropped below
                    // the cap is used once and then snaps to exactly 80%.
                    if (SpawnTime <= baseSpawnTime * diminishCap)
                    {
                        SpawnTime = baseSpawnTime * diminishCap;
                        hitCap = true;
                    }
                    else
                    {
                        SpawnTime *= (1 - timerDiminish);
                    }
                    units.Add(CreateUnit());
                    // Set back to zero, so time past SpawnTime in this frame is not carried into
                    // the next interval.
                    Progress = 0;
                }
                else
                {
                    // Progress is not reset on this path, so every later call also returns true.
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Changes only the current interval. The cap in Update is still computed from
        /// baseSpawnTime.
        /// </summary>
        public void ChangeSpawnTime(float newTime)
        {
            SpawnTime = newTime;
        }
        public Unit CreateUnit()
        {
            Unit unit = new Unit();
            // Matches Type.Name, the class name without its namespace. A type not listed here
            // yields the plain Unit created above.
            switch(unitType.Name)
            {
                case "SwordGuy":
                    unit = new SwordGuy(stats, SpawnLocation);
                    break;
                case "ArrowGuy":
                    unit = new ArrowGuy(stats, SpawnLocation);
                    break;
                case "HorseGuy":
                    unit = new HorseGuy(stats, SpawnLocation);
                    break;
                case "Rocky":
                    unit = new Rocky(stats, SpawnLocation);
                    break;
                case "Cerberus":
                    unit = new Cerberus(stats, SpawnLocation);
                    break;
                case "Cyclops":
                    unit = new Cyclops(stats, SpawnLocation);
                    break;
                case "Medusa":
                    unit = new Medusa(stats, SpawnLocation);
                    break;
                case "Alcyoneus":
                    unit = new Alcyoneus(stats, SpawnLocation);
                    break;
                case "Crius":
                    unit = new Crius(stats, SpawnLocation);
                    break;
                case "Eurymedon":
                    unit = new Eurymedon(stats, SpawnLocation);
                    break;
                case "Hades":
                    unit = new Hades(stats, SpawnLocation);
                    break;
                case "HundredHandedOne":
                    unit = new HundredHandedOne(stats, SpawnLocation);
                    break;
                case "Kronos":
                    unit = new Kronos(stats, SpawnLocation);
                    break;
            }
            return unit;
        }
    }
}
