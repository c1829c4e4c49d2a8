/*
 * Defines a boss unit with knockback immunity, a timed attack/idle cycle and its own textures,
 * layered over the base unit's update. Update switches on the inherited active state. Follow,
 * attack and dying choose an animation and then call base.Update, while stunned runs only
 * UpdateStun. The Play*Animation methods read frame data from GetAnimationInfo, wrap the matching
 * texture in a new Animation and start it with PlayNewAnimation. The constructor also sets CanSlow
 * and SM, which this file never reads.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using TitanTale.UnitClasses.Abilities;
using AnimationLibrary = TitanTale.NeededAssets.AnimationLibrary;

namespace TitanTale.UnitClasses.Bosses
{
    class HundredHandedOne : Unit
    {
        public HundredHandedOne(UnitStats.Stats stats, Vector2 Position)     :base(stats,Position,AnimationLibrary.HundredHandedOneWalk())
        {
            // CanSlow and the SM values from AbilitiesStats are not used anywhere in this file.
            CanSlow = true;
            SM = new AbilitiesStats().HHO();
            ImmuneToKnockBack = true;
            healthBar = new HealthBar(this,new Vector2(animation.ImageWidth / 3 * TitanTale.ScaleSize.X, -150 * TitanTale.ScaleSize.Y));
            Origin +=new Vector2(0,10*TitanTale.ScaleSize.Y);
        }

        internal override void Update(GameTime gameTime, List<Unit> units)
        {
            switch (active)
            {
                case ActiveState.Follow:
                    CheckWalkAnimation();
                    base.Update(gameTime,units);
                   
                    break;
                case ActiveState.Attack:
                    // The attack animation plays while attackDelay is under AttackSpeed, then idle
                    // plays until the delay passes 2×AttackSpeed, then it resets. With AttackSpeed
                    // 1.2, attack runs from 0 to 1.2 s and idle from 1.2 to 2.4 s.
                    attackDelay += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (attackDelay < AttackSpeed)
                        CheckAttackAnimation();
                    else
                    {
                        // The id check keeps PlayIdle from building a new animation on every idle
                        // frame.
                        if (animationInfo.id != 3)
                            PlayIdle();
                        if (attackDelay > AttackSpeed * 2)
                            attackDelay = 0;
                    }                    
                    // Unlike Eurymedon and Kronos, the attack state goes through base.Update
                    // rather than UpdateSplashAttack.
                    base.Update(gameTime, units);
                    break;
                case ActiveState.Dying:
                    CheckDeathAnimation();
                    base.Update(gameTime,units);
                    break;
                case ActiveState.Stunned:
                    // Stunned skips base.Update, and only UpdateStun runs.
                    UpdateStun(gameTime, units);
                    break;
                default:
                    break;
            }
        }

        internal override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
        public override bool IsBoss()
        {
            return true;
        }

        internal override void PlayWalkAnimation() //Animations!
        {
            animationInfo = GetAnimationInfo("Walk");
            animation = new Animation(TextureLibrary.Instance.HundredHandedBeastWalk, animationInfo);
            PlayNewAnimation(animationInfo,true,false);
        }
        internal override void PlayAttackAnimation()
        {
            animationInfo = GetAnimationInfo("Attack");
            animation = new Animation(TextureLibrary.Instance.HundredHandedBeastAttack, animationInfo,true,3);
            PlayNewAnimation(animationInfo,true,false);
        }
        internal override void PlayDeathAnimation()
        {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(TextureLibrary.Instance.HundredHandedBeastDeath,animationInfo);
            PlayNewAnimation(animationInfo,true,true);
        }
        internal void PlayIdle()
        {
            animationInfo = GetAnimationInfo("Idle");
            animation = new Animation(TextureLibrary.Instance.HundredHandedBeastIdle, animationInfo);
            PlayNewAnimation(animationInfo,true,false);
        }
        /// <summary>
        /// An unknown key yields a default AnimationInfo. The Walk case also sets playAll.
        /// </summary>
        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
        {
            var animat = new AnimationLibrary.AnimationInfo();
            switch (type)
            {
                case "Walk":
                    animat = AnimationLibrary.HundredHandedOneWalk();
                    playAll = true;
                    break;
                case "Attack":
                    animat = AnimationLibrary.HundredHandedOneAttack();
                    break;
                case "Death":
                    animat = AnimationLibrary.HundredHandedOneDeath();
                    break;
                case "Idle":
                    animat = AnimationLibrary.HundredHandedOneIdle();
                    break;
            }

            return animat;
        }

    }
}
