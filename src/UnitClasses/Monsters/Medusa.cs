/*
 * Defines a monster whose attack state switches between normal attacks and a stunning gaze, held
 * in a MedusaGaze built from the Medusa stun stats. gaze.UpdateTimer is ticked while walking. In
 * the attack state, gaze.Update reports when a gaze fires, and that clears gazeFinished so the
 * following frames play the hiss animation for its full length before normal attack animations
 * resume. Dying and stun follow the common pattern, and any state without a case is reset to
 * Follow.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using TitanTale.NeededAssets;
using TitanTale.UnitClasses.SoldierUnits;
using TitanTale.UnitClasses.Abilities;
using TitanTale.UnitClasses;

namespace TitanTale.UnitClasses.Monsters
    {
    class Medusa : Unit
        {
        #region Init

        public Medusa(
            UnitStats.Stats stats,
            Vector2 Position)
            : base(stats, Position, AnimationLibrary.MedusaWalk())
            {
            // The gaze is given a reference to this unit along with its stats.
            gaze = new MedusaGaze(this, new AbilitiesStats().MedusaStun());
            }

        #endregion

        /// <summary>
        /// gazeAnimation holds the latest result of gaze.Update, time is the hiss length in
        /// seconds, and progress is how much of it has played.
        /// </summary>
        bool gazeAnimation;
        float time;
        float progress;
        /// <summary>
        /// Starts true, so the first attack frames play the normal attack animation.
        /// </summary>
        bool gazeFinished = true;
        MedusaGaze gaze;

        #region Update

        internal override void Update(GameTime gameTime, List<Unit> units)
            {
            switch (active)
                {
                case (ActiveState.Follow):
                    {
                    CheckWalkAnimation();
                    gaze.UpdateTimer(gameTime);
                    base.Update(gameTime, units);
                    } break;

                case (ActiveState.Attack):
                    {
                    // While a gaze plays, progress counts up to time; once it passes, gazeFinished
                    // is set again and the next frame goes back to CheckAttackAnimation.
                    if (gazeFinished)
                        CheckAttackAnimation();
                    else
                        {
                        // The id check keeps the hiss from restarting every frame while an
                        // animation with id 3 is showing.
                        if(animationInfo.id != 3)
                        PlayStunAnimation();

                        progress += (float)gameTime.ElapsedGameTime.TotalSeconds;
                        if (progress > time)
                            {
                            progress = 0;
                            gazeFinished = true;
                            } 
                        }

                    // Called after the animation choice, so a gaze fired this frame starts its
                    // hiss on the next frame.
                    gazeAnimation = gaze.Update(gameTime, units);
                    if (gazeAnimation)
                        gazeFinished = false;

                    // base.Update still runs during the hiss.
                    base.Update(gameTime, units);
                    } break;

                case (ActiveState.Dying):
                    {
                    CheckDeathAnimation();
                    base.Update(gameTime, units);
                    } break;

                case (ActiveState.Stunned):
                    // No base.Update while stunned; only the stun update runs.
                    UpdateStun(gameTime, units);
                    break;

                case (ActiveState.Dead):
                    break;

                default:
                    active = ActiveState.Follow;
                    break;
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
            SoundManager.PlaySoundAtPosition(Position, SoundLibrary.GetMedusaAttackSound());
            }
        internal override void PlayWalkAnimation()
            {
            animationInfo = GetAnimationInfo("Walk");

            animation = new Animation(TextureLibrary.Instance.MedusaWalk, animationInfo);

            PlayNewAnimation(animationInfo, false);
            }

        internal override void PlayAttackAnimation()
            {
            animationInfo = GetAnimationInfo("Attack");
            animation = new Animation(
                TextureLibrary.Instance.MedusaAttack, animationInfo, true, 4);

            PlayNewAnimation(animationInfo, false);
            }

        internal override void PlayDeathAnimation()
            {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(
                TextureLibrary.Instance.MedusaDeath, animationInfo);

            PlayNewAnimation(animationInfo, true);
            }

        private void PlayStunAnimation()
            {
            animationInfo = GetAnimationInfo("Stun");
            animation = new Animation(TextureLibrary.Instance.MedusaHiss, animationInfo);

            PlayNewAnimation(animationInfo, false);
            // The hiss lasts one exposure per frame of the sheet plus one more. Example: exposure
            // 0.1 with 4 images per row and 2 rows gives 0.1 × 8 + 0.1 = 0.9 s.
            time = (animationInfo.exposureTime * (animationInfo.imagesPerRow * animationInfo.numberOfRows)) + animationInfo.exposureTime;
            }

        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
            {
            // An unknown type returns this default info.
            AnimationLibrary.AnimationInfo newAnimation = new AnimationLibrary.AnimationInfo();
            switch (type)
                {
                case ("Walk"):
                    newAnimation = AnimationLibrary.MedusaWalk();
                    break;
                case ("Attack"):
                    newAnimation = AnimationLibrary.MedusaAttack();
                    break;
                case ("Death"):
                    newAnimation = AnimationLibrary.MedusaDeath();
                    break;
                case ("Stun"):
                    newAnimation = AnimationLibrary.MedusaStun();
                    break;
                }
            return newAnimation;
            }

        #endregion
        }
    }
