/*
 * Defines the archer soldier, one class for three tiers and both sides: tier and side come from
 * its Name, and names containing "Enemy" select the enemy-side textures. Update dispatches on
 * ActiveState like the other units. Attacks fire a HomingArrow from above the archer toward the
 * target and add it to the base projectiles list. Draw keeps the sprite batch so arrows made later
 * can draw with it, and SetExposureTime ties the attack animation speed to the effective attack
 * interval. Both constructors mark the unit as firing projectiles and able to slow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using TitanTale.Ammunition;
using TitanTale.UnitClasses;
using TitanTale.UnitClasses.Abilities;

namespace TitanTale.UnitClasses.SoldierUnits
    {
    class ArrowGuy : Unit
        {
        #region Init
        /// <summary>
        /// Null until Draw has run once; FireProjectile hands it to each arrow, so an arrow fired
        /// before the first Draw gets null.
        /// </summary>
        SpriteBatch spriteBatch;

        public ArrowGuy(UnitStats.Stats stats, Vector2 Position)
            : base(stats, Position, AnimationLibrary.ArrowGuy1Walk())
            {
            firesProjectiles = true;  
            CanSlow = true;
            // The slow stats are looked up by this unit's Name.
            SM = new AbilitiesStats().GetSlow(Name);
            }
        /// <summary>
        /// Same setup as above, with the upgrade also passed to the base.
        /// </summary>
        public ArrowGuy(UnitStats.Stats stats, Vector2 Position, UnitUpgrades.Upgrade upgrade)
            : base(stats, Position, upgrade, AnimationLibrary.ArrowGuy1Walk())
            {
            firesProjectiles = true;
            CanSlow = true;
            SM = new AbilitiesStats().GetSlow(Name);
            }
        #endregion

        #region Update

        internal override void Update(GameTime gameTime, List<Unit> units)
            {
            switch (active)
                {
                // Follow, Attack and Dying each refresh their animation before running
                // base.Update.
                case (ActiveState.Follow):
                    {
                    CheckWalkAnimation();
                    base.Update(gameTime, units);
                    } break;

                case (ActiveState.Attack):
                    {
                    CheckAttackAnimation();
                    base.Update(gameTime, units);
                    } break;

                case (ActiveState.Dying):
                    {
                    CheckDeathAnimation();
                    base.Update(gameTime, units);
                    } break;

                case (ActiveState.Stunned):
                    // Stunned units run only UpdateStun, Dead units do nothing, and any other
                    // state is reset to Follow.
                    UpdateStun(gameTime, units); break;

                case (ActiveState.Dead):
                    break;

                default:
                    active = ActiveState.Follow;
                    break;
                }
            }

        internal override void Draw(SpriteBatch spriteBatch)
            {
            // Stored before the base draw so FireProjectile can pass it to new arrows.
            this.spriteBatch = spriteBatch;
            base.Draw(spriteBatch);
            }

        #endregion

        #region Activities

        protected override void FireProjectile(Unit target, float damage)
            {
            // Fixed arrow travel time for every archer tier.
            float travelTime = 0.75f;
            Texture2D arrowTexture;
            // A positive Movement selects the blue arrow; zero or negative selects the red one.
            if (Movement > 0)
                arrowTexture = TextureLibrary.Instance.ArrowBlue;
            else
                arrowTexture = TextureLibrary.Instance.ArrowRed;
            // The arrow starts 18 unscaled pixels above TruePosition, scaled to screen size, and
            // is given 0.75 s to reach the target.
            HomingArrow arrow =
                new HomingArrow(spriteBatch, arrowTexture,
                    new Vector2(TruePosition.X, TruePosition.Y - (18 * TitanTale.ScaleSize.Y)),
                    travelTime);
            arrow.Fire(target);

            // Stored in the base projectiles list only after Fire has given it its target.
            projectiles.Add(arrow);
            }

        #endregion

        #region Animation Players

        protected override void PlayAttackSound()
            {
            SoundManager.PlaySoundAtPosition(Position, SoundLibrary.GetBowFireSound());
            }
        internal override void PlayWalkAnimation()
            {
            animationInfo = GetAnimationInfo("Walk");

            animation = new Animation(GetAnimationTexture("Walk"), animationInfo);

            PlayNewAnimation(animationInfo, false);
            }

        internal override void PlayAttackAnimation()
            {
            animationInfo = GetAnimationInfo("Attack");
            animation = new Animation(GetAnimationTexture("Attack"),
                animationInfo, true, 5);

            PlayNewAnimation(animationInfo, true, false);
            }

        internal override void PlayDeathAnimation()
            {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(GetAnimationTexture("Death"),
                animationInfo);

            PlayNewAnimation(animationInfo, true);
            }


        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
            {
            //first, determine what unit this is
            AnimationLibrary.AnimationInfo newAnimation = new AnimationLibrary.AnimationInfo();
            // SplitName is applied to Name with "Enemy", and the result is matched against
            // ArrowGuy1, ArrowGuy2 and ArrowGuy3. A name that matches none of them, or a type
            // other than Walk, Attack or Death, returns the default info.
            string UnitName = new GUI.TextBehaviour().SplitName(Name, "Enemy");

            switch (UnitName)
                {
                case ("ArrowGuy1"):
                    switch (type)
                        {
                        case ("Walk"):
                            newAnimation = AnimationLibrary.ArrowGuy1Walk();
                            break;
                        case ("Attack"):
                            newAnimation = AnimationLibrary.ArrowGuy1Attack();
                            break;
                        case ("Death"):
                            newAnimation = AnimationLibrary.ArrowGuy1Death();
                            break;
                        }
                    break;
                case ("ArrowGuy2"):
                    switch (type)
                        {
                        case ("Walk"):
                            newAnimation = AnimationLibrary.ArrowGuy2Walk();
                            break;
                        case ("Attack"):
                            newAnimation = AnimationLibrary.ArrowGuy2Attack();
                            break;
                        case ("Death"):
                            newAnimation = AnimationLibrary.ArrowGuy2Death();
                            break;
                        }
                    break;
                case ("ArrowGuy3"):
                    switch (type)
                        {
                        case ("Walk"):
                            newAnimation = AnimationLibrary.ArrowGuy3Walk();
                            break;
                        case ("Attack"):
                            newAnimation = AnimationLibrary.ArrowGuy3Attack();
                            break;
                        case ("Death"):
                            newAnimation = AnimationLibrary.ArrowGuy3Death();
                            break;
                        }
                    break;
                }
            return newAnimation;
            }

        public override Texture2D GetAnimationTexture(string type)
            {
            // Falls back to the base texture when no case below matches.
            Texture2D animationTexture = texture; //default
            bool flippedTexture = false;
                        //determine what unit this is: Name
            if (Name.Contains("Enemy")) { flippedTexture = true; }

            // Walk and Death use one texture per side for all tiers; only Attack has a sheet for
            // each tier.
            switch (type)
                {
                case ("Walk"):
                    if (flippedTexture)
                        animationTexture = TextureLibrary.Instance.EnemyArrowGuyWalk;
                    else
                        animationTexture = TextureLibrary.Instance.ArrowGuyWalk; //no flip
                    break;

                case ("Attack"):
                    if (flippedTexture)
                        {
                        // Attack matches the exact Name: for example, "EnemyArrowGuy2" picks
                        // EnemyArrowGuy2Attack, and any other name keeps the default texture.
                        switch (Name)
                            {
                            case ("EnemyArrowGuy1"):
                                animationTexture = TextureLibrary.Instance.EnemyArrowGuy1Attack;
                                break;
                            case ("EnemyArrowGuy2"):
                                animationTexture = TextureLibrary.Instance.EnemyArrowGuy2Attack;
                                break;
                            case ("EnemyArrowGuy3"):
                                animationTexture = TextureLibrary.Instance.EnemyArrowGuy3Attack;
                                break;
                            }
                        }
                    else
                        {
                        switch (Name)
                            {
                            case ("ArrowGuy1"):
                                animationTexture = TextureLibrary.Instance.ArrowGuy1Attack;
                                break;
                            case ("ArrowGuy2"):
                                animationTexture = TextureLibrary.Instance.ArrowGuy2Attack;
                                break;
                            case ("ArrowGuy3"):
                                animationTexture = TextureLibrary.Instance.ArrowGuy3Attack;
                                break;
                            }
                        } break;

                case ("Death"):
                    if (flippedTexture)
                        animationTexture = TextureLibrary.Instance.EnemyArrowGuyDeath;
                    else
                        animationTexture = TextureLibrary.Instance.ArrowGuyDeath;
                    break;
                }
            return animationTexture;

            }

        public override void SetExposureTime()
            {
            // Example: AttackSpeed 1.5, AttackSpeedIncrease 0.3 and 6 images per row give 1.2 / 12
            // = 0.1 s per frame, so one row plays in 0.6 s, half of the effective interval. Only
            // imagesPerRow is used here, not the number of rows.
            animationInfo.exposureTime =
            (this.AttackSpeed - this.AttackSpeedIncrease) / (animationInfo.imagesPerRow * 2);
            }

        #endregion
        }
    }
