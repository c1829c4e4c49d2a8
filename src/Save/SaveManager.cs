/*
 * Persists game progress, lifetime statistics, settings and small flags as separate text files in
 * the application's isolated storage, one value per line. Each kind of data has a Save method that
 * overwrites its file and a Load method that reads it back in the same line order, so any change
 * to what one side writes must be mirrored in the other. Every method swallows exceptions: saves
 * do nothing on failure, and loads fall back to a default or return null for the campaign and star
 * data. SaveStats is the only method that reads before writing, adding a match's totals to the
 * stored ones with saturating arithmetic.
 */
using System;
using TitanTale.Screens.MainMenuScreens;
using static TitanTale.Screens.MainMenuScreens.Settings;
using System.IO.IsolatedStorage;
using System.IO;
using System.Collections.Generic;
using TitanTale.NeededAssets;

namespace TitanTale.Save
{
    public static class SaveManager
    {
        /// <summary>
        /// Store scoped to the current user and application, opened once when the class is first
        /// used and shared by every read and write below.
        /// </summary>
        static IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication();

        /// <summary>
        /// Appended to each base name below to form the actual file name in storage.
        /// </summary>
        private const string extension = ".dat";
        private const string worldDataFile = "world";
        private const string arcadeFile = "hs";
        private const string gameStatsFile = "stats";
        private const string settingsFile = "settings";

        private const string starFile = "star";
        private const string gemFile = "gem";
        private const string difFile = "dif";

        private const string doneFirstTutorialFile = "dftfee";

        #region Campaign

        public static void SaveCampaignProgress(int unlockedChapters)
        {
            try
            {
                // FileMode.Create truncates any existing file, so the file always holds just the
                // latest value.
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(worldDataFile+extension, FileMode.Create, storage);
                
                StreamWriter writter = new StreamWriter(stream);
                writter.WriteLine(unlockedChapters);
                writter.Close();
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Returns the number written by SaveCampaignProgress, or null when the file is missing,
        /// empty or not an integer, so the caller can tell an absent save apart from a stored
        /// value.
        /// </summary>
        public static int? LoadCampaignProgress(int currentUnlockedChapters)
        {
            int ret = currentUnlockedChapters;

            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(worldDataFile + extension, FileMode.Open, storage);
                using StreamReader reader = new StreamReader(stream);
                ret = int.Parse(reader.ReadLine());
                
                reader.Close();
            }
            catch (Exception e)
            {
                return null;
            }

            return ret;
        }

        #endregion

        #region Stats

        /// <summary>
        /// Merges one match's results into the lifetime totals: reads the stored totals, adds stats
        /// to them, bumps the counter of the unit picked from favoriteUnits, and rewrites the whole
        /// file.
        /// </summary>
        internal static void SaveStats(GameController.VictoryStats stats, ulong[] favoriteUnits)
        {
            const string extraFile = gameStatsFile + extension;
            IsolatedStorageFileStream stream;
            GameController.VictoryStats loaded;
            // One stored counter per entry of favoriteUnits; the file holds them after the six
            // totals, in the same order.
            ulong[] loadedFavoriteUnit = new ulong[favoriteUnits.Length];

            // Zero starting values mean a missing or unreadable file counts as empty totals, so
            // the first save writes just this match's stats.
            loaded.goldCollected = 0;
            loaded.goldSpent = 0;
            loaded.kills = 0;
            loaded.unitsLost = 0;
            loaded.damageDone = 0;
            loaded.favoriteUnit = "";
            loaded.unitsSpawned = 0;

            try
            {
                // Read failures are swallowed here so the merge still runs; fields parsed before a
                // failure keep their values and the rest stay at zero.
                try
                {
                    stream = new IsolatedStorageFileStream(extraFile, FileMode.Open, storage);
                    using StreamReader reader = new StreamReader(stream);

                    // A floating total that does not fit a double is pinned to Double.MaxValue
                    // instead of failing the whole read.
                    try { loaded.goldCollected = Double.Parse(reader.ReadLine()); }
                    catch (OverflowException) { loaded.goldCollected = Double.MaxValue; }
                    try { loaded.goldSpent = Double.Parse(reader.ReadLine()); }
                    catch (OverflowException) { loaded.goldSpent = Double.MaxValue; }
                    loaded.kills = UInt64.Parse(reader.ReadLine());
                    loaded.unitsLost = UInt64.Parse(reader.ReadLine());
                    try { loaded.damageDone = Double.Parse(reader.ReadLine()); }
                    catch (OverflowException) { loaded.damageDone = Double.MaxValue; }
                    loaded.unitsSpawned = UInt64.Parse(reader.ReadLine());
                    for (int i = 0; i < loadedFavoriteUnit.Length; i++)
                    {
                        loadedFavoriteUnit[i] = UInt64.Parse(reader.ReadLine());
                    }

                    reader.Close();
                }
                catch (Exception e){}

                // Double addition does not throw; it goes to infinity, which is pulled back to
                // MaxValue. Example: MaxValue + MaxValue gives +Infinity, stored as MaxValue.
                loaded.goldCollected += stats.goldCollected;
                if (double.IsInfinity(loaded.goldCollected))
                    loaded.goldCollected = double.MaxValue;
                loaded.goldSpent += stats.goldSpent;
                if (double.IsInfinity(loaded.goldSpent))
                    loaded.goldSpent = double.MaxValue;
                try
                {
                    // checked makes an unsigned wrap-around throw, and the catch saturates the
                    // counter at UInt64.MaxValue instead of letting it restart near zero.
                    loaded.kills = checked(loaded.kills + stats.kills);
                }
                catch (OverflowException)
                {
                    loaded.kills = UInt64.MaxValue;
                }
                try
                {
                    loaded.unitsLost = checked(loaded.unitsLost + stats.unitsLost);
                }
                catch (OverflowException)
                {
                    loaded.unitsLost = UInt64.MaxValue;
                }
                loaded.damageDone += stats.damageDone;
                if (double.IsInfinity(loaded.damageDone))
                    loaded.damageDone = double.MaxValue;

                try
                {
                    loaded.unitsSpawned = checked(loaded.unitsSpawned + stats.unitsSpawned);
                }
                catch (OverflowException)
                {
                    loaded.unitsSpawned = UInt64.MaxValue;
                }

                // A negative index means no unit counter is credited for this match.
                int index = Screens.MainMenuScreens.Stats.GetIndex(favoriteUnits);
                int count;

                if (index > -1)
                {
                    try
                    {
                        loadedFavoriteUnit[index] = checked(loadedFavoriteUnit[index] + 1);
                    }
                    catch (OverflowException)
                    {
                        // When the chosen counter is already at UInt64.MaxValue it stays there and
                        // every other nonzero counter drops by one, so its lead still grows.
                        // Example: counts {MaxValue, 5, 0} with index 0 become {MaxValue, 4, 0}.
                        for (count = 0; count < loadedFavoriteUnit.Length; count++)
                        {
                            if (count != index && loadedFavoriteUnit[count] > 0)
                                loadedFavoriteUnit[count]--;
                        }
                    }
                }

                // Written in exactly the order LoadStats and the read block above parse it: two
                // gold totals, kills, units lost, damage, units spawned, then one line per
                // favorite counter.
                stream = new IsolatedStorageFileStream(extraFile, FileMode.Create, storage);
                StreamWriter writter = new StreamWriter(stream);

                writter.WriteLine(loaded.goldCollected);
                writter.WriteLine(loaded.goldSpent);
                writter.WriteLine(loaded.kills);
                writter.WriteLine(loaded.unitsLost);
                writter.WriteLine(loaded.damageDone);
                writter.WriteLine(loaded.unitsSpawned);

                for (int i = 0; i < loadedFavoriteUnit.Length; i++)
                {
                    writter.WriteLine(loadedFavoriteUnit[i]);
                }
                
                writter.Close();
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Returns the lifetime totals; on a missing or unreadable file the fields not yet parsed
        /// stay zero and favoriteUnit stays an empty string.
        /// </summary>
        internal static GameController.VictoryStats LoadStats()
        {
            const string extraFile = gameStatsFile + extension;
            List<ulong> favoriteUnits = new List<ulong>();
            GameController.VictoryStats toReturn;

            toReturn.goldCollected = 0;
            toReturn.goldSpent = 0;
            toReturn.kills = 0;
            toReturn.unitsLost = 0;
            toReturn.damageDone = 0;
            toReturn.favoriteUnit = "";
            toReturn.unitsSpawned = 0;

            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(extraFile, FileMode.Open, storage);
                using StreamReader reader = new StreamReader(stream);

                try { toReturn.goldCollected = Double.Parse(reader.ReadLine()); }
                catch (OverflowException) { toReturn.goldCollected = Double.MaxValue; }
                try { toReturn.goldSpent = Double.Parse(reader.ReadLine()); }
                catch (OverflowException) { toReturn.goldSpent = Double.MaxValue; }
                toReturn.kills = UInt64.Parse(reader.ReadLine());
                toReturn.unitsLost = UInt64.Parse(reader.ReadLine());
                try { toReturn.damageDone = Double.Parse(reader.ReadLine()); }
                catch (OverflowException) { toReturn.damageDone = Double.MaxValue;  }
                toReturn.unitsSpawned = UInt64.Parse(reader.ReadLine());

                ulong favoriteUnit;
                // Reads counters until a line fails to parse; at end of file ReadLine yields null
                // and TryParse returns false, so any number of stored counters is accepted.
                while (UInt64.TryParse(reader.ReadLine(), out favoriteUnit))
                {
                    favoriteUnits.Add(favoriteUnit);
                }

                // The collected counters are passed to the main menu's stats object, and its
                // GetFavorite result becomes favoriteUnit.
                toReturn.favoriteUnit = global::TitanTale.Screens.MainMenuScreen.stats.GetFavorite(favoriteUnits.ToArray());
                
                reader.Close();
            }
            catch (Exception e) { }


            return toReturn;
        }

        #endregion

        #region Game Settings

        /// <summary>
        /// Writes the two flags as bool text, one per line, in the order LoadGameSettings reads
        /// them.
        /// </summary>
        public static void SaveGameSettings(SettingsParams settings)
        {
            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(settingsFile + extension, FileMode.Create, storage);
                StreamWriter writter = new StreamWriter(stream);

                writter.WriteLine(settings.backgroundMusic);
                writter.WriteLine(settings.soundEffects);

                writter.Close();
            }
            catch (Exception e) { }
        }
        public static SettingsParams LoadGameSettings()
        {
            // Both options default to on; a missing file, a missing line or text that is not a
            // bool keeps the default for every field not yet parsed.
            SettingsParams toReturn = new SettingsParams();

            toReturn.backgroundMusic = true;
            toReturn.soundEffects = true;

            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(settingsFile + extension, FileMode.Open, storage);
                using StreamReader reader = new StreamReader(stream);

                toReturn.backgroundMusic = bool.Parse(reader.ReadLine());
                toReturn.soundEffects = bool.Parse(reader.ReadLine());

                reader.Close();
            }
            catch (Exception e) { }

            return toReturn;
        }
        #endregion

        #region Finished Initial Tutorial

        /// <summary>
        /// Writes the true text so LoadDoneInitialTutorial reports the tutorial as done; nothing in
        /// this class writes false.
        /// </summary>
        public static void SaveDoneInitialTutorial()
        {
            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(doneFirstTutorialFile + extension, FileMode.Create, storage);
                StreamWriter writter = new StreamWriter(stream);

                writter.WriteLine(bool.TrueString);

                writter.Close();
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// False unless the file exists and its first line parses as true.
        /// </summary>
        public static bool LoadDoneInitialTutorial()
        {
            bool toReturn = false;

            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(doneFirstTutorialFile + extension, FileMode.Open, storage);
                using StreamReader reader = new StreamReader(stream);

                toReturn = bool.Parse(reader.ReadLine());

                reader.Close();
            }
            catch (Exception e) { }

            return toReturn;
        }

        #endregion

        #region Highscore

        public static void SaveHighScore(ulong highscore)
        {
            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(arcadeFile + extension, FileMode.Create, storage);
                StreamWriter writter = new StreamWriter(stream);
                writter.WriteLine(highscore.ToString());
                writter.Close();
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Zero when no high score has been saved or the file cannot be parsed.
        /// </summary>
        public static ulong LoadHighScore()
        {
            ulong toReturn = 0;

            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(arcadeFile + extension, FileMode.Open, storage);
                using StreamReader reader = new StreamReader(stream);
                toReturn = UInt64.Parse(reader.ReadLine());
                reader.Close();
            }
            catch (Exception e) { }

            return toReturn;
        }

        #endregion

        #region Misc Game Content

        /// <summary>
        /// One star value per line, in array order; LoadStars reads them back by position.
        /// </summary>
        public static void SaveStars(int[] starLevel)
        {
            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(starFile + extension, FileMode.Create, storage);
                StreamWriter writter = new StreamWriter(stream);

                for (int i = 0; i < starLevel.Length; i++)
                {
                    writter.WriteLine(starLevel[i].ToString());
                }

                writter.Close();
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Reads exactly levelCount lines; if the file has fewer lines or any line is not an
        /// integer the whole result is null rather than a partial array, and lines beyond
        /// levelCount are ignored.
        /// </summary>
        public static int?[] LoadStars(int levelCount)
        {
            int?[] toReturn = new int?[levelCount];
            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(starFile + extension, FileMode.Open, storage);
                using StreamReader reader = new StreamReader(stream);

                for (int i = 0; i < toReturn.Length; i++)
                {
                    toReturn[i] = int.Parse(reader.ReadLine());
                }
                reader.Close();
            }
            catch (Exception e)
            {
                return null;
            }

            return toReturn;
        }
        public static void SaveGemParts(int unlockedGemParts)
        {
            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(gemFile + extension, FileMode.Create, storage);
                StreamWriter writter = new StreamWriter(stream);

                writter.WriteLine(unlockedGemParts.ToString());

                writter.Close();
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Zero unlocked gem parts when nothing is stored or the file cannot be parsed.
        /// </summary>
        public static int LoadGemParts()
        {
            int toReturn = 0;

            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(gemFile + extension, FileMode.Open, storage);
                using StreamReader reader = new StreamReader(stream);

                toReturn = int.Parse(reader.ReadLine());

                reader.Close(); 
            }
            catch (Exception e) { }

            return toReturn;
        }
        public static void SaveDifficulty(int difficulty)
        {
            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(difFile + extension, FileMode.Create, storage);

                StreamWriter writter = new StreamWriter(stream);

                writter.WriteLine(difficulty.ToString());

                writter.Close();
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Difficulty defaults to 1 when no value is stored or the file cannot be parsed.
        /// </summary>
        public static int LoadDifficulty()
        {
            int toReturn = 1;

            try
            {
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(difFile + extension, FileMode.Open, storage);

                using StreamReader reader = new StreamReader(stream);

                toReturn = int.Parse(reader.ReadLine());

                reader.Close();
            }
            catch (Exception e) { }

            return toReturn;
        }
        #endregion
    }
}
