/*
 * Holds the arcade score points awarded for kills, unit spawns, upgrades and god powers, each
 * behind a public method with no parameters. The Find methods turn a name into a method name by
 * adding a suffix and call that method by reflection. The public method names are therefore the
 * lookup keys, and renaming one changes which strings resolve.
 */
using System.Reflection;
using TitanTale.GUI;

namespace TitanTale.ArcadeScore
{
    class ScoreLibrary
    {
        //Kill Score Values
        private int doorKill = 150;
        private int sword1Kill = 1;
        private int sword2Kill = 2;
        private int sword3Kill = 3;
        private int arrow1Kill = 1;
        private int arrow2Kill = 2;
        private int arrow3Kill = 3;
        private int horse1Kill = 1;
        private int horse2Kill = 2;
        private int horse3Kill = 3;
        private int rocky1Kill = 1;
        private int medusaKill = 3;
        private int cerberusKill = 3;
        private int cyclopsKill = 3;
        /// <summary>
        /// Every entry from here down to kronosKill is worth 100, against 1 to 3 for the numbered
        /// kills above and 150 for a door.
        /// </summary>
        private int hadesKill = 100;
        private int criusKill = 100;
        private int eurymedonKill = 100;
        private int alcyoneusKill = 100;
        private int hHOKill = 100;
        private int kronosKill = 100;

        //Unit Spawn Score Values
        private int sword1Spawn = 1;
        private int sword2Spawn = 2;
        private int sword3Spawn = 3;
        private int arrow1Spawn = 1;
        private int arrow2Spawn = 2;
        private int arrow3Spawn = 3;
        private int horse1Spawn = 1;
        private int horse2Spawn = 2;
        private int horse3Spawn = 3;
        private int rocky1Spawn = 1;
        private int ajaxSpawn = 10;
        private int achillesSpawn = 10;

        //Upgrade Score Values
        private int healthUpgrade = 25;
        /// <summary>
        /// All five upgrade types are worth 25 each.
        /// </summary>
        private int attackSpeedUpgrade = 25;
        private int damageUpgrade = 25;
        private int armorUpgrade = 25;
        private int movementUpgrade = 25;

        //God Power Score Values
        private int heal = 35;
        private int storm = 50;
        private int rage = 30;
        private int frenzy = 25;

        /// <summary>
        /// Returned by WorderSpawn, so FindSpawnScore("Worder") gives 10.
        /// </summary>
        private int worker = 10;

        /// <summary>
        /// Nothing to initialise, since every value comes from a field initialiser.
        /// </summary>
        public ScoreLibrary()
        {

        }

        //Kill Scores
        public int DoorKill() { return doorKill; }
        public int SwordGuy1Kill() { return sword1Kill; }
        public int SwordGuy2Kill() { return sword2Kill; }
        public int SwordGuy3Kill() { return sword3Kill; }
        public int ArrowGuy1Kill() { return arrow1Kill; }
        public int ArrowGuy2Kill() { return arrow2Kill; }
        public int ArrowGuy3Kill() { return arrow3Kill; }
        public int HorseGuy1Kill() { return horse1Kill; }
        public int HorseGuy2Kill() { return horse2Kill; }
        public int HorseGuy3Kill() { return horse3Kill; }
        public int Rocky1Kill() { return rocky1Kill; }
        public int MedusaKill() { return medusaKill; }
        public int CerberusKill() { return cerberusKill; }
        public int CyclopsKill() { return cyclopsKill; }
        public int HadesKill() { return hadesKill; }
        public int CriusKill() { return criusKill; }
        public int AlcyoneusKill() { return alcyoneusKill; }
        public int EurymedonKill() { return eurymedonKill; }
        public int HundredHandedOneKill() { return hHOKill; }
        public int KronosKill() { return kronosKill; }

        //Unit Spawn Scores
        public int SwordGuy1Spawn() { return sword1Spawn; }
        public int SwordGuy2Spawn() { return sword2Spawn; }
        public int SwordGuy3Spawn() { return sword3Spawn; }
        public int ArrowGuy1Spawn() { return arrow1Spawn; }
        public int ArrowGuy2Spawn() { return arrow2Spawn; }
        public int ArrowGuy3Spawn() { return arrow3Spawn; }
        public int HorseGuy1Spawn() { return horse1Spawn; }
        public int HorseGuy2Spawn() { return horse2Spawn; }
        public int HorseGuy3Spawn() { return horse3Spawn; }
        public int Rocky1Spawn() { return rocky1Spawn; }
        public int AjaxSpawn() { return ajaxSpawn; }
        public int AchillesSpawn() { return achillesSpawn; }
        public int WorderSpawn() { return worker; }

        //Upgrade Scores
        public int HealthUpgrade() { return healthUpgrade; }
        public int AttackSpeedUpgrade() { return attackSpeedUpgrade; }
        public int DamageUpgrade() { return damageUpgrade; }
        public int ArmorUpgrade() { return armorUpgrade; }
        public int MovementUpgrade() { return movementUpgrade; }

        //God Power Scores
        public int HealingRainScore() { return heal; }
        public int RageScore() { return rage; }
        public int StormScore() { return storm; }
        public int FrenzyScore() { return frenzy; }

        //Find Scores
        public int FindKillScore(string name)
        {
            // Unlike the other lookups, the name is first passed through TextBehaviour.SplitName
            // with "Enemy" before "Kill" is appended.
            name = new TextBehaviour().SplitName(name, "Enemy");
            // GetMethod is case-sensitive and returns null when no public method has that name, so
            // an unknown name makes Invoke throw a NullReferenceException.
            MethodInfo mI = GetType().GetMethod(name + "Kill");
            // Invoke returns the int boxed as an object, and the cast unboxes it.
            return (int)mI.Invoke(this, null);
        }

        public int FindSpawnScore(string name)
        {
            // For example, "SwordGuy2" resolves to SwordGuy2Spawn and returns 2.
            MethodInfo mI = GetType().GetMethod(name + "Spawn");
            return (int)mI.Invoke(this, null);
        }

        public int FindUpgradeScore(string name)
        {
            // For example, "Health" resolves to HealthUpgrade and returns 25.
            MethodInfo mI = GetType().GetMethod(name + "Upgrade");
            return (int)mI.Invoke(this, null);
        }

        public int FindGodPowerScore(string name)
        {
            // For example, "Storm" resolves to StormScore and returns 50; the healing power is
            // found as "HealingRain", not by its field name.
            MethodInfo mI = GetType().GetMethod(name + "Score");
            return (int)mI.Invoke(this, null);
        }

    }
}
