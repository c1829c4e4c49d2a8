/*
 * Defines a blocking hero that damages every unit within splashRange of its attack. While
 * attacking it keeps its own attackDelay timer, and each time that timer reaches AttackSpeed it
 * picks one of two attack animations at random. The attack state calls UpdateSplashAttack in place
 * of base.Update. The other states follow the same pattern as the base unit: walk and death
 * animation checks, stun handling, and nothing once dead.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
namespace TitanTale.UnitClasses.Heroes
{ 
    /// <summary>
    /// High total hp, Low damage.  deals splash damage,armor and health.
    /// </summary>
    class Ajax : Unit
    {
        public Ajax(UnitStats.Stats stats, Vector2 Position, UnitUpgrades.Upgrade upgrade)
            : base(stats, Position, upgrade, AnimationLibrary.AjaxWalk())
        {
            // Blocking uses the avoid chance read from a fresh AbilitiesStats instance.
            CanBlock = true;
            AvoidChance = new UnitClasses.Abilities.AbilitiesStats().AjaxAvoid;
            // Fixed splash radius of 150, passed straight to UpdateSplashAttack each attack frame.
            splashRange = 150;
        }
        #region Update
        internal override void Update(GameTime gameTime, List<Unit> units)
        {
            switch (active)
            {
                case (ActiveState.Follow):
                    CheckWalkAnimation();                    
                    base.Update(gameTime, units);
                    break;

                case (ActiveState.Attack):
                    CheckAttackAnimation();      
                    // Seconds since the last animation pick. Example: with AttackSpeed = 1.2 and
                    // 1/60 s frames, a new animation starts about every 72 frames. The overshoot
                    // past 1.2 is dropped when the timer resets to 0.
                    attackDelay += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (attackDelay >= AttackSpeed)                                            
                    {
                        attackDelay = 0;
                        RandomAnimation();
                    }
                    // Splash damage replaces base.Update in this state, so the base single-target
                    // step does not run here.
                    base.UpdateSplashAttack(gameTime, units, splashRange);
                    break;

                case (ActiveState.Dying):
                    CheckDeathAnimation();
                    base.Update(gameTime, units);
                    break;

                // While stunned only UpdateStun runs; attackDelay is left as it was.
                case (ActiveState.Stunned):                    
                    UpdateStun(gameTime, units);
                    break;

                case (ActiveState.Dead):
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Adds nothing to the base drawing.
        /// </summary>
        internal override void Draw(SpriteBatch spriteBatch)
        {                   
            base.Draw(spriteBatch);
        }

        public override bool IsAjax()
        {
            return true;
        }

        #region Sound
        protected override void PlayAttackSound()
        {
            SoundManager.PlaySoundAtPosition(Position, SoundLibrary.GetHeroAttackSound());
        }
        #endregion


        #region Animation Methods

        /// <summary>
        /// Plays the walk animation
        /// </summary>
        internal override void PlayWalkAnimation()
        {
            animationInfo = GetAnimationInfo("Walk");
            animation = new Animation(TextureLibrary.Instance.AjaxWalk, animationInfo);
            PlayNewAnimation(animationInfo, true, false);
        }
        /// <summary>
        /// Plays the attack animation
        /// </summary>
        internal override void PlayAttackAnimation()
        {
            // Each fresh attack animation is chosen at random, the same way as on the attack
            // timer.
            RandomAnimation();
        }
        /// <summary>
        /// Plays the death animation
        /// </summary>
        internal override void PlayDeathAnimation()
        {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(TextureLibrary.Instance.AjaxDeath, animationInfo);
            PlayNewAnimation(animationInfo, true, true);
        }

        /// <summary>
        /// Plays the block animation.
        /// </summary>
        internal override void PlayBlockAnimation()
        {
            animationInfo = GetAnimationInfo("Block");
            animation = new Animation(TextureLibrary.Instance.AjaxWalk, animationInfo);
            // The block state plays the walk sheet with the info GetAnimationInfo returns for
            // Block.
            PlayNewAnimation(animationInfo, false);
        }

        /// <summary>
        /// Gets the animation information related to the type of animation.
        /// </summary>
        /// <param name="type">The animation type information is needed for</param>
        /// <returns></returns>
        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
        {
            // An unknown type name returns this default-constructed info.
            AnimationLibrary.AnimationInfo result = new AnimationLibrary.AnimationInfo();

            switch (type)
            {
                case "Walk":
                    result = AnimationLibrary.AjaxWalk();
                    playAll = true;
                    break;

                case "Attack":
                    result = AnimationLibrary.AjaxAttack();
                    break;

                case "Death":
                    result = AnimationLibrary.AjaxDeath();
                    break;
                // Block reuses the attack timing info.
                case "Block":
                    result = AnimationLibrary.AjaxAttack();
                    break;

            }

            return result;
        }
        /// <summary>
        /// Both options share the Attack timing info but use different sheets and different
        /// trailing constructor arguments. PlayNewAnimation always restarts playback.
        /// </summary>
        public void RandomAnimation()
        {
            animationInfo = GetAnimationInfo("Attack");
            // The upper bound is exclusive, so i is 0 or 1 with equal odds, and the switch covers
            // both values.
            int i = TitanTale.random.Next(0,2);
            switch (i)
            {
                case 0:
                    animation = new Animation(TextureLibrary.Instance.AjaxAttack1, animationInfo, true, 1, 1);
                    break;
                case 1:
                    animation = new Animation(TextureLibrary.Instance.AjaxAttack2, animationInfo, true, 3, 0);
                    break;
            }
            PlayNewAnimation(animationInfo, true, false);
        }
        #endregion
    }
}
