/*
 * Defines a monster unit that picks its behaviour each frame from its ActiveState. Walking,
 * attacking and dying each refresh the matching animation and then hand over to the shared Unit
 * update, while a stunned Cerberus runs only the stun update. Each Play method pairs an
 * AnimationInfo from GetAnimationInfo with the matching Cerberus texture and starts it through
 * PlayNewAnimation. RandomAnimation picks one of two attack sheets at random with the same frame
 * info.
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
    class Cerberus : Unit
        {
        #region Init

        /// <summary>
        /// The walk AnimationInfo goes to the base constructor as the starting animation.
        /// </summary>
        public Cerberus(
            UnitStats.Stats stats,
            Vector2 Position)
            : base(stats, Position, AnimationLibrary.CerberusWalk())
            {
            }

        #endregion

        #region Update

        internal override void Update(GameTime gameTime, List<Unit> units)
            {
            // States with no case here, such as Dead, leave the unit untouched for the frame.
            switch (active)
                {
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
                    {
                    // Stunned skips base.Update, so only UpdateStun runs while the unit is
                    // stunned.
                    UpdateStun(gameTime, units);
                    }break;
                }
            }

        internal override void Draw(SpriteBatch spriteBatch)
            {
            base.Draw(spriteBatch);
            }

        #endregion

        #region PlayAnimations

        internal override void PlayWalkAnimation()
            {
            animationInfo = GetAnimationInfo("Walk");

            animation = new Animation(TextureLibrary.Instance.CerberusWalk, animationInfo);

            PlayNewAnimation(animationInfo, true, false);
            }

        internal override void PlayAttackAnimation()
            {
            animationInfo = GetAnimationInfo("Attack");
            animation = new Animation(TextureLibrary.Instance.CerberusAttack,
                animationInfo, true, 2, 0);

            PlayNewAnimation(animationInfo, true, false);
            }

        internal override void PlayDeathAnimation()
            {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(TextureLibrary.Instance.CerberusDeath, animationInfo);
            // Death passes true as the third PlayNewAnimation flag, where walk and attack pass
            // false.
            PlayNewAnimation(animationInfo, true, true);
            }

        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
            {
            // A type that matches no case returns this default-constructed info unchanged.
            AnimationLibrary.AnimationInfo newAnimation = new AnimationLibrary.AnimationInfo();
            switch (type)
                {
                case ("Walk"):
                    newAnimation = AnimationLibrary.CerberusWalk();
                    break;
                case ("Attack"):
                    newAnimation = AnimationLibrary.CerberusAttack();
                    break;
                case ("Death"):
                    newAnimation = AnimationLibrary.CerberusDeath();
                    break;
                }
            return newAnimation;
            }

        public void RandomAnimation()
            {
            // Both branches below reuse the Attack info, so frame timing stays the same and only
            // the sheet and the trailing Animation arguments differ.
            animationInfo = GetAnimationInfo("Attack");
            // Next(0, 2) returns 0 or 1 with equal chance, one for each case below.
            int whichAnimation = TitanTale.random.Next(0, 2);
            switch (whichAnimation)
                {
                case (0): //normal
                    {
                    animation = new Animation(TextureLibrary.Instance.CerberusAttack,
                animationInfo, true, 1, 1);
                    }
                    break;
                case (1):
                    {
                    animation = new Animation(TextureLibrary.Instance.CerberusAttack2,
                animationInfo, true, 3, 0);
                    }
                    break;
                }
            PlayNewAnimation(animationInfo, true, false);
            }

        #endregion
        }
    }
