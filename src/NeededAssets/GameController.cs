/*
 * Runs one battle: it owns the player and enemy unit lists, god powers, on-screen messages and the
 * end-of-battle state. Initialize must run first; it clears the lists and adds a gate on each
 * side, or calls SpawnBoss in place of the enemy gate on the final level. Each Update advances the
 * input, background, powers and village. It then walks the enemy list and then the player list to
 * pay out each death once, remove dead units, decide win or loss, and re-sort any list whose size
 * changed. Draw relies on those Y-sorted lists to interleave both armies from top to bottom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using TitanTale.VillageInfo;
using TitanTale.NeededAssests.ButtonControls;
using TitanTale.UnitClasses;
using TitanTale.UnitClasses.Abilities;
using TitanTale.UnitClasses.Abilities.Powers;
using TitanTale.CameraData;
using TitanTale.Enums;
using TitanTale.Levels;
using TitanTale.GUI;
using TitanTale.NeededAssests;
using TitanTale.Screens.MainMenuScreens;
using TitanTale.ArcadeScore;

namespace TitanTale.NeededAssets
{
    class GameController 
    {

        //////// Members ///////////

        internal List<Unit> playerUnits = new List<Unit>();
        /// <summary>
        /// Player list size at the end of the previous Update; a difference from the current size
        /// makes Update re-sort the list and buff its last unit.
        /// </summary>
        private int playerUnitCount;
        internal List<Unit> AIUnits = new List<Unit>();
        /// <summary>
        /// Enemy list size from the previous Update; a change re-sorts the list but gives no buff.
        /// </summary>
        private int AIUnitCount;

                                        
        public int buttonDimensions = 100;
        public UnitButtonControl unitButtonControl;
         
        public VillageButtonControl villageButtonControl;
        internal Button menuButton;
        internal bool paused;
        internal Menu pauseMenu;

        /// <summary>
        /// Size of powers; slots are indexed by casting Abilities values, so those values must stay
        /// below 4.
        /// </summary>
        internal int godPowers = 4;
        /// <summary>
        /// One running power per slot, null when idle; pressing a power again replaces the running
        /// instance rather than stacking.
        /// </summary>
        internal BaseAbilities[] powers;
        

        internal UnitStats stats;
        internal UnitUpgrades upgrades;

        internal string errorMessage = "";
        /// <summary>
        /// Seconds a message stays before Update blanks it; the setters reset this to 1.6 unless
        /// given a length.
        /// </summary>
        internal float errorDisplayTime = 1.6f;
        internal Color errorDisplayColor = Color.Red;
        /// <summary>
        /// Multiplier on ScaleSize for the message text, also used when Draw centres it.
        /// </summary>
        internal float errorSize = 1.2f;
        internal bool isError;
        /// <summary>
        /// Seconds the current message has been shown; set to zero by every setter and after each
        /// expiry.
        /// </summary>
        internal float elapsedErrorDisplayTime = 0;

        internal Village village;
       

        
        protected  bool villageButtonEnabled;
        protected bool battlefieldButtonEnabled;
        /// <summary>
        /// Flipped by VillageButtonHit and BattleFieldButtonHit; Update keeps running the battle
        /// whichever way it is set.
        /// </summary>
        protected bool OnBattlefield = true;

        private bool bossLevel = false;
        private bool finalLevel = false;
        /// <summary>
        /// Reset on every kill that isn't a gate, then updated and drawn each frame.
        /// </summary>
        private IncreasedStatsNotification powerIncreaseNotification = new IncreasedStatsNotification(0);
        
        private bool over = false;
        private bool playerWon = false;
        private Victory victory = null;
        /// <summary>
        /// Static, so one tally is shared by all controllers; Initialize replaces it. Because it is
        /// a struct held in a field, increments such as victoryStats.kills++ change it in place.
        /// </summary>
        internal static VictoryStats victoryStats = new VictoryStats();
        public ulong[] favoriteUnit;

        #region Accessors
        public bool BossLevel 
        {           
            get{return bossLevel;}
            set{bossLevel = value;}
        }
        public bool FinalLevel
        {
            get { return finalLevel; }
            set { finalLevel = value; }
        }
        public bool Over
        {
            get { return over; }
            set { over = value; }
        }
        public bool PlayerWon
        {
            get { return playerWon; }
            set { playerWon = value; }
        }
        internal Victory Victory
        {
            get { return victory; }
            set { victory = value; }
        }


        internal bool AjaxSpawned
        {
            get { return ajaxSpawned; }
            set { ajaxSpawned = value; }
        }

        internal bool AchillesSpawned
        {
            get { return achillesSpawned; }
            set { achillesSpawned = value; }
        }
        #endregion 
        
       public int Difficulty
        {
            get { return difficulty; }
            set { difficulty = value; }
        }

        /// <summary>
        /// Chapter passed to GemPrompt.Unlock when a boss-path win opens the prompt; starts at -1.
        /// </summary>
        protected int gemUnlockChapter = -1;

        #region Camera
        protected DynamicGameBackground gameBackground;
        /// <summary>
        /// Index 0 is the arcade level and 1 to 16 the numbered levels; built by the first
        /// Initialize and reused afterwards.
        /// </summary>
        protected Level[] levels;

        #endregion
        
        

        ////////Methods////////
        internal virtual void Initialize()
        {
            // Can run again for a new battle: lists, powers, stats and flags are replaced below,
            // while levels and unitButtonControl persist.
            over = false;
            playerWon = false;
            paused = false;
            deadPlaceHolder = null;
            victoryStats = new VictoryStats();
            favoriteUnit = new ulong[23];

            OnBattlefield = true;
            
            powers = new BaseAbilities[godPowers];
            for (int i = 0; i < godPowers; ++i ) {
                powers[i] = null; 
            }
            // Clearing before the gates are added keeps a previous battle's units out of the new
            // one.
            if (playerUnits.Count > 0 || AIUnits.Count > 0)
            {
                ResetLists();       
            }
            stats = new UnitStats();
            upgrades = new UnitUpgrades();
            // Cleared before SpawnBoss runs, because the base SpawnBoss sets it true; reversing
            // the order would lose that flag on the final level.
            enableGemPrompt = false;
            gemPrompt = null;

            // The final level gets no enemy gate, so the enemy list starts empty unless an
            // override of SpawnBoss adds units.
            if (!FinalLevel)
            {
                AIUnits.Add(new Door(stats.Door(true)));
            }
            else 
            { 
                SpawnBoss(); 
            }

            // stats.Door(false) gives the player side's gate values and stats.Door(true) the
            // enemy's.
            playerUnits.Add(new Door(stats.Door(false)));

            ButtonSetUp();
           

            if (levels == null)
            {
                levels = new Level[17];

                levels[0] = new ArcadeLevel();
                levels[1] = new Level01();
                levels[2] = new Level02();
                levels[3] = new Level03();
                levels[4] = new Level04();
                levels[5] = new Level05();
                levels[6] = new Level06();
                levels[7] = new Level07();
                levels[8] = new Level08();
                levels[9] = new Level09();
                levels[10] = new Level10();
                levels[11] = new Level11();
                levels[12] = new Level12();
                levels[13] = new Level13();
                levels[14] = new Level14();
                levels[15] = new Level15();
                levels[16] = new Level16();
            }

            

            // Recorded after the gates are added so the first Update sees no size change and
            // neither sorts nor buffs.
            playerUnitCount = playerUnits.Count;
            AIUnitCount = AIUnits.Count;

            // Pause button in the top-right corner: x is screen width minus the scaled button
            // size, and y is one scaled size down. At ScaleSize (1,1) on an 800-wide screen it
            // sits at (700, 100).
            menuButton = new Button("PauseButton",                              
                                                new Vector2(TitanTale.ScreenSize.X - buttonDimensions * TitanTale.ScaleSize.X, buttonDimensions * TitanTale.ScaleSize.Y), 
                                                "Pause" , this, false, 0);

            // Created only once and kept across later Initialize calls.
            if (unitButtonControl == null) {
                unitButtonControl = new UnitButtonControl(this);
            }

            AjaxSpawned = false;
            AchillesSpawned = false;
        }

        public virtual void SetUpLevel(int levelIndex)
        {
            
        }
        internal virtual void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            // villageButtonControl, gameBackground and village are used without null checks, so
            // they must be assigned before the first Update; Initialize does not set them.
            menuButton.Update(gameTime, currentTouch, previousTouch);
            villageButtonControl.Update(gameTime, currentTouch, previousTouch, unitButtonControl);
            gameBackground.Update(gameTime,currentTouch, previousTouch);
            unitButtonControl.Update(gameTime, currentTouch, previousTouch);

            // Powers run before the unit loops, so this frame's heal and storm effects are applied
            // before units update.
            GodPowers(gameTime);
            village.Update(gameTime);
            
             #region Update Ai
            for (int i = 0; i < AIUnits.Count; ++i)
            {
                // DeathFlag with PopFlag still false means the death has not been paid out.
                // Setting PopFlag below makes the payout run once, even if the unit stays in the
                // list for more frames before IsDead.
                if (AIUnits[i].DeathFlag && !AIUnits[i].PopFlag)
                {
                    // A kill score is recorded for gates too, but kills, worship, loot and the
                    // notification reset happen only for other units.
                    AddScore(ScoreAction.Kill, AIUnits[i].Name);

                    if (!AIUnits[i].IsDoor())
                    {
                        //stats stuff
                        victoryStats.kills++;

                        // Loot comes from the "LootValue" stat for the unit's name. Worship is a
                        // flat 3, echoed by the blue "3" shown on the unit.
                        int loot = stats.Find(AIUnits[i].Name, "LootValue");
                        village.AddWorship(3);
                        village.AddLoot(loot);
                        powerIncreaseNotification.Reset();
                        AIUnits[i].ApplyHitGIU("3", Color.Blue, AIUnits[i], false);
                    }

                    AIUnits[i].PopFlag = true;
                }

                if (AIUnits[i].IsDead())
                {
                    // Exact type check: a subclass of Campaign falls to the else branch, where
                    // only a gate death ends the battle.
                    if (GetType() == typeof(Campaign))
                    {
                        if (AIUnits[i].IsDoor() || AIUnits[i].IsBoss())
                        {
                            // On a boss level, the first fallen gate spawns the boss and stays
                            // visible as deadPlaceHolder; once BossSpawned is true, the next gate
                            // or boss death wins. The base BossSpawned always returns true, so
                            // this spawn path needs an override.
                            if (BossLevel && !BossSpawned())
                            {
                                SpawnBoss();
                                deadPlaceHolder = ((Door)AIUnits[i]);
                            }
                            else
                            {
                                playerWon = true;

                                // With the gem prompt enabled, Over waits for PromptConfirm. The
                                // null check stops a second prompt and Unlock call if another gate
                                // or boss dies.
                                if (enableGemPrompt)
                                {
                                    if (gemPrompt == null)
                                    {
                                        gemPrompt = new GemPrompt(this);
                                        gemPrompt.Unlock(gemUnlockChapter);
                                    }
                                }
                                else
                                {
                                    Over = true;
                                }
                            }

                            
                        }
                    }
                    else if (AIUnits[i].IsDoor())
                    {
                        playerWon = true;
                        Over = true;
                    }
                    

                    // Removing the unit and stepping i back makes the next unit, now at i, get
                    // visited in this same pass.
                    AIUnits.RemoveAt(i);
                    --i;
                }
                else if ( AIUnits[i].IsDoor()) 
                {
                    // The living enemy gate is kept in doors[0] for Draw. Gates get the opposing
                    // list first and their own list second.
                    doors[0] = (Door)AIUnits[i];
                    ((Door)AIUnits[i]).Update(gameTime, playerUnits, AIUnits);
                }
                else
                {
                    AIUnits[i].Update(gameTime, playerUnits);
                }
                
            } 
#endregion

            #region Update PlayerUnits
            for (int i = 0; i < playerUnits.Count; ++i)
            {
                // Same once-only payout as for enemies: the lost unit's "Pop" stat is passed to
                // village.RemoveSoldier.
                if (playerUnits[i].DeathFlag && !playerUnits[i].PopFlag)
                {
                    if (!playerUnits[i].IsDoor())
                    {
                        //stats stuff
                        victoryStats.unitsLost++;
                        village.RemoveSoldier(stats.Find(playerUnits[i].Name, "Pop"));
                    }

                    playerUnits[i].PopFlag = true;
                }

                if (playerUnits[i].IsDead())
                {
                    // Losing the player gate ends the battle as a loss. Because this runs after
                    // the enemy loop, playerWon ends false when both gates fall in the same frame.
                    if (playerUnits[i].IsDoor())
                    {
                        Over = true;
                        playerWon = false;
                    }
                    if (playerUnits[i].IsAjax())
                    {
                        AjaxSpawned = false;
                    }
                    else if (playerUnits[i].IsAchilles())
                    {
                        AchillesSpawned = false;
                    }


                    // Damage is added only when a unit is removed, so units still alive at the end
                    // are not counted in damageDone.
                    victoryStats.damageDone += playerUnits[i].TotalDamage;
                    playerUnits.RemoveAt(i);
                    --i;
                }
                else 
                {
                    // Only living, non-gate units with no death state eat, and only when EatFood
                    // reports a meal is due; the int cast truncates any fraction of
                    // ComsumptionAmount.
                    if (!playerUnits[i].IsDoor() && !playerUnits[i].GetDeathState() && playerUnits[i].EatFood(gameTime))
                    {
                        village.DecreaseFood((int)playerUnits[i].ComsumptionAmount);
                    }
                    if (playerUnits[i].IsDoor())
                    {
                        // doors[1] holds the player gate for Draw.
                        doors[1] = (Door)playerUnits[i];
                        ((Door)playerUnits[i]).Update(gameTime, AIUnits, playerUnits);
                    }
                    else
                    {
                        playerUnits[i].Update(gameTime, AIUnits);
                    }
                }
            }
            // A count change here is taken to mean a unit was just spawned. After sorting, the
            // last list element receives active Rage (0) and Frenzy (3), so late spawns share the
            // buff. The last element is the one lowest on screen, which is not always the new
            // unit. An emptied list has no last element to buff.
            if (playerUnitCount != playerUnits.Count && playerUnits.Count > 0)
            {
                SortList(playerUnits);
                if (powers[(int)Abilities.Rage] != null) { powers[(int)Abilities.Rage].ApplyEffect(playerUnits.Last()); }
                if (powers[(int)Abilities.Frienzy] != null) { powers[(int)Abilities.Frienzy].ApplyEffect(playerUnits.Last()); }

            }
            #endregion

            // The enemy list is re-sorted on a size change but gets no power buff.
            if (AIUnitCount != AIUnits.Count)
            {
                SortList(AIUnits);
            }

            // The gem prompt, and the fallen gate left behind by a boss spawn, keep updating after
            // the events that created them.
            if (gemPrompt != null) { gemPrompt.Update(gameTime, currentTouch, previousTouch); }

            if (deadPlaceHolder != null) { deadPlaceHolder.Update(gameTime, playerUnits); } 

            // Saved for the next frame's size comparison, after all removals and sorts.
            playerUnitCount = playerUnits.Count;
            AIUnitCount = AIUnits.Count;

            // The timer runs whenever errorMessage is not null, even when it is empty, and blanks
            // the text every errorDisplayTime seconds; each setter restarts it at zero.
            if (errorMessage != null)
            {
                elapsedErrorDisplayTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (elapsedErrorDisplayTime > errorDisplayTime)
                {
                    errorMessage = "";
                    elapsedErrorDisplayTime = 0.0f;
                }
            }
            // A finished battle clears any message every frame.
            if (Over)
            {
                errorMessage = "";
            }
            powerIncreaseNotification.Update(gameTime);
        }

        public virtual void SetCamera()
        { }
        
        /// <summary>
        /// Index 0 is the enemy gate and index 1 the player gate, both set in Update; PromptConfirm
        /// clears index 0.
        /// </summary>
        protected Door[] doors = new Door[2];

        internal virtual void Draw(SpriteBatch spriteBatch)
        {

            // Off the battlefield, only the message, gem prompt, pause button and notification are
            // drawn.
            if (OnBattlefield)
            {
                gameBackground.Draw(spriteBatch);
                // Gates are drawn in parts: the body here, DrawOtherHalf after the units, and
                // health bars near the end, so units are drawn between a gate's two halves.
                for (int i = 0; i < 2; ++i)
                {
                    if (doors[i] != null)
                    {
                        doors[i].Draw(spriteBatch);
                    }
                }


                
                if (deadPlaceHolder != null) { deadPlaceHolder.Draw(spriteBatch); } 

                // Merge over the two Y-sorted lists: each pass draws whichever front unit is
                // higher on screen, so lower units come later across both armies. Each flag turns
                // true once its list is used up.
                bool playerUnitsEnd = false;
                bool AIUnitsEnd = false;
                int playerUnitsIndex = 0;
                int AIUnitsIndex = 0;

                if (AIUnits.Count <= 0)
                {
                    AIUnitsEnd = true;
                }
                if (playerUnits.Count <= 0)
                {
                    playerUnitsEnd = true;
                }


                //Probably a more efficient way to draw but this just works
                while (!AIUnitsEnd || !playerUnitsEnd)
                {
                    // Gates are skipped here because they are drawn separately; a gate at the end
                    // of a list ends that list.
                    if (!AIUnitsEnd && AIUnits[AIUnitsIndex].IsDoor())
                    {
                        AIUnitsEnd = (++AIUnitsIndex >= AIUnits.Count);
                    }
                    if (!playerUnitsEnd && playerUnits[playerUnitsIndex].IsDoor())
                    {
                        playerUnitsEnd = (++playerUnitsIndex >= playerUnits.Count);
                    }

                    if (AIUnitsEnd && !playerUnitsEnd) //Draw Pop Units
                    {
                        playerUnitsEnd = DrawUnit_CheckIndexOverflow(spriteBatch, ref playerUnits, ref playerUnitsIndex);
                    }
                    else if (!AIUnitsEnd && playerUnitsEnd)//Darw AI Units
                    {
                        AIUnitsEnd = DrawUnit_CheckIndexOverflow(spriteBatch, ref AIUnits, ref AIUnitsIndex);
                    }
                    else if (!AIUnitsEnd && !playerUnitsEnd) //Draw Alternate Units based on their y values (GIU's)
                    {
                        // The key is Position.Y + Origin.Y, not the half-height key SortList uses.
                        // Ties go to the player: an enemy at Y 200 with origin 30 and a player at
                        // Y 210 with origin 20 both give 230, so the player unit is drawn first.
                        if ((AIUnits[AIUnitsIndex].Position.Y +
                            AIUnits[AIUnitsIndex].Origin.Y) <
                            (playerUnits[playerUnitsIndex].Position.Y +
                            playerUnits[playerUnitsIndex].Origin.Y))
                        {
                            AIUnitsEnd = DrawUnit_CheckIndexOverflow(spriteBatch, ref AIUnits, ref AIUnitsIndex);
                        }
                        else
                        {
                            playerUnitsEnd = DrawUnit_CheckIndexOverflow(spriteBatch, ref playerUnits, ref playerUnitsIndex);
                        }
                    }
                }

                 #region drawDoors
                    for (int i = 0; i < doors.Length; ++i)
                    {
                        if(doors[i] != null) {
                            doors[i].DrawOtherHalf(spriteBatch);
                        }
                    }
                    #endregion

                // Storm visuals and the healing-rain and thunderstorm layers are drawn after the
                // units; a Level flag above zero turns each layer on.
                if (powers[(int)Abilities.Storm] != null) {powers[(int)Abilities.Storm].Draw(spriteBatch);}
                if (Level.drawgodlayer_HealingRain > 0.0f) { Level.godlayer_HealingRain.DrawRain(spriteBatch); }
                if (Level.drawgodlayer_ThunderStorm > 0.0f) { Level.godlayer_ThunderStorm.Draw(spriteBatch); }

                    gameBackground.DrawNavBar(spriteBatch, playerUnits, AIUnits);

                    
                    
                    // The bottom bar is anchored to the screen bottom: y is screen height minus
                    // the scaled texture height, e.g. 480 - 80 = 400 at scale 1.
                    spriteBatch.Draw(TextureLibrary.Instance.GUIBottemBar, new Vector2(0, TitanTale.ScreenSize.Y - TextureLibrary.Instance.GUIBottemBar.Height * TitanTale.ScaleSize.Y), null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

                    

                    village.Draw(spriteBatch, OnBattlefield);
                
                unitButtonControl.Draw(spriteBatch);
                   


                #region drawDoorHealth
                for (int i = 0; i < doors.Length; ++i)
                {
                    if (doors[i] != null)
                    {
                        doors[i].DrawDoorHealthBar(spriteBatch);
                    }
                }
                #endregion
            }
            

            // Centres the message: half the measured width times ScaleSize.X and errorSize is
            // subtracted from mid-screen. On an 800-wide screen, 200-wide text at size 1.2 starts
            // at 400 - 120 = 280; y is a third of screen height.
            DrawBorderText(errorMessage, new Vector2((TitanTale.ScreenSize.X / 2) - ((TextureLibrary.Instance.GameFont.MeasureString(errorMessage).X / 2) * (TitanTale.ScaleSize.X * errorSize)), TitanTale.ScreenSize.Y / 3), spriteBatch, errorDisplayColor, errorSize);

           if (gemPrompt != null) { gemPrompt.Draw(spriteBatch); }

            // The pause button is hidden while paused.
            if (!paused)
            {
                menuButton.Draw(spriteBatch);
            }

            powerIncreaseNotification.Draw(spriteBatch);
        }



        /// <summary>
        /// Draws the unit at index, advances index through ref, and returns true once index passes
        /// the last element, telling the merge loop that list is done.
        /// </summary>
        private bool DrawUnit_CheckIndexOverflow(SpriteBatch spriteBatch, ref List<Unit> unitList, ref int index)
        {
            bool end = false;
            unitList[index].Draw(spriteBatch);
            end = (++index >= unitList.Count);
            return end;   
        }


        public static Vector2 fontShadowOffset = new Vector2(0, 2*TitanTale.ScaleSize.Y);
        /// <summary>
        /// Four black copies shifted one pixel diagonally, then the main colour on top, form an
        /// outline. The offsets are not scaled, so the outline stays one pixel wide at any
        /// ScaleSize.
        /// </summary>
        public void DrawBorderText(string text, Vector2 position, SpriteBatch spriteBatch, Color mainColor, float size)
        {
            
            spriteBatch.DrawString(TextureLibrary.Instance.GameFont, text, new Vector2(position.X + 1, position.Y + 1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize * size, SpriteEffects.None, 0);
            
            spriteBatch.DrawString(TextureLibrary.Instance.GameFont, text, new Vector2(position.X + 1, position.Y - 1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize * size, SpriteEffects.None, 0);

            
            spriteBatch.DrawString(TextureLibrary.Instance.GameFont, text, new Vector2(position.X - 1, position.Y + 1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize * size, SpriteEffects.None, 0);

            
            spriteBatch.DrawString(TextureLibrary.Instance.GameFont, text, new Vector2(position.X - 1, position.Y - 1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize * size, SpriteEffects.None, 0);

            
            spriteBatch.DrawString(TextureLibrary.Instance.GameFont, text, position, mainColor, 0, Vector2.Zero, TitanTale.ScaleSize * size, SpriteEffects.None, 0);
        }


        /// <summary>
        /// Each frame, updates the level's god layers and advances each running power. A finished
        /// power is cleared along with its matching god layer, then HealingRain is applied to
        /// player units and Storm to enemies while active.
        /// </summary>
        public void GodPowers(GameTime gameTime)
        {
            
                Level.UpdateGodLayers(gameTime);

            for (int i = 0; i < godPowers; ++i)
            { 
            
                if (powers[i] != null)
                {
                    if (!powers[i].Finished)
                    {
                        powers[i].Update(gameTime);
                    }
                    else
                    {
                        powers[i] = null;
                        switch (i)
                        {
                            case (int)Abilities.Rage:
                                Level.RemoveGodLayer(CameraData.Layer.GodLayer.Rage);
                                break;
                            case (int)Abilities.HealingRain:
                                Level.RemoveGodLayer(CameraData.Layer.GodLayer.HealingRain);
                                break;
                            case (int)Abilities.Storm:
                                Level.RemoveGodLayer(CameraData.Layer.GodLayer.ThunderStorm);
                                break;
                            case (int)Abilities.Frienzy:
                                Level.RemoveGodLayer(CameraData.Layer.GodLayer.Frenzy);
                                // continue acts like break here, since nothing follows the switch
                                // in the loop body.
                                continue;

                            default:
                                break;
                        }
                    }
                }
            }
            // Applied every frame a power is active, after the finished check, so a power cleared
            // this frame no longer applies.
            if (powers[(int)Abilities.HealingRain] != null)
            {
                powers[(int)Abilities.HealingRain].ApplyEffect(playerUnits);              
            }
            if (powers[(int)Abilities.Storm] != null)
            {
                powers[(int)Abilities.Storm].ApplyEffect(AIUnits);
            }
            
        }

        private void ButtonSetUp()
        {
        }

        /// <summary>
        /// Switching view only flips OnBattlefield and notifies the button control; the battle
        /// keeps running in Update.
        /// </summary>
        public void VillageButtonHit()
        {


            OnBattlefield = false;
            villageButtonControl.EnterVillage();
        }

        public void BattleFieldButtonHit()
        {


            OnBattlefield = true;

            unitButtonControl.EnterBattle();
        }

        
        /// <summary>
        /// Each hit replaces the power in its slot with a new instance built from fresh PowerStats,
        /// starts its god layer and scores it. Rage and Frenzy get the current player list; units
        /// spawned later get the effect in Update.
        /// </summary>
        public void RageHit()
        {
            powers[(int)Abilities.Rage] = new Rage(new PowerStats().GetRage(), playerUnits);
            Level.InitGodLayer(CameraData.Layer.GodLayer.Rage);
            AddScore(ScoreAction.Power, powers[(int)Abilities.Rage].Name);
        }

        public void HealHit()
        {
            powers[(int)Abilities.HealingRain] = new HealingRain(new PowerStats().GetHeal());
            Level.InitGodLayer(CameraData.Layer.GodLayer.HealingRain);
            AddScore(ScoreAction.Power, powers[(int)Abilities.HealingRain].Name);
        }

        public void StormHit()
        {
            powers[(int)Abilities.Storm] = new ThunderStorm(new PowerStats().GetStorm());
            Level.InitGodLayer(CameraData.Layer.GodLayer.ThunderStorm);
            AddScore(ScoreAction.Power, powers[(int)Abilities.Storm].Name);
        }

        public void FrenzyHit()
        {
            powers[(int)Abilities.Frienzy] = new Frenzy(new PowerStats().GetFrenzy(), playerUnits);
            Level.InitGodLayer(CameraData.Layer.GodLayer.Frenzy);
            AddScore(ScoreAction.Power, powers[(int)Abilities.Frienzy].Name);
        }

        /// <summary>
        /// Sets paused through the virtual Pause; here that only hides the pause button in Draw.
        /// </summary>
        public virtual void PauseHit()
        {
            Pause(true);
        }

        public virtual void SetUpPauseMenu(GameController controller, CampaignController chapterSelect = null)
        {
            pauseMenu = new Menu( controller, chapterSelect);
        }

        public void ResetLists()
        {
            AIUnits.Clear();
            playerUnits.Clear();
        }

        
        /// <summary>
        /// Closes the gem prompt: ends the battle, stops drawing the enemy gate, and drops the
        /// prompt so Update and Draw stop using it.
        /// </summary>
        public void PromptConfirm()
        {
            Over = true;
            doors[0] = null;
            gemPrompt = null;
        }

        /// <summary>
        /// Bubble sort by sprite centre Y, from top to bottom of the screen. A gate, or Hades, who
        /// stands first in place of the enemy gate on the final level, on the left of a comparison
        /// is never moved forward by it, but it can still be pushed back by the unit before it.
        /// </summary>
        public void SortList(List<Unit> units)
        {
            // Count full passes of neighbour swaps, so the cost grows with the square of the list
            // size. The key is top Y plus half the image height: Y 100 with a 60-pixel image gives
            // 130.
            for(int j = 0; j < units.Count; ++j)
            {
                for (int i = 0; i < units.Count - 1; ++i )
                {
                    if (!units[i].IsDoor() && !units[i].IsHades() &&  units[i].Position.Y + (units[i].animation.ImageHeight/2f) > units[i + 1].Position.Y + (units[i + 1].animation.ImageHeight / 2f))
                    {
                        Unit temp = units[i];
                        units[i] = units[i + 1];
                        units[i + 1] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// The base version only enables the gem prompt. Initialize calls it on the final level,
        /// and Update calls it on a boss level's first gate death.
        /// </summary>
        public virtual void SpawnBoss()
        {
            enableGemPrompt = true;
        }

        public virtual bool BossSpawned()
        {
            return true;
        }

        public virtual void Pause(bool value)
        {
            paused = value;
        }

        
        
        public virtual void SFX()
        {
            Settings.EffectHit();
        }
        public virtual void BackgroundSound()
        {
            Settings.BackgroundHit();
        }

        

        /// <summary>
        /// Empty here; every score call in this class, including kills, powers, upgrades and
        /// spawns, ends in this hook.
        /// </summary>
        public virtual void AddScore(ScoreAction action, string name)
        { }

        public void AddScoreUpgrade(string name)
        {
            AddScore(ScoreAction.Upgrade, name);
        }

        public void AddScoreSpawn(string name)
        {
            AddScore(ScoreAction.Spawn, name);
        }

        public virtual void UnlockSwordGuy()
        {



        }
        public virtual void UnlockArrowGuy()
        {
        }
        public virtual void UnlockHorseGuy()
        {
        }
        public virtual void UnlockRocky()
        {
        }


        /// <summary>
        /// Each setter replaces the message and restarts its timer at zero; this one uses red, size
        /// 1.2 and 1.6 seconds.
        /// </summary>
        public void SetErrorMessage(string error)
        {
            errorMessage = error;
            errorDisplayColor = Color.Red;
            elapsedErrorDisplayTime = 0;
            errorSize = 1.2f;
            errorDisplayTime = 1.6f;
        }

        public void SetMessage(string error, Color color)
        {
            errorMessage = error;
            errorDisplayColor = color;
            elapsedErrorDisplayTime = 0;
            errorSize = 1.2f;
            errorDisplayTime = 1.6f;
        }

        public void SetMessage(string error, Color color, float size)
        {
            errorMessage = error;
            errorDisplayColor = color;
            elapsedErrorDisplayTime = 0;
            errorSize = size;
            errorDisplayTime = 1.6f;
        }

        /// <summary>
        /// The full form: the shorter overloads equal this with size 1.2 and/or 1.6 seconds filled
        /// in.
        /// </summary>
        public void SetMessage(string error, Color color, float size, float timeLength)
        {
            errorMessage = error;
            errorDisplayColor = color;
            elapsedErrorDisplayTime = 0;
            errorSize = size;
            errorDisplayTime = timeLength;
        }

        //Variables
        private int difficulty = 1;
        /// <summary>
        /// Enemy gate kept after a boss spawn so it is still updated and drawn once removed from
        /// AIUnits.
        /// </summary>
        internal Door deadPlaceHolder;
        private bool ajaxSpawned = false;
        private bool achillesSpawned = false;

        /// <summary>
        /// When true, a Campaign win on the boss path opens a GemPrompt instead of ending the
        /// battle at once.
        /// </summary>
        private bool enableGemPrompt = false;
        private GemPrompt gemPrompt = null;

        /// <summary>
        /// Per-battle totals; of these fields, the code here updates kills, unitsLost and
        /// damageDone.
        /// </summary>
        internal struct VictoryStats
        {
            public double goldCollected;
            public double goldSpent;
            public ulong kills;
            public ulong unitsLost;
            public double damageDone;
            public string favoriteUnit;
            public ulong unitsSpawned;

        }
    }
}
