/*
 * Supplies per-animation playback settings as fresh AnimationInfo values: frames per row, row
 * count, starting row, seconds per frame and an action id. AnimationPlayer.PlayAll and ChangeRow
 * consume one of these. They copy exposureTime and imagesPerRow into the given Animation, derive
 * the frame width from the texture width, and then call Play with rowIndex. Walk, death, idle and
 * similar clips use constant frame times. Every attack clip except SwordGuy1Attack divides a
 * UnitStats attack-speed value by its total frame count, so one full swing lasts that long. No
 * state is kept between calls, and every method builds a new struct.
 */
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using TitanTale.UnitClasses;

namespace TitanTale.NeededAssets
{
    /// <summary>
    /// Contains all animations' different infos
    /// ImagesPerRow, exposure, rows etc
    /// id 0 = walk
    /// id 1 = attack
    /// id 2 = death
    /// id 3 = block
    /// </summary>
    public static class AnimationLibrary
    {
        //SwordGuy1
        public static AnimationInfo SwordGuy1Walk() 
        {
            // Frame time is in seconds: AnimationPlayer.Update adds elapsed seconds and steps one
            // frame each time the total reaches this value, so eight frames at 0.115 s loop every
            // 0.92 s.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.115f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 0,
            };
        }
        public static AnimationInfo SwordGuy1Attack()
        {
            // Unlike the other sword attacks, this frame time is a constant rather than a
            // UnitStats value, so eight frames at 0.5 s make one swing last 4 s whatever any
            // attack-speed stat says.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 8,
                exposureTime = 0.5f, //Change attack speed here from 0 - inf
                numberOfRows = 1,
                id = 1,
            };
        }
        public static AnimationInfo SwordGuy1Death()
        {
            // Eight frames at 0.1 s make a 0.8 s death; whether the clip then freezes on its last
            // frame is decided by the playOnce flag passed to the player, not by this struct.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 2,
            };
        }
        public static AnimationInfo SwordGuy1Block()
        {
            // Block has only six frames, so ImageWidth becomes the texture width divided by 6; a
            // 384-pixel-wide sheet gives 64-pixel frames. imagesPerRow has to match the columns
            // drawn in the sheet, or frames are cut at the wrong offsets.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 6,
                numberOfRows = 1,
                id = 3,
            };
        }

        //SwordGuy2
        public static AnimationInfo SwordGuy2Walk()
        {
            // The values match SwordGuy1Walk, but the returned struct is independent, so editing
            // one tier's method leaves the other tiers unchanged.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.115f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 0,
            };
        }
        public static AnimationInfo SwordGuy2Attack()
        {
            // The attack-speed stat is read each time this method runs and is spread across the
            // eight frames, so one swing lasts the stat in seconds; a stat of 0.8 gives 0.1 s per
            // frame. A stat of 0 or below gives a frame time Update always reaches, so the clip
            // advances one frame on every Update call.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 8,
                exposureTime = UnitStats.sword2AttackSpeed / 8, //Change attack speed here from 0 - inf
                numberOfRows = 1,
                id = 1,
            };
        }
        public static AnimationInfo SwordGuy2Death()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 2,
            };
        }
        public static AnimationInfo SwordGuy2Block()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 6,
                numberOfRows = 1,
                id = 3,
            };
        }

        //SwordGuy3
        public static AnimationInfo SwordGuy3Walk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.115f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 0,
            };
        }
        public static AnimationInfo SwordGuy3Attack()
        {
            // The same rule as SwordGuy2Attack, using the tier-three stat: stat / 8 seconds per
            // frame across one row of eight.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 8,
                exposureTime = UnitStats.sword3AttackSpeed/8, //Change attack speed here from 0 - inf
                numberOfRows = 1,
                id = 1,
            };
        }
        public static AnimationInfo SwordGuy3Death()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 2,
            };
        }
        public static AnimationInfo SwordGuy3Block()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 6,
                numberOfRows = 1,
                id = 3,
            };
        }




        //ArrowGuy1
        public static AnimationInfo ArrowGuy1Walk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.115f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 0,
            };
        }
        public static AnimationInfo ArrowGuy1Attack()
        {
            // The divisor 7*2 is imagesPerRow times numberOfRows, the fourteen frames of a two-row
            // sheet, so the whole sheet plays in the stat's time; a stat of 1.4 gives 0.1 s per
            // frame. Both rows are shown only when the caller plays the whole sheet, since
            // ChangeRow passes playAll as false and stays on rowIndex.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 7,
                exposureTime = UnitStats.arrow1AttackSpeed / (7*2), //Change attack speed here from 0 - inf
                numberOfRows = 2,
                id = 1,
            };
        }
        public static AnimationInfo ArrowGuy1Death()
        {
            // Archer deaths reuse the walk frame time of 0.115 s rather than the 0.1 s of the
            // sword deaths, giving 0.92 s over eight frames.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.115f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 2,
            };
        }

        //ArrowGuy2
        public static AnimationInfo ArrowGuy2Walk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.115f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 0,
            };
        }
        public static AnimationInfo ArrowGuy2Attack()
        {
            // The same fourteen-frame split as ArrowGuy1Attack, driven by the tier-two stat.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 7,
                exposureTime = UnitStats.arrow2AttackSpeed / (7*2), //Change attack speed here from 0 - inf
                numberOfRows = 2,
                id = 1,
            };
        }
        public static AnimationInfo ArrowGuy2Death()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.115f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 2,
            };
        }

        //ArrowGuy3
        public static AnimationInfo ArrowGuy3Walk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.115f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 0,
            };
        }
        public static AnimationInfo ArrowGuy3Attack()
        {
            // The same fourteen-frame split again, driven by the tier-three stat.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 7,
                exposureTime = UnitStats.arrow3AttackSpeed /(7*2), //Change attack speed here from 0 - inf
                numberOfRows = 2,
                id = 1,
            };
        }
        public static AnimationInfo ArrowGuy3Death()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.115f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 2,
            };
        }



        //HorseGuy1
        public static AnimationInfo HorseGuy1Walk()
        {
            // Horse walks have seven frames at 0.1 s, so a cycle takes 0.7 s and each frame is a
            // seventh of the texture width.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 7,
                numberOfRows = 1,
                id = 0,
            };
        }
        public static AnimationInfo HorseGuy1Attack()
        {
            // One row of seven frames, so the divisor is just 7, which is the product imagesPerRow
            // * numberOfRows = 7 * 1; a stat of 0.7 gives 0.1 s per frame.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 7,
                exposureTime = UnitStats.horse1AttackSpeed / 7, //Change attack speed here from 0 - inf
                numberOfRows = 1,
                id = 1,
            };
        }
        public static AnimationInfo HorseGuy1Death()
        {
            // Death has eight frames while walk and attack have seven. ImageWidth is recomputed
            // from the given Animation's texture on every PlayAll or ChangeRow call, so each count
            // only has to match its own sheet.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 2,
            };
        }

        //HorseGuy2
        public static AnimationInfo HorseGuy2Walk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 7,
                numberOfRows = 1,
                id = 0,
            };
        }
        public static AnimationInfo HorseGuy2Attack()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 7,
                exposureTime = UnitStats.horse2AttackSpeed / 7, //Change attack speed here from 0 - inf
                numberOfRows = 1,
                id = 1,
            };
        }
        public static AnimationInfo HorseGuy2Death()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 2,
            };
        }

        //HorseGuy3
        public static AnimationInfo HorseGuy3Walk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 7,
                numberOfRows = 1,
                id = 0,
            };
        }
        public static AnimationInfo HorseGuy3Attack()
        {
            // The tier-three horse attack follows the same one-row rule: stat / 7 seconds per
            // frame.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 7,
                exposureTime = UnitStats.horse3AttackSpeed / 7, //Change attack speed here from 0 - inf
                numberOfRows = 1,
                id = 1,
            };
        }
        public static AnimationInfo HorseGuy3Death()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 8,
                numberOfRows = 1,
                id = 2,
            };
        }



        //Rocky
        public static AnimationInfo RockyWalk()
        {
            // Two rows of four frames. Played as a whole sheet, that is eight frames at 0.135 s, a
            // 1.08 s loop; a single-row play shows only the four frames of rowIndex.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.135f,
                imagesPerRow = 4,
                numberOfRows = 2,
                id = 0,
            };
        }
        public static AnimationInfo RockyAttack()
        {
            // Fifteen frames over three rows, so the stat is divided by 5*3 = 15; a stat of 1.5
            // gives 0.1 s per frame.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 5,
                numberOfRows = 3,
                exposureTime = UnitStats.rockyAttackSpeed/(5*3), //Change attack speed here from 0 - inf
                id = 1,
            };
        }
        public static AnimationInfo RockyDeath()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 3,
                numberOfRows = 2,
                id = 2,
            };
        }
        public static AnimationInfo RockyReload()
        {
            // Reload takes id 3, the slot the sword units use for block, so an id marks a slot
            // shared by different actions across units.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 5,
                numberOfRows = 2,
                id = 3,
            };
        }

        //Ajax
        public static AnimationInfo AjaxWalk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 4,
                numberOfRows = 2,
                id = 0,
            };
        }
        public static AnimationInfo AjaxAttack()
        {
            // Two rows of four give eight frames, so a stat of 0.8 yields 0.1 s per frame.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 4,
                numberOfRows = 2,
                exposureTime = UnitStats.ajaxAttackSpeed/(4*2), //Change attack speed here from 0 - inf
                id = 1,
            };
        }
        public static AnimationInfo AjaxDeath()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 3,
                numberOfRows = 2,
                id = 2,
            };
        }
        public static AnimationInfo AjaxBlock()
        {
            // Block uses the same two-row, four-column layout as walk and attack, eight frames at
            // 0.1 s when the whole sheet plays.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 4,
                numberOfRows = 2,
                id = 3,
            };
        }


        //Achilles
        public static AnimationInfo AchillesWalk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 4,
                numberOfRows = 2,
                id = 0,
            };
        }
        public static AnimationInfo AchillesAttack()
        {
            // Ten frames over two rows of five; a stat of 1.0 gives 0.1 s per frame.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 5,
                exposureTime = UnitStats.achillesAttackSpeed/(5*2), //Change attack speed here from 0 - inf
                numberOfRows = 2,
                id = 1,
            };
        }
        public static AnimationInfo AchillesDeath()
        {
            // Death is a single row of seven frames, 0.7 s at 0.1 s each, while walk and attack
            // use two-row sheets.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 7,
                exposureTime = 0.1f,
                numberOfRows = 1,
                id = 2,
            };
        }
        public static AnimationInfo AchillesDodge()
        {
            // Dodge occupies id 3, six frames at 0.1 s in one row.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 6,
                numberOfRows = 1,
                id = 3,
            };
        }
        /// <summary>
        /// Cerberus
        /// </summary>
        public static AnimationInfo CerberusWalk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 5,
                numberOfRows = 1,
                id = 0,
            };
        }
        public static AnimationInfo CerberusAttack()
        {
            // Eight frames from two rows of four, so the stat divided by 8 is the per-frame time.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 4,
                exposureTime = UnitStats.cerberusAttackSpeed/(4*2), //Change attack speed here from 0 - inf
                numberOfRows = 2,
                id = 1,
            };
        }
        public static AnimationInfo CerberusDeath()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 3,
                numberOfRows = 2,
                id = 2,
            };
        }

        /// <summary>
        /// Cyclops
        /// </summary>
        public static AnimationInfo CyclopsIdle()
        {
            // Idle is given id 3, and walk keeps id 0; five frames at 0.1 s make a 0.5 s loop.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 5,
                numberOfRows = 1,
                id = 3,
            };
        }

        public static AnimationInfo CyclopsWalk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.125f,
                imagesPerRow = 4,
                numberOfRows = 2,
                id = 0,
            };
        }
        public static AnimationInfo CyclopsAttack()
        {
            // Three frames per row over two rows, so the stat is split into six frames; a stat of
            // 0.6 gives 0.1 s each.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 3,
                exposureTime = UnitStats.cyclopsAttackSpeed/(3*2), //Change attack speed here from 0 - inf
                numberOfRows = 2,
                id = 1,
            };
        }
        public static AnimationInfo CyclopsDeath()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 4,
                numberOfRows = 2,
                id = 2,
            };
        }

        /// <summary>
        /// Medusa
        /// </summary>
        public static AnimationInfo MedusaWalk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 7,
                numberOfRows = 1,
                id = 0,
            };
        }
        public static AnimationInfo MedusaAttack()
        {
            // A single row of seven, so dividing by 7 alone covers every frame.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 7,
                exposureTime = UnitStats.medusaAttackSpeed/(7),
                numberOfRows = 1,
                id = 1,
            };
        }
        public static AnimationInfo MedusaDeath()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 5,
                numberOfRows = 1,
                id = 2,
            };
        }
        public static AnimationInfo MedusaStun()
        {
            // Stun uses id 3, six frames at 0.1 s.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 6,
                numberOfRows = 1,
                id = 3,
            };
        }

        /// <summary>
        /// Door
        /// </summary>
        public static AnimationInfo Door()
        {
            // No id is set, so it defaults to 0. A single frame makes ImageWidth the full texture
            // width and ImageCount 1, so Update's modulo keeps the column at 0 and the image never
            // changes, whatever the frame time.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 1,
                numberOfRows = 1,
            };
        }


        /// <summary>
        /// Boss - Hades
        /// </summary>
        public static AnimationInfo HadesIdle()
        {
            // Idle takes id 0 here; two rows of three frames at 0.15 s make a 0.9 s whole-sheet
            // loop.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.15f,
                imagesPerRow = 3,
                numberOfRows = 2,
                id = 0,
            };
        }

        public static AnimationInfo HadesCast()
        {
            // Cast uses id 1 but keeps a constant 0.15 s frame time instead of a UnitStats value,
            // so its length is fixed at 0.9 s over six frames.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.15f,
                imagesPerRow = 3,
                numberOfRows = 2,
                id = 1,
            };
        }

        public static AnimationInfo HadesDeath()
        {
            // Ten frames over two rows at 0.15 s, 1.5 s in total.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.15f,
                imagesPerRow = 5,
                numberOfRows = 2,
                id = 2,
            };

        }

        /// <summary>
        /// Boss - Alcyoneus
        /// </summary>
        public static AnimationInfo AlcyoneusWalk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 4,
                numberOfRows = 2,
                id = 0,
            };
        }
        public static AnimationInfo AlcyoneusAttack()
        {
            // Two rows of four frames, so the stat is divided by 8.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 4,
                exposureTime = UnitStats.alcyoneusAttackSpeed/(4*2), //Change attack speed here from 0 - inf
                numberOfRows = 2,
                id = 1,
            };
        }
        public static AnimationInfo AlcyoneusDeath()
        {
            // Six frames at the slower 0.2 s make a 1.2 s death in one row.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.2f,
                imagesPerRow = 6,
                numberOfRows = 1,
                id = 2,
            };
        }
        public static AnimationInfo AlycyoneusIdle()
        {
            // Idle uses id 3, five frames at 0.1 s.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 5,
                numberOfRows = 1,
                id = 3,
            };
        }

        /// <summary>
        /// Boss - Crius
        /// </summary>
        public static AnimationInfo CriusWalk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.15f,
                imagesPerRow = 4,
                numberOfRows = 2,
                id = 0,
            };
        }
        public static AnimationInfo CriusAttack()
        {
            // Six frames from two rows of three; a stat of 0.6 gives 0.1 s per frame.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 3,
                exposureTime = UnitStats.criusAttackSpeed/(3*2), //Change attack speed here from 0 - inf
                numberOfRows = 2,
                id = 1,
            };
        }
        public static AnimationInfo CriusDeath()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.15f,
                imagesPerRow = 3,
                numberOfRows = 2,
                id = 2,
            };
        }
        public static AnimationInfo CriusIdle()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 5,
                numberOfRows = 1,
                id = 3,
            };
        }

        /// <summary>
        /// Boss - Eurymedon
        /// </summary>
        public static AnimationInfo EurymedonWalk()
        {
            // Only two frames per row over four rows, so each frame is half the texture width, and
            // a whole-sheet loop is eight frames, 0.96 s at 0.12 s.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.12f,
                imagesPerRow = 2,
                numberOfRows = 4,
                id = 0,
            };
        }
        public static AnimationInfo EurymedonAttack()
        {
            // 2*4 gives eight frames; the factor order does not matter, only that the product
            // equals the frames drawn.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 2,
                exposureTime = UnitStats.eurymedonAttackSpeed/(2*4), //Change attack speed here from 0 - inf
                numberOfRows = 4,
                id = 1,
            };
        }
        public static AnimationInfo EurymedonDeath()
        {
            // Death uses three rows of two, six frames at 0.2 s, 1.2 s in total.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.2f,
                imagesPerRow = 2,
                numberOfRows = 3,
                id = 2,
            };
        }
        public static AnimationInfo EurymedonIdle()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 2,
                numberOfRows = 3,
                id = 3,
            };
        }

        /// <summary>
        /// Boss - Hundred Handed One
        /// </summary>
        public static AnimationInfo HundredHandedOneWalk()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 3,
                numberOfRows = 2,
                id = 0,
            };
        }
        public static AnimationInfo HundredHandedOneAttack()
        {
            // The stat name differs from the method's unit name, but the split is the usual one:
            // eight frames from two rows of four.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 4,
                numberOfRows = 2,
                exposureTime = UnitStats.hundredHandedBeastAttackSpeed/(4*2), //Change attack speed here from 0 - inf
                id = 1,
            };
        }
        public static AnimationInfo HundredHandedOneDeath()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.2f,
                imagesPerRow = 3,
                numberOfRows = 2,
                id = 2,
            };
        }
        public static AnimationInfo HundredHandedOneIdle()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 5,
                numberOfRows = 1,
                id = 3,
            };
        }

        /// <summary>
        /// Boss - Kronos
        /// </summary>
        public static AnimationInfo KronosWalk()
        {
            // Two frames over four rows at 0.2 s make a slow 1.6 s whole-sheet walk.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.2f,
                imagesPerRow = 2,
                numberOfRows = 4,
                id = 0,
            };
        }
        public static AnimationInfo KronosAttack()
        {
            // Eight frames again, so a stat of 1.6 gives 0.2 s per frame.
            return new AnimationInfo
            {
                rowIndex = 0,
                imagesPerRow = 2,
                exposureTime = UnitStats.kronosAttackSpeed/(2*4), //Change attack speed here from 0 - inf
                numberOfRows = 4,
                id = 1,
            };
        }
        public static AnimationInfo KronosDeath()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.2f,
                imagesPerRow = 2,
                numberOfRows = 3,
                id = 2,
            };
        }
        public static AnimationInfo KronosIdle()
        {
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.1f,
                imagesPerRow = 2,
                numberOfRows = 3,
                id = 3,
            };
        }

        public static AnimationInfo Vortex()
        {
            // There is one frame and no id, which defaults to 0; since the column never moves, the
            // 0.2 s frame time has no visible effect.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.2f,
                imagesPerRow = 1,
                numberOfRows = 1,
            };
        }

        public static AnimationInfo Rain()
        {
            // Four frames at 0.2 s loop every 0.8 s; id is left at its default 0.
            return new AnimationInfo
            {
                rowIndex = 0,
                exposureTime = 0.2f,
                imagesPerRow = 4,
                numberOfRows = 1,
            };
        }

        /// <summary>
        /// Being a value type, each library method returns its own copy, so a caller editing fields
        /// changes only that copy. PlayAll and ChangeRow read exposureTime, imagesPerRow and
        /// rowIndex from it.
        /// </summary>
        public struct AnimationInfo
        {
            /// <summary>
            /// This is the starting row. Play sets source.Y to rowIndex times ImageHeight and
            /// restarts only when the Animation or this row differs from what is playing, so
            /// repeating the same info on the same Animation keeps the current frame.
            /// </summary>
            public int rowIndex;
            /// <summary>
            /// Attack entries multiply this by imagesPerRow to get the total frame count that the
            /// attack time is split across.
            /// </summary>
            public int numberOfRows;
            /// <summary>
            /// Seconds per frame. It is copied into Animation.ExposureTime on every PlayAll or
            /// ChangeRow call, even when Play does not restart, so it also replaces the huge value
            /// Pause leaves there.
            /// </summary>
            public float exposureTime;
            /// <summary>
            /// This becomes Animation.ImageCount and divides Texture.Width into ImageWidth with
            /// integer division, so a 500-pixel texture with 8 frames gives 62-pixel frames. A
            /// value of 0 would throw DivideByZeroException there.
            /// </summary>
            public int imagesPerRow;
            /// <summary>
            /// Entries that omit it, such as Door, Vortex and Rain, get the default 0.
            /// </summary>
            public int id;
        }
    }
}
