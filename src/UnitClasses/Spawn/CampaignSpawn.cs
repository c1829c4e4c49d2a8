/*
 * Builds a fixed, scripted enemy schedule for one campaign level. The constructor maps chapter and
 * level to a single index through Campaign.GetLevelIndex. LevelInitialize clears the spawner list,
 * then makes that level's sequence of calls to the inherited unit helpers, each given a UnitStats
 * stats set and a time value, with RemoveQueue calls in between. Update adds nothing and hands the
 * frame to the base class. To switch levels, set LevelIndex and call LevelInitialize again,
 * because the setter alone does not rebuild the schedule.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using TitanTale.UnitClasses.SoldierUnits;
using TitanTale.UnitClasses.Monsters;
using TitanTale.UnitClasses.Bosses;
using TitanTale.Screens.MainMenuScreens;

namespace TitanTale.UnitClasses.Spawn
{
    class CampaignSpawn : BaseSpawn
    {
        /// <summary>
        /// The flattened level number that LevelInitialize switches on. Only values 1 to 16 have
        /// cases; any other value leaves the spawner list empty after Reset.
        /// </summary>
        int levelIndex = 1;

        /// <summary>
        /// Setting this does not call LevelInitialize, so the current spawners stay until that
        /// method runs.
        /// </summary>
        public int LevelIndex
        {
            get { return levelIndex; }
            set { levelIndex = value; }
        }
        /// <summary>
        /// The LevelIndex parameter hides the property of the same name, so the level number passed
        /// in is what reaches GetLevelIndex. stats is stored before LevelInitialize because every
        /// case reads it.
        /// </summary>
        public CampaignSpawn(UnitStats stats, int chapterIndex, int LevelIndex)
        {
            levelIndex = Campaign.GetLevelIndex(chapterIndex, LevelIndex);
            this.stats = stats;
            LevelInitialize();
        }

        /// <summary>
        /// Returns whatever the base Update returns, whereas ArcadeSpawn's Update returns false
        /// regardless.
        /// </summary>
        public override bool Update(GameTime gameTime, List<Unit> units)
        {
            return base.Update(gameTime, units);
        }

        /// <summary>
        /// Empties spawners. LevelInitialize calls it first, so initializing again does not stack a
        /// second copy of the schedule on top of the first.
        /// </summary>
        public void Reset()
        {
            spawners.Clear();
        }
        /// <summary>
        /// Most cases open with one unit at time 1 followed by RemoveQueue with the same value.
        /// Levels 2 and 3 open at 5, and in levels 3, 7 and 8 a RemoveQueue of 6 follows units at
        /// time 5.
        /// </summary>
        public void LevelInitialize()
        {
            Reset();
            
            switch(levelIndex)
            {
                // Level 1 uses SwordGuy1 stats at several times, plus a single archer at 50.
                case 1:
                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);
                    SwordGuy(stats.SwordGuy1(), 12);
                    SwordGuy(stats.SwordGuy1(), 36f);
                    SwordGuy(stats.SwordGuy1(), 50f);
                    ArrowGuy(stats.ArrowGuy1(), 50f);
                    break;
                // Level 2's pairs at 20 and at 180 are two separate identical calls, so each is
                // made twice with the same stats and time.
                case 2:
                    SwordGuy(stats.SwordGuy1(), 5f);
                    RemoveQueue(5f);
                    SwordGuy(stats.SwordGuy1(), 20f);
                    SwordGuy(stats.SwordGuy1(), 20f);
                    ArrowGuy(stats.ArrowGuy1(), 30f);
                    SwordGuy(stats.SwordGuy1(), 50f);
                    HorseGuy(stats.HorseGuy1(), 50f);
                    SwordGuy(stats.SwordGuy1(), 180f);
                    SwordGuy(stats.SwordGuy1(), 180f);
                    break;
                // Level 3 is the first with a Medusa, at 120, and repeats the sword, archer and
                // horse trio at 180.
                case 3:
                    SwordGuy(stats.SwordGuy1(), 5f);
                    RemoveQueue(6f);
                    SwordGuy(stats.SwordGuy1(), 20f);
                    SwordGuy(stats.SwordGuy1(), 20f);
                    ArrowGuy(stats.ArrowGuy1(), 20f);
                    SwordGuy(stats.SwordGuy1(), 50f);
                    HorseGuy(stats.HorseGuy1(), 50f);
                    SwordGuy(stats.SwordGuy1(), 120f);
                    SwordGuy(stats.SwordGuy1(), 120f);
                    Medusa(stats.Medusa(), 120f);
                    SwordGuy(stats.SwordGuy1(), 180f);
                    ArrowGuy(stats.ArrowGuy1(), 180f);
                    HorseGuy(stats.HorseGuy1(), 180f);
                    SwordGuy(stats.SwordGuy1(), 210f);
                    SwordGuy(stats.SwordGuy1(), 210f);
                    break;
                // Level 4 mixes SwordGuy1 and SwordGuy2 stats, with the second set at 12 and 102.
                case 4:
                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);
                    SwordGuy(stats.SwordGuy2(), 12f);
                    ArrowGuy(stats.ArrowGuy1(), 20f);
                    SwordGuy(stats.SwordGuy1(), 50f);
                    HorseGuy(stats.HorseGuy1(), 52f);
                    SwordGuy(stats.SwordGuy2(), 102f);
                    break;
                // Level 5 adds a Cyclops at 90 and a second HorseGuy1 at 190.
                case 5:
                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);
                    SwordGuy(stats.SwordGuy2(), 12f);
                    ArrowGuy(stats.ArrowGuy1(), 20f);
                    HorseGuy(stats.HorseGuy1(), 52f);
                    SwordGuy(stats.SwordGuy2(), 60f);
                    Cyclops(stats.Cyclops(), 90);
                    HorseGuy(stats.HorseGuy1(), 190f);
                    break;
                // Level 6 matches level 5 except that two ArrowGuy2 calls, at 27 and 34, replace
                // the single ArrowGuy1 at 20.
                case 6:
                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);
                    SwordGuy(stats.SwordGuy2(), 12f);
                    ArrowGuy(stats.ArrowGuy2(), 27f);
                    ArrowGuy(stats.ArrowGuy2(), 34f);

                    HorseGuy(stats.HorseGuy1(), 52f);
                    SwordGuy(stats.SwordGuy2(), 60f);
                    Cyclops(stats.Cyclops(), 90);
                    HorseGuy(stats.HorseGuy1(), 190f);
                    break;
                // Level 7 opens with a Rocky and a sword unit, both at 1, and each is followed by
                // its own RemoveQueue(1).
                case 7:
                    Rocky(stats.Rocky1(), 1f);
                    RemoveQueue(1f);
                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);

                    SwordGuy(stats.SwordGuy1(), 5f);
                    SwordGuy(stats.SwordGuy1(), 5f);
                    RemoveQueue(6f);

                    SwordGuy(stats.SwordGuy2(), 20f);
                    SwordGuy(stats.SwordGuy2(), 20f);
                    SwordGuy(stats.SwordGuy1(), 40f);
                    ArrowGuy(stats.ArrowGuy2(), 40f);
                    SwordGuy(stats.SwordGuy2(), 50f);
                    HorseGuy(stats.HorseGuy1(), 50f);
                    SwordGuy(stats.SwordGuy2(), 80f);
                    SwordGuy(stats.SwordGuy1(), 81f);
                    SwordGuy(stats.SwordGuy3(), 110f);
                    Medusa(stats.Medusa(), 111);
                    ArrowGuy(stats.ArrowGuy2(), 112f);
                    SwordGuy(stats.SwordGuy3(), 150f);
                    Rocky(stats.Rocky1(), 151f);
                    ArrowGuy(stats.ArrowGuy2(), 152f);
                    break;
                // Level 8 pairs a HorseGuy1 and a HorseGuy2 at 40.
                case 8:

                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);

                    SwordGuy(stats.SwordGuy1(), 5f);
                    SwordGuy(stats.SwordGuy1(), 5f);
                    RemoveQueue(6f);

                    SwordGuy(stats.SwordGuy2(), 19.5f);
                    SwordGuy(stats.SwordGuy2(), 19.5f);
                    
                    ArrowGuy(stats.ArrowGuy2(), 35);
                    HorseGuy(stats.HorseGuy1(), 40);
                    HorseGuy(stats.HorseGuy2(), 40);
                    SwordGuy(stats.SwordGuy3(), 110f);
                    Rocky(stats.Rocky1(), 111f);

                    break;
                // Calls here are not in time order: the horse at 105 is listed after the Rocky at
                // 180.
                case 9:
                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);

                    SwordGuy(stats.SwordGuy3(), 11f);
                    SwordGuy(stats.SwordGuy3(), 13f);
                    
                    ArrowGuy(stats.ArrowGuy3(), 35);
                    HorseGuy(stats.HorseGuy2(), 35);
                    Cyclops(stats.Cyclops(), 120);

                    Rocky(stats.Rocky1(), 180);
                    HorseGuy(stats.HorseGuy2(), 105);
                    break;
                // Level 10 lists the sword units at 50, 52 and 54 before the one at 12, and puts
                // the Medusa at 70 last.
                case 10:

                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);

                    SwordGuy(stats.SwordGuy3(), 50f);
                    SwordGuy(stats.SwordGuy3(), 52f);
                    SwordGuy(stats.SwordGuy3(), 54f);

                    SwordGuy(stats.SwordGuy3(), 12f);
                    
                    ArrowGuy(stats.ArrowGuy3(), 35);
                    HorseGuy(stats.HorseGuy2(), 35);
                    
                    Rocky(stats.Rocky1(), 100f);
                    HorseGuy(stats.HorseGuy2(), 100);
                    HorseGuy(stats.HorseGuy2(), 102);
                    Medusa(stats.Medusa(), 70f);
                    break;
                // Level 11 uses HorseGuy3 stats for all three of its horse units.
                case 11:
                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);
                    
                    SwordGuy(stats.SwordGuy3(), 12f);
                    SwordGuy(stats.SwordGuy3(), 14f);
                    SwordGuy(stats.SwordGuy3(), 28f);

                    ArrowGuy(stats.ArrowGuy3(), 38f);
                    HorseGuy(stats.HorseGuy3(), 50);
                    
                    Rocky(stats.Rocky1(), 100f);
                    HorseGuy(stats.HorseGuy3(), 110);
                    HorseGuy(stats.HorseGuy3(), 112);
                    break;
                // Level 12 has two opening pairs, a sword unit at 1 and a HorseGuy3 at 8, each
                // followed by RemoveQueue with its own time.
                case 12:
                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);

                    HorseGuy(stats.HorseGuy3(), 8f);
                    RemoveQueue(8f);

                    SwordGuy(stats.SwordGuy3(), 14);
                    HorseGuy(stats.HorseGuy2(), 16);

                    SwordGuy(stats.SwordGuy3(), 40f);
                    Medusa(stats.Medusa(), 40f);
                    ArrowGuy(stats.ArrowGuy3(), 41);

                    SwordGuy(stats.SwordGuy3(), 50f);
                    SwordGuy(stats.SwordGuy3(), 100f);

                    Rocky(stats.Rocky1(), 100f);
                    HorseGuy(stats.HorseGuy3(), 110);
                    HorseGuy(stats.HorseGuy3(), 112);
                    HorseGuy(stats.HorseGuy3(), 180);
                    HorseGuy(stats.HorseGuy3(), 182);
                    ArrowGuy(stats.ArrowGuy3(), 185);

                    break;
                // Level 13 lists the Rocky at 100 before the Cyclops at 80.
                case 13:
                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);

                    SwordGuy(stats.SwordGuy3(), 12);
                    SwordGuy(stats.SwordGuy3(), 14);
                    HorseGuy(stats.HorseGuy3(), 20);
                    Medusa(stats.Medusa(), 50f);

                    SwordGuy(stats.SwordGuy3(), 28);
                    ArrowGuy(stats.ArrowGuy3(), 60f);

                    Rocky(stats.Rocky1(), 100f);
                    Cyclops(stats.Cyclops(), 80);
                    break;
                // Level 14 repeats level 13's first seven calls. It then moves the archer to 70
                // and the Rocky to 90, and replaces the Cyclops with a HorseGuy2 at 120.
                case 14:

                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);

                    SwordGuy(stats.SwordGuy3(), 12);
                    SwordGuy(stats.SwordGuy3(), 14);
                    HorseGuy(stats.HorseGuy3(), 20);
                    Medusa(stats.Medusa(), 50f);

                    SwordGuy(stats.SwordGuy3(), 28);
                    ArrowGuy(stats.ArrowGuy3(), 70);
                    Rocky(stats.Rocky1(), 90f);

                    HorseGuy(stats.HorseGuy2(), 120);
                    break;
                // Level 15 has two Cyclops, at 65 and 97.
                case 15:
                    SwordGuy(stats.SwordGuy1(), 1f);
                    RemoveQueue(1f);

                    SwordGuy(stats.SwordGuy3(), 12);
                    SwordGuy(stats.SwordGuy3(), 14);
                    HorseGuy(stats.HorseGuy3(), 20);
                    Medusa(stats.Medusa(), 50f);
                    Cyclops(stats.Cyclops(), 65);
                    ArrowGuy(stats.ArrowGuy3(), 60);

                    Rocky(stats.Rocky1(), 100f);
                    Cyclops(stats.Cyclops(), 97);
                    HorseGuy(stats.HorseGuy2(), 140);
                    break;
                // Level 16 is the highest index with a case. It opens with a Cerberus at 1 and
                // ends with three units sharing time 300.
                case 16:
                    
                    Cerberus(stats.Cerberus(), 1f);
                    RemoveQueue(1f);
                    SwordGuy(stats.SwordGuy3(), 10f);
                    HorseGuy(stats.HorseGuy3(), 18);
                    ArrowGuy(stats.ArrowGuy3(), 40f);

                    Medusa(stats.Medusa(), 50f);
                    Cyclops(stats.Cyclops(), 55);

                    Cerberus(stats.Cerberus(), 75);
                    SwordGuy(stats.SwordGuy3(), 115);
                    HorseGuy(stats.HorseGuy3(), 124);


                    Rocky(stats.Rocky1(), 150f);
                    Cyclops(stats.Cyclops(), 200);
                    HorseGuy(stats.HorseGuy3(), 300);
                    HorseGuy(stats.HorseGuy3(), 300);
                    ArrowGuy(stats.ArrowGuy3(), 300);
                    break;
            }
        }
    }
}
