/*
 * Defines a melee hero that can dodge and carries a Berzerk ability created with this unit as its
 * owner. Update dispatches on the active state. The rage timer ticks while following or stunned,
 * and the ability's full Update runs only while attacking, after the base attack step. Draw paints
 * the rage effect before the unit whenever Berzerk reports Enraged. Animation methods map a type
 * name to library timing and a texture sheet, then restart playback through PlayNewAnimation.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using TitanTale.UnitClasses.Abilities;
namespace TitanTale.UnitClasses.Heroes
{
    /// <summary>
    /// Fast moving, low armor and health.He deals less damage with stronger hits (based on missing hp) The closer to death the harder he will hit.
    /// </summary>
    class Achilles : Unit
    {
        #region Fields 

        private Abilities.Berzerk berzerk;

        #endregion

        public Achilles(UnitStats.Stats stats, Vector2 Position, UnitUpgrades.Upgrade upgrade)
            : base(stats, Position, upgrade, AnimationLibrary.AchillesWalk())
        {
            // The ability keeps a reference to this unit; the 0.3f argument is passed through as
            // it stands.
            berzerk = new UnitClasses.Abilities.Berzerk(this, 0.3f);
            // Dodging uses the avoid chance read from a fresh AbilitiesStats instance rather than
            // from the stats struct.
            CanDodge = true;
            AvoidChance = new AbilitiesStats().AchillesAvoid;
        }
        #region Update
        internal override void Update(GameTime gameTime, List<Unit> units)
        {
            switch (active)
            {
                case (ActiveState.Follow):
                    CheckWalkAnimation();
                    berzerk.UpdateRageTimer(gameTime);
                    base.Update(gameTime, units);
                    break;

                // Block-animation handling wraps the base attack step. The Berzerk Update comes
                // after base.Update, so it sees this frame's attack results.
                case (ActiveState.Attack):
                    BlockAnimationReset();
                    CheckBlockAttackAnimation();
                    base.Update(gameTime, units);
                    berzerk.Update(gameTime, units);
                    CheckBlockAnimation();
                    break;

                case (ActiveState.Dying):
                    CheckDeathAnimation();
                    base.Update(gameTime, units);
                    break;

                // base.Update is skipped while stunned, so UpdateStun alone drives the unit, but
                // the rage timer keeps running.
                case (ActiveState.Stunned):

                    berzerk.UpdateRageTimer(gameTime);
                    UpdateStun(gameTime, units);
                    break;

                // A dead unit gets no updates at all.
                case (ActiveState.Dead):
                    break;
            }
        }
        #endregion

        internal override void Draw(SpriteBatch spriteBatch)
        {
            // The effect is issued before base.Draw, so the unit's sprite follows it in the batch.
            if (berzerk.Enraged)
                berzerk.Draw(spriteBatch);
            base.Draw(spriteBatch);
        }

        public override bool IsAchilles()
        {
            return true;
        }

        #region Sound
        /// <summary>
        /// Each attack triggers two sounds at the unit's position.
        /// </summary>
        protected override void PlayAttackSound()
        {
            SoundManager.PlaySoundAtPosition(Position, SoundLibrary.GetHeroAttackSound());
            SoundManager.PlaySoundAtPosition(Position, SoundLibrary.GetHeroAttackSecondSound());
        }
        #endregion

        #region Animation Methods
        /// <summary>
        /// Plays the walk animation
        /// </summary>
        internal override void PlayWalkAnimation()
        {
            animationInfo = GetAnimationInfo("Walk");
            animation = new Animation(TextureLibrary.Instance.AchillesWalk, animationInfo);
            PlayNewAnimation(animationInfo, true, false);
        }
        /// <summary>
        /// Plays the attack animation
        /// </summary>
        internal override void PlayAttackAnimation()
        {
            animationInfo = GetAnimationInfo("Attack");
            animation = new Animation(TextureLibrary.Instance.AchillesAttack, animationInfo, true, 0, 1);
            PlayNewAnimation(animationInfo, true, false);
        }
        /// <summary>
        /// Plays the death animation
        /// </summary>
        internal override void PlayDeathAnimation()
        {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(TextureLibrary.Instance.AchillesDeath, animationInfo);
            // Unlike walk and attack, the death animation passes true as its second flag.
            PlayNewAnimation(animationInfo, true, true);
        }

        /// <summary>
        /// Plays the block animation.
        /// </summary>
        internal override void PlayBlockAnimation()
        {
            animationInfo = GetAnimationInfo("Block");
            animation = new Animation(TextureLibrary.Instance.AchillesDodge, animationInfo);
            // The block state plays the dodge sheet, matching the dodge timing that
            // GetAnimationInfo returns for Block.
            PlayNewAnimation(animationInfo, false);
        }

        /// <summary>
        /// Gets the animation information related to the type of animation.
        /// </summary>
        /// <param name="type">The animation type information is needed for</param>
        /// <returns></returns>
        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
        {
            // An unknown type name falls through and returns this default-constructed info.
            AnimationLibrary.AnimationInfo result = new AnimationLibrary.AnimationInfo();

            switch (type)
            {
                case "Walk":
                    result = AnimationLibrary.AchillesWalk();
                    // Only the Walk case sets playAll, and nothing here ever clears it.
                    playAll = true;
                    break;

                case "Attack":
                    result = AnimationLibrary.AchillesAttack();
                    break;

                case "Death":
                    result = AnimationLibrary.AchillesDeath();
                    break;
                case "Block":
                    result = AnimationLibrary.AchillesDodge();
                    break;

            }

            return result;
        }

        #endregion
    }
}
