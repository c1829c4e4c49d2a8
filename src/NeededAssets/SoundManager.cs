/*
 * SoundLibrary loads every song and sound effect once in LoadContent and hands them out through
 * getters, some of which pick at random among variants. SoundManager plays them. It checks the
 * settings flags and isMuted before playing, and records in isPlaying whether background music was
 * started. For positional sounds, it scales volume by the distance from horizontal screen bounds
 * that Initialize captures from the camera viewport. LoadContent must run before any getter
 * returns a loaded asset, and Initialize must run before PlaySoundAtPosition, or the bounds stay
 * at zero.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.Screens.MainMenuScreens;
using Microsoft.Xna.Framework;
using TitanTale.CameraData;

namespace TitanTale.NeededAssets
{
    /// <summary>
    /// All fields stay null until LoadContent runs, so every getter returns null before then.
    /// </summary>
    public static class SoundLibrary
    {
        /// <summary>
        /// This is a class of all sounds and background music in the game.
        /// </summary>
        static ContentManager backupContent;

        #region background music

        /// <summary>
        /// Background music of the game
        /// </summary>
        static Song menuBackground;
        static Song battleFieldBackground;

        #endregion

        #region Sound Effects

        static SoundEffect swordFire1;
        static SoundEffect bowFire1;
        static SoundEffect medusaAttack;
        static SoundEffect warriorAttack;
        static SoundEffect monsterAttack;
        static SoundEffect horseRun;
        static SoundEffect dyingSound1;
        static SoundEffect dyingSound2;
        static SoundEffect dyingSound3;
        static SoundEffect dyingSound4;
        static SoundEffect catapult;
        static SoundEffect heroAttack;
        static SoundEffect heroAttack2;
        static SoundEffect goldMinerSound;
        static SoundEffect morePopulationSound;

        static Song chapter1VoiceOver;
        static Song chapter2VoiceOver;
        static Song chapter3VoiceOver;
        static Song chapter4VoiceOver;
        static Song chapter5VoiceOver;
        static Song prologueVoiceOver;
        static Song epilogueVoiceOver;
        static Song hadesBackground;
        static Song arcadeBackground;
        static SoundEffect buttonClick;
        static SoundEffect thrust1;
        static SoundEffect thrust2;
        static SoundEffect thrust3;
        static SoundEffect goldCoin;
        #endregion

        /// <summary>
        /// Keeps a reference to the given ContentManager and loads each asset by its content path.
        /// warriorAttack and heroAttack load the same "Sounds/Punch" path, and goldMinerSound and
        /// goldCoin both load "Sounds/GoldSplash", so those getter pairs return the same sound.
        /// </summary>
        public static void LoadContent(ContentManager Content)
        {
            backupContent = Content;
            menuBackground = Content.Load<Song>("Sounds/menu");
            battleFieldBackground = Content.Load<Song>("Sounds/level");
            swordFire1 = Content.Load<SoundEffect>("Sounds/swordClash");
            bowFire1 = Content.Load<SoundEffect>("Sounds/Archer");
            medusaAttack = Content.Load<SoundEffect>("Sounds/Medusa");
            warriorAttack = Content.Load<SoundEffect>("Sounds/Punch");

            chapter1VoiceOver = Content.Load<Song>("Sounds/VoiceOvers/Chapter 1");
            chapter2VoiceOver = Content.Load<Song>("Sounds/VoiceOvers/Chapter 2");
            chapter3VoiceOver = Content.Load<Song>("Sounds/VoiceOvers/Chapter 3");
            chapter4VoiceOver = Content.Load<Song>("Sounds/VoiceOvers/Chapter 4");
            chapter5VoiceOver = Content.Load<Song>("Sounds/VoiceOvers/Chapter5MusicLong");
            prologueVoiceOver = Content.Load<Song>("Sounds/VoiceOvers/Prologue");
            epilogueVoiceOver = Content.Load<Song>("Sounds/VoiceOvers/Epilogue");

            hadesBackground = Content.Load<Song>("Sounds/hades");
            arcadeBackground = Content.Load<Song>("Sounds/arcade");


            dyingSound1 = Content.Load<SoundEffect>("Sounds/DyingSound1");
            dyingSound2 = Content.Load<SoundEffect>("Sounds/DyingSound2");
            dyingSound3 = Content.Load<SoundEffect>("Sounds/DyingSound3");
            dyingSound4 = Content.Load<SoundEffect>("Sounds/DyingSound4");
            goldMinerSound = Content.Load<SoundEffect>("Sounds/GoldSplash");
            morePopulationSound = Content.Load<SoundEffect>("Sounds/PopulationIncrease");
            monsterAttack = Content.Load<SoundEffect>("Sounds/MonsterAttack");

            catapult = Content.Load<SoundEffect>("Sounds/Catapult");
            heroAttack = Content.Load<SoundEffect>("Sounds/Punch");
            heroAttack2 = Content.Load<SoundEffect>("Sounds/Punch2");
            buttonClick = Content.Load<SoundEffect>("Sounds/ButtonTap");
            thrust1 = Content.Load<SoundEffect>("Sounds/thrust1");
            thrust2 = Content.Load<SoundEffect>("Sounds/thrust3");
            thrust3 = Content.Load<SoundEffect>("Sounds/thrust3");
            goldCoin = Content.Load<SoundEffect>("Sounds/GoldSplash");


        }

        #region Background Music getters
        public static Song MenuBackGroundMusic
        {
            get
            {
                return menuBackground;
            }
        }

        public static Song BattleFieldBackGroundMusic
        {
            get
            {
                return battleFieldBackground;
            }
        }

        public static Song HadesBackground
        {
            get
            {
                return hadesBackground;
            }
        }
        public static Song ArcadeBackground
        {
            get
            {
                return arcadeBackground;
            }
        }
        public static Song Chapter1VoiceOver
        {
            get
            {
                return chapter1VoiceOver;
            }
        }
        public static Song Chapter2VoiceOver
        {
            get
            {
                return chapter2VoiceOver;
            }
        }
        public static Song Chapter3VoiceOver
        {
            get
            {
                return chapter3VoiceOver;
            }
        }
        public static Song Chapter4VoiceOver
        {
            get
            {
                return chapter4VoiceOver;
            }
        }
        public static Song Chapter5VoiceOver
        {
            get
            {
                return chapter5VoiceOver;
            }
        }
        public static Song PrologueVoiceOver
        {
            get
            {
                return prologueVoiceOver;
            }
        }
        public static Song EpilogueVoiceOver
        {
            get
            {
                return epilogueVoiceOver;
            }
        }
        public static SoundEffect ButtonClick
        {
            get
            {
                return buttonClick;
            }
        }

        #endregion

        #region Sound effect getters

        public static SoundEffect GetSwordClashSound()
        {
            return swordFire1;

        }

        public static SoundEffect GetBowFireSound()
        {
            return bowFire1;
        }

        public static SoundEffect GetWarriorAttackSound()
        {
            int random = TitanTale.random.Next(0, 2);
            return warriorAttack;

        }

        public static SoundEffect GetMedusaAttackSound()
        {
            return medusaAttack;
        }

        public static SoundEffect GetCatapultSound()
        {
            return catapult;
        }

        public static SoundEffect GetGoldSplash()
        {
            return goldCoin;
        }

        public static SoundEffect GetMonsterAttackSound()
        {
            return monsterAttack;
        }

        public static SoundEffect GetHeroAttackSound()
        {
            return heroAttack;
        }

        public static SoundEffect GetHeroAttackSecondSound()
        {
            return heroAttack2;
        }

        public static SoundEffect GetGoldMinerSound()
        {
            return goldMinerSound;
        }

        public static SoundEffect GetPopulationSound()
        {
            return morePopulationSound;
        }

        /// <summary>
        /// Next(0, 4) yields 0 to 3, so each of the four dying sounds can be chosen. The default
        /// branch covers 3 and also lets the compiler see deathSound as always assigned.
        /// </summary>
        public static SoundEffect GetDeathSound()
        {
            int randomIndex = TitanTale.random.Next(0, 4);
            SoundEffect deathSound;

            switch (randomIndex)
            {
                case 0: deathSound = dyingSound1;
                    break;
                case 1: deathSound = dyingSound2;
                    break;
                case 2: deathSound = dyingSound3;
                    break;
                default: deathSound = dyingSound4;
                    break;
            }

            return deathSound;
        }

        /// <summary>
        /// Next(0, 3) yields 0 to 2, one per case. The thrust1 start value is the result only if no
        /// case matches.
        /// </summary>
        public static SoundEffect GetThrustSound()
        {
            int randomIndex = TitanTale.random.Next(0, 3);
            SoundEffect thrustSound = thrust1;

            switch (randomIndex)
            {
                case 0:
                    thrustSound = thrust1;
                    break;
                case 1:
                    thrustSound = thrust2;
                    break;
                case 2:
                    thrustSound = thrust3;
                    break;

            }

            return thrustSound;
        }
        #endregion
    }

    public static class SoundManager
    {
        /// <summary>
        /// isMuted stops PlaySound, PlaySong and PlaySoundAtPosition from starting anything; only
        /// ResumeSong clears it here. maxPosOffset is the pixel width past each screen edge over
        /// which positional sounds fade to silence.
        /// </summary>
        public static bool isMuted = false;
        public static int maxPosOffset = 200;
        /// <summary>
        /// Set by PlaySong and cleared by StopSong. UpdateSong uses it to decide whether to start
        /// or stop music.
        /// </summary>
        public static bool isPlaying = false;

        //point of reference to see if sound is close enough to play or not.
        static int screenLeft;
        static int screenLeftMost;
        static int screenRight;
        static int screenRightMost;

        /// <summary>
        /// Plays only when the sound-effects setting is on and the game is not muted.
        /// </summary>
        public static void PlaySound(SoundEffect soundEffect)
        {
            if (global::TitanTale.Screens.MainMenuScreens.Settings.settings.soundEffects == true && !isMuted)
                soundEffect.Play();
        }

        /// <summary>
        /// Does nothing when muted, and leaves isPlaying unchanged in that case. Otherwise it
        /// starts the song, then applies volume and repeat, and marks music as playing.
        /// </summary>
        public static void PlaySong(Song song, float volume, bool repeat)
        {
            if (!isMuted)
            {
                MediaPlayer.Play(song);
                MediaPlayer.Volume = volume;
                MediaPlayer.IsRepeating = repeat;
                isPlaying = true;
            }
        }

        

        public static void StopSong()
        {
            MediaPlayer.Stop();
            isPlaying = false;
        }

        /// <summary>
        /// Resumes the media player and clears the mute flag. It does not set isPlaying.
        /// </summary>
        public static void ResumeSong()
        {
            MediaPlayer.Resume();
            isMuted = false;
        }

        /// <summary>
        /// Captures the bounds once from the current viewport. screenRight is the viewport width,
        /// not X + Width. Example: X 0, Width 800 and offset 200 give left 0, leftmost -200, right
        /// 800 and rightmost 1000.
        /// </summary>
        public static void Initialize()
        {
            Viewport view = global::TitanTale.CameraData.Camera.ViewPort();
            screenLeft = view.X;
            screenLeftMost = screenLeft - maxPosOffset;

            screenRight = view.Width;
            screenRightMost = screenRight + maxPosOffset;
        }

        /// <summary>
        /// When the music setting is on, the song is started if its name differs from the active
        /// song's or if nothing is marked as playing. Both tests can pass in one call, which calls
        /// PlaySong twice. When the setting is off, music is stopped only if it is marked as
        /// playing.
        /// </summary>
        public static void UpdateSong(Song song)
        {
            if (global::TitanTale.Screens.MainMenuScreens.Settings.settings.backgroundMusic == true)
            {
                if (song.Name != ActiveSong())
                {
                    SoundManager.PlaySong(song, 0.5f, true);
                }
                if (!isPlaying)
                {
                    SoundManager.PlaySong(song, 0.5f, true);
                }
            }
            else
            {
                if (isPlaying)
                {
                    SoundManager.StopSong();
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the queue has no active song, so any named song compares as
        /// different in UpdateSong.
        /// </summary>
        public static string ActiveSong()
        {
            return MediaPlayer.Queue.ActiveSong != null ? MediaPlayer.Queue.ActiveSong.Name: "";
        }
        /// <summary>
        /// Calculates the sound value relative to the x position of the sound for panning the sound
        /// </summary>
        public static void PlaySoundAtPosition(Vector2 Position, SoundEffect sound)
        {
            // Errors from creating or playing the instance of type InstancePlayLimitException are
            // caught and ignored, so the sound is skipped when the play limit is hit. Trace with
            // bounds 0, -200, 800 and 1000: x 400 gives volume 1; x 900 gives 1 - 100/200 = 0.5; x
            // -50 gives 1 - 50/200 = 0.75; x -300 or 1100 gives 0.
            try
            {
                SoundEffectInstance soundInstance = sound.CreateInstance();
                float volOffset = 0.0f;

                // The X position is truncated to a whole pixel before comparison.
                int cameraX = (int)Position.X;

                // Both edges are excluded here. x equal to screenLeft falls into the next branch,
                // and x equal to screenRight falls into the last one, and each yields 1 at the
                // exact edge.
                if (cameraX > screenLeft && cameraX < screenRight)
                {
                    volOffset = 1;
                }
                else if (cameraX <= screenLeft)
                {
                    if (cameraX < screenLeftMost)
                    {
                        volOffset = 0;
                    }
                    else
                    {
                        volOffset = 1 - (Math.Abs(cameraX) / (float)maxPosOffset);
                    }
                }
                else if (cameraX > screenRightMost)
                {
                    volOffset = 0;
                }
                else
                {
                    volOffset = 1 - (cameraX - screenRight) / (float)maxPosOffset;
                }

                // Clamps any negative result from the fade formulas to 0.
                soundInstance.Volume = (volOffset > 0) ? volOffset : 0;

                // Sounds at volume 0.1 or below are not played. Example: x 985 gives 1 - 185/200 =
                // 0.075, so the instance is disposed instead. Instances that are not played are
                // disposed at once.
                if (soundInstance.Volume > 0.1f && global::TitanTale.Screens.MainMenuScreens.Settings.settings.soundEffects == true && !isMuted)
                    soundInstance.Play();
                else
                    soundInstance.Dispose();
            }
            catch (InstancePlayLimitException)
            {

            }
        }
    }
}
