/*
 * Defines a monster whose attacks go through the base splash update with a radius of 100 rather
 * than the plain unit update. Its attack state runs its own cycle. A timer grows each frame, the
 * attack animation plays while the timer is below AttackSpeed, and an idle animation fills the
 * rest. The timer resets after twice the effective attack interval. Walking, dying and stun work
 * as in the other units, and GetAnimationInfo supplies the frame data for every Play method,
 * including idle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using TitanTale.NeededAssets;
using TitanTale.UnitClasses.SoldierUnits;
using TitanTale.UnitClasses;

namespace TitanTale.UnitClasses.Monsters
    {
    class Cyclops : Unit
        {
        #region Init

        public Cyclops(
            UnitStats.Stats stats,
            Vector2 Position)
            : base(stats, Position, AnimationLibrary.CyclopsWalk())
            {
            // Radius passed to UpdateSplashAttack while attacking.
            splashRange = 100;
            // Moves the drawing origin 14 unscaled pixels down, scaled to screen size.
            Origin += new Vector2(0, 14 * TitanTale.ScaleSize.Y);
            }

        #endregion

        #region Update

        internal override void Update(GameTime gameTime, List<Unit> units)
            {
            switch (active)
                {
                case (ActiveState.Follow):
                    {
                    CheckWalkAnimation();
                    base.Update(gameTime, units);
                    } break;

                case (ActiveState.Attack):
                    {
                    // The timer advances before the checks below, so it also grows on a frame that
                    // leaves the attack state.
                    attackDelay += (float)gameTime.ElapsedGameTime.TotalSeconds;

                    // With no target, or a target horizontally farther than AttackRange, the unit
                    // goes back to Follow and skips the splash update for this frame.
                    if (target == null)
                        {
                        active = ActiveState.Follow;
                        return;
                        }
                    if (Distance(TargetPoint.X, target.TargetPoint.X) > AttackRange)
                        {
                        active = ActiveState.Follow;
                        return;
                        }

                    if (attackDelay < AttackSpeed)
                        CheckAttackAnimation();

                    else
                        {
                        // PlayIdle runs only when the current info id is not 3, so an animation
                        // with id 3 that is already showing is not restarted every frame.
                        if (animationInfo.id != 3)
                            PlayIdle();

                        // Example: AttackSpeed 2 and AttackSpeedIncrease 0.5 give a reset at 3 s,
                        // so the attack plays for 2 s and idle for about 1 s. If the increase is
                        // more than half of AttackSpeed, the threshold is already passed and the
                        // reset happens on the first frame past AttackSpeed.
                        if (attackDelay > (AttackSpeed - AttackSpeedIncrease) * 2f)
                            attackDelay = 0;
                        }

                    // Used in place of base.Update in this state, with splashRange as the radius.
                    base.UpdateSplashAttack(gameTime, units, splashRange);
                    } break;

                case (ActiveState.Dying):
                    {
                    CheckDeathAnimation();
                    base.Update(gameTime, units);
                    } break;

                case (ActiveState.Stunned):
                    {
                    UpdateStun(gameTime, units);
                    } break;
                }
            }

        internal override void Draw(SpriteBatch spriteBatch)
            {
            base.Draw(spriteBatch);
            }

        #endregion

        #region Animation Players

        protected override void PlayAttackSound()
            {
            SoundManager.PlaySoundAtPosition(Position, SoundLibrary.GetMonsterAttackSound());
            }

        internal override void PlayWalkAnimation()
            {
            animationInfo = GetAnimationInfo("Walk");

            animation = new Animation(TextureLibrary.Instance.CyclopsWalk, animationInfo);

            PlayNewAnimation(animationInfo, true, false);
            }

        internal override void PlayAttackAnimation()
            {
            animationInfo = GetAnimationInfo("Attack");
            animation = new Animation(
            TextureLibrary.Instance.CyclopsAttack,
                animationInfo, true, 2, 0);

            PlayNewAnimation(animationInfo, true, false);
            }

        internal override void PlayDeathAnimation()
            {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(
                TextureLibrary.Instance.CyclopsDeath, animationInfo);

            PlayNewAnimation(animationInfo, true, true);
            }

        internal void PlayIdle()
            {
            animationInfo = GetAnimationInfo("Idle");
            animation = new Animation(
                TextureLibrary.Instance.CyclopsIdle, animationInfo);

            // Idle passes only two arguments to PlayNewAnimation, unlike the other Play methods
            // here.
            PlayNewAnimation(animationInfo, false);
            }

        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
            {
            AnimationLibrary.AnimationInfo newAnimation = new AnimationLibrary.AnimationInfo();
            switch (type)
                {
                case ("Walk"):
                    {
                    newAnimation = AnimationLibrary.CyclopsWalk();
                    // Selecting the walk info also sets the base playAll flag to true; the other
                    // types leave it as it is.
                    playAll = true;
                    } 
                    break;

                case ("Attack"):
                    newAnimation = AnimationLibrary.CyclopsAttack();
                    break;

                case ("Death"):
                    newAnimation = AnimationLibrary.CyclopsDeath();
                    break;

                case ("Idle"):
                    newAnimation = AnimationLibrary.CyclopsIdle();
                    break;
                }
            // A type with no case, for example a misspelled one, returns the default-constructed
            // info.
            return newAnimation;
            }

        #endregion
        }
    }
