/*
 * Runs one campaign level as a state machine that moves between story scenes, the battle, a fading
 * victory or defeat screen and the summary screen. Initialize resets per-level fields and builds
 * the level, village, spawner, victory screen and pause menu. It starts in Story when a chapter is
 * given and in Game otherwise. Update and Draw are driven each frame. State changes are queued
 * through the state property and committed at the start of the next Update, and Draw shows a black
 * frame in between. During battle the spawner runs until the boss appears, SpawnBoss adds one
 * chapter-specific boss, and the end of the fight feeds stats into the Victory screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System.Collections.Generic;
using System.Linq;
using TitanTale.ArcadeScore.CampaignScore;
using TitanTale.CameraData;
using TitanTale.GUI;
using TitanTale.NeededAssests;
using TitanTale.NeededAssests.ButtonControls;
using TitanTale.NeededAssets;
using TitanTale.Story.Chapters;
using TitanTale.UnitClasses;
using TitanTale.UnitClasses.Bosses;
using TitanTale.UnitClasses.Spawn;
using TitanTale.Transition;

namespace TitanTale.Screens.MainMenuScreens
{
    /// <summary>
    /// Campaign variant of GameController; Initialize fills the per-level data and must run before
    /// Update or Draw.
    /// </summary>
    class Campaign : GameController
    {
        protected CampaignSpawn campSpawn;        //Spawns enemies while in battle

        /// <summary>
        /// _toState holds the requested state and _state the one in effect; they only differ
        /// between a change made during Update or Draw and the next Update.
        /// </summary>
        public State _toState, _state;
        /// <summary>
        /// Camera bounds of 3120 by 540 base units, scaled to the screen; at a ScaleSize of (0.5,
        /// 0.5) this becomes 1560 by 270.
        /// </summary>
        public Rectangle cameraLimits = new Rectangle(0, 0, (int)(3120*TitanTale.ScaleSize.X), (int)(540*TitanTale.ScaleSize.Y));

        CampaignController controller;            //Used to switch campaign controller state

        Chapter chapter;
        internal HealthBar bossHealthBar;

        /// <summary>
        /// Guards SpawnBoss so the boss and the push-back on player units happen once per level;
        /// Initialize resets it.
        /// </summary>
        bool bossSpawned = false;
        bool foundHades = false;
        /// <summary>
        /// Chapter number from Initialize; chapters 1 to 6 have bosses and level offsets, and
        /// SpawnBoss reuses it for the boss choice and gemUnlockChapter.
        /// </summary>
        int chapterIndex;

        /// <summary>
        /// Alpha of the victory or defeat overlay; rises by fadeSpeed each Update in EndGame, so 1
        /// / 0.005 = 200 updates to full opacity.
        /// </summary>
        float endScreenOpacity = 0;
        float fadeSpeed = .005f;

        StarScore starScore;

        /// <summary>
        /// Reading returns the committed state and writing only queues it, so code that sets state
        /// and reads it again in the same Update still sees the old value.
        /// </summary>
        public State state
        {
            get { return _state; }
            set { _toState = value; }
        }

        /// <param name="level">Indext to in levels array</param>
        public override void SetUpLevel(int level)
        { 
            //0 based off of index to levels List
            levels[level].Initialize();
            // The level is initialized first so the background and the level data gathered for the
            // village come from the prepared level.
            gameBackground = new DynamicGameBackground(levels[level]);

            village = new global::TitanTale.VillageInfo.Village();
            village.SetVillageUp(levels[level].GatherLevelData());
        }

        /// <summary>
        /// Resets per-level state and builds everything for the given chapter and level; a non-null
        /// story starts in Story state and is the only place controller is stored, and difficulty
        /// feeds both StarScore and stats.
        /// </summary>
        internal void Initialize(int chapterIndex, int LevelIndex, CampaignController campaignController, Chapter story, bool bossLevel, int difficulty)
        {
            starScore = new StarScore(difficulty);
            unitButtonControl = null;            
            deadPlaceHolder = null;  
            bossSpawned = false; 
            bossHealthBar = null;
            BossLevel = false;
            if (bossLevel) { BossLevel = true; }

            // Chapter 6 and above count as the final level, which changes the music, the buff on
            // the first AI unit, spawning and the epilogue.
            if (chapterIndex >= 6) { FinalLevel = true; }
            else { FinalLevel = false; }
            
            this.chapterIndex = chapterIndex;
            base.Initialize();

            campSpawn = new CampaignSpawn(stats, chapterIndex, LevelIndex);

            //Checking for story chapters
            if(story != null)
            {
                state = State.Story;
                chapter = story;
                controller = campaignController;
            }    
            else
            {
                state = State.Game;
                chapter = null;
            }


            // Only chapter 6 passes true to Victory.
            if (chapterIndex == 6)
                Victory = new Victory(campaignController, chapterIndex, LevelIndex, true);
            else
                Victory = new Victory(campaignController, chapterIndex, LevelIndex,false);

            // For example chapter 3, level 2 gives 6 + 2 = 8.
            SetUpLevel(GetLevelIndex(chapterIndex,LevelIndex));              //Use getLevelIndex to convert chapterIndex and levelIndex

            villageButtonControl = new VillageButtonControl(this,false);   //Assigns the village control pane

            // unitButtonControl was nulled at the top, so the calls in between must have recreated
            // it before DisableButtons uses it.
            DisableButtons(new CampaignButtonController().GetButtons(GetLevelIndex(chapterIndex,LevelIndex)));

          

            //Sets up Campaign pause menu
            SetUpPauseMenu(this, campaignController);      

            stats.SetDifficulty(difficulty);


            doors[0] = null;
            doors[1] = null;
          
        }

        internal override void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)   //states to switch between story,battle and victory screens
        {
            // Commit the state queued since the last Update, which also ends the black frame in
            // Draw.
            _state = _toState;

            switch (state)
            {
                case State.Story:                    
                    {

                        if (chapter != null)
                        {
                            chapter.Update(gameTime, currentTouch, previousTouch);

                            if (chapter.ReadyToPlay())
                            {
                                // After the epilogue of a won final level, the story leads to the
                                // summary instead of back to battle.
                                if (FinalLevel && Over && PlayerWon)
                                    state = State.Summery;
                                else
                                {
                                    state = State.Game;

                                    TransitionFadeOutIn.InitializeLoading(3.5f);
                                }
                            }
                            else if (chapter.Back())
                                controller.BackButton();

                        }
                        else state = State.Game;
                    }
                    break;

                case State.Game:
                    {
                        if (!paused)
                        {
                            base.Update(gameTime, currentTouch, previousTouch);     //Gets all the data from other controllers and applies it together

                            // While foundHades is false, every frame scans the AI units; if
                            // several report IsBoss, the last one's bar is kept.
                            if(!foundHades)
                                foreach(Unit u in AIUnits)
                                {
                                    if(u.IsBoss())
                                    {
                                        bossHealthBar = u.HealthBar;
                                    }
                                }

                            //This block only runs when the battle is active
                            if (CheckSpawn())
                            {
                                campSpawn.Update(gameTime, AIUnits);
                            }

                            // On the final level the first AI unit receives HadesBuff with the
                            // whole AI list each frame while it is alive.
                            if(AIUnits.Count > 0 &&FinalLevel && !AIUnits[0].GetDeathState())
                                AIUnits[0].HadesBuff(AIUnits);

                            // Runs once per fight, since state leaves Game below; damage from
                            // every player unit, the favourite unit and village gold go into
                            // victoryStats before Victory gets them with the star count.
                            if (Over)
                            {
                                foreach (Unit u in playerUnits)
                                {
                                    victoryStats.damageDone += u.TotalDamage;
                                    
                                }
                                victoryStats.favoriteUnit = MainMenuScreen.stats.GetFavorite(favoriteUnit);
                                victoryStats.goldCollected += village.GetTotalGold();

                                Victory.Initialize(PlayerWon, victoryStats, favoriteUnit, starScore.GetStarCount(PlayerWon));

                                // A won final level plays the Epilogue story first; any other
                                // result goes to the fading end screen.
                                if (FinalLevel && PlayerWon)
                                {
                                    state = State.Story;
                                    chapter = new Epilogue();
                                }
                                else
                                    state = State.EndGame;
                            }
                        }
                        else
                            pauseMenu.Update(gameTime, currentTouch, previousTouch);
                    }
                    break;

                case State.Summery:         //Victory
                    {
                        // Called on every Update while the summary is shown.
                        upgrades.ResetUpgrades();

                        Victory.Update(gameTime, currentTouch, previousTouch);
                    }
                    break;

                case State.EndGame:
                    {
                        
                        // After 200 updates opacity reaches 1, the summary takes over and opacity
                        // resets for the next use.
                        endScreenOpacity += fadeSpeed;

                        if(endScreenOpacity >=1)
                        {
                            state = State.Summery;
                            endScreenOpacity = 0;
                        }
                    }
                    break;
            }
        }

        internal override void Draw(SpriteBatch spriteBatch)
        {
            // A state change is queued but not yet committed, so a black full-screen frame is
            // drawn instead.
            if (_state != _toState)
            {
                spriteBatch.Draw(TextureLibrary.Instance.Black, new Rectangle(0, 0, (int)TitanTale.ScreenSize.X, (int)TitanTale.ScreenSize.Y), Color.White);
            }
            else
            {
                switch (state)
                {
                    case State.Story:          //Draws the story screen
                        {
                            // With no chapter, Draw also queues the switch to Game.
                            if (chapter != null)
                                chapter.Draw(spriteBatch);
                            else state = State.Game;
                        }
                        break;

                    case State.Game:           //Draws the battle screen and all UI
                        {
                            base.Draw(spriteBatch);

                            if (bossHealthBar != null)
                                bossHealthBar.Draw(spriteBatch);

                            // The song is chosen each frame; the final level uses the Hades track.
                            if (FinalLevel)
                                SoundManager.UpdateSong(SoundLibrary.HadesBackground);
                            else
                                SoundManager.UpdateSong(SoundLibrary.BattleFieldBackGroundMusic);

                            // Pause menu is drawn last so it sits over the battle and the boss
                            // bar.
                            if (paused)
                                pauseMenu.Draw(spriteBatch);
                        }
                        break;

                    case State.Summery:
                        {
                            Victory.Draw(spriteBatch);
                        }
                        break;

                    case State.EndGame:
                        {
                            // The battlefield stays underneath while the victory or defeat image
                            // fades in with endScreenOpacity as alpha.
                            base.Draw(spriteBatch);

                            if(PlayerWon)
                                spriteBatch.Draw(TextureLibrary.Instance.VictoryScreen, Vector2.Zero, null, Color.White * endScreenOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1);
                            else
                                spriteBatch.Draw(TextureLibrary.Instance.DefeatScreen,Vector2.Zero,null,Color.White * endScreenOpacity,0f,Vector2.Zero,TitanTale.ScaleSize,SpriteEffects.None,1);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Passes the set of active unit buttons for this level to unitButtonControl.
        /// </summary>
        public void DisableButtons(CampaignButtonController.ActiveButtons control)
        {
            unitButtonControl.CampaignButtonSetUp(control);
        }

        /// <summary>
        /// base.SpawnBoss and gemUnlockChapter run on every call; the push-back and slow on player
        /// units, the boss and its title message happen only on the first. Chapters outside 1 to 6
        /// add no boss but are still marked as spawned.
        /// </summary>
        public override void SpawnBoss()
        {

            base.SpawnBoss();

            gemUnlockChapter = chapterIndex;

            if (!bossSpawned)
            {

                foreach(Unit u in playerUnits)
                {
                    u.ApplyKnockBack(15, 2);
                    u.ApplySlow(3,.25f);
                }


                switch(chapterIndex)
                {
                    
                    case 1:            //Spawns Hundred Handed One
                        {
                            // Bosses are placed left of the enemy door, with offsets scaled like
                            // the screen.
                            AIUnits.Add(new HundredHandedOne(stats.HundredHandedOne(), new Vector2(Door.enemyDoorPosition.X - 30*TitanTale.ScaleSize.X, 310*TitanTale.ScaleSize.Y)));
                            SetMessage("THE HUNDRED HANDED BEAST", Color.White, 1.5f, 5f);
                        }
                        break;

                    case 2:           //Spawns Alcyoneus
                        {
                            AIUnits.Add(new Alcyoneus(stats.Alcyoneus(), new Vector2(Door.enemyDoorPosition.X - 30*TitanTale.ScaleSize.X, 300*TitanTale.ScaleSize.Y)));
                            SetMessage("Immortal Giant: Alcyoneus", Color.White, 1.5f, 5f);
                        }
                        break;
                    
                    case 3:          //Spawns Eurymedon
                        {
                            AIUnits.Add(new Eurymedon(stats.Eurymedon(), new Vector2(Door.enemyDoorPosition.X - 50*TitanTale.ScaleSize.X, 300*TitanTale.ScaleSize.Y)));
                            SetMessage("King of Giants: Eurymedon", Color.White, 1.5f, 5f);
                        }
                        break;

                    case 4:         //Spawns Crius
                        {
                            AIUnits.Add(new Crius(stats.Crius(), new Vector2(Door.enemyDoorPosition.X - 30*TitanTale.ScaleSize.X, 300*TitanTale.ScaleSize.Y)));
                            SetMessage("Titan of Death: Crius", Color.White, 1.5f, 5f);
                        }
                        break;

                    case 5:        //Spawns Kronos
                        {
                            AIUnits.Add(new Kronos(stats.Kronos(), new Vector2(Door.enemyDoorPosition.X - 120*TitanTale.ScaleSize.X, 260*TitanTale.ScaleSize.Y)));
                            SetMessage("King of Titans: Kronos", Color.White, 1.5f, 5f);
                        }
                        break;

                    case 6:       //Spawns Hades
                        {
                            AIUnits.Add(new Hades(stats.Hades(), new Vector2(Door.enemyDoorPosition.X -150*TitanTale.ScaleSize.X ,370 * TitanTale.ScaleSize.Y)));
                            SetMessage("God of the Underworld: Hades", Color.White, 1.5f, 5f);
                        }
                        break;
                }
                bossSpawned = true;
            }
        }

        public override bool BossSpawned()
        {
            return bossSpawned;
        }

        /// <summary>
        /// Each chapter holds three levels, so the offset is (chapterIndex - 1) * 3 for chapters 1
        /// to 6 and 0 otherwise; chapter 6, level 1 gives 16.
        /// </summary>
        public static int GetLevelIndex(int chapterIndex, int levelIndex)
        {
            int lvlIndex = 0;

            switch (chapterIndex)
            {
                case 1: { lvlIndex = 0; } break;
                case 2: { lvlIndex = 3; } break;           //Converts chapterIndex and levelIndex to levels index
                case 3: { lvlIndex = 6; } break;
                case 4: { lvlIndex = 9; } break;
                case 5: { lvlIndex = 12; } break;
                case 6: { lvlIndex = 15; } break;
            }
            return lvlIndex + levelIndex;
        }

        public override void SetUpPauseMenu(GameController controller, CampaignController chapterSelect)
        {
            pauseMenu = new Menu(controller, chapterSelect);
        }

        public override void SetCamera()
        {
            Camera.SetCamera(cameraLimits, Vector2.Zero);
        }

        /// <summary>
        /// True while the boss is not yet spawned, or on the final level while the first AI unit is
        /// alive; otherwise false.
        /// </summary>
        public bool CheckSpawn()
        {
            bool spawn = false;

            if (doors[0] == null)
            {
                spawn = false;
            }
            if (!bossSpawned) { spawn = true; }

            if (AIUnits.Count > 0 && FinalLevel && !AIUnits[0].GetDeathState())
                spawn = true;


            return spawn;
        }

        /// <summary>
        /// True when the level started with a story chapter or the epilogue has been set.
        /// </summary>
        public bool HasStory()
        {
            return chapter != null;
        }
    }
}
