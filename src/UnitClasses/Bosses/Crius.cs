/*
 * Defines a boss unit that adds no ability code of its own, only a timed attack/idle cycle,
 * knockback immunity and its own textures over the base unit. Update switches on the inherited
 * active state. Follow, attack and dying choose an animation and then call base.Update, while
 * stunned runs only UpdateStun. Each Play*Animation method fetches frame data through
 * GetAnimationInfo, builds an Animation from the matching texture and starts it with
 * PlayNewAnimation.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using AnimationLibrary = TitanTale.NeededAssets.AnimationLibrary;

namespace TitanTale.UnitClasses.Bosses
{
    class Crius : Unit
    {
        public Crius(UnitStats.Stats stats, Vector2 Position)     :base(stats,Position,AnimationLibrary.CriusWalk())
        {
            ImmuneToKnockBack = true;
            // The bar offset is a third of the frame width across and 150 up, with each axis
            // multiplied by TitanTale.ScaleSize.
            healthBar = new HealthBar(this,new Vector2(animation.ImageWidth / 3 * TitanTale.ScaleSize.X, -150 * TitanTale.ScaleSize.Y));
            // Origin is pushed 20 scaled units down, against 10 to 25 for the other walking
            // bosses.
            Origin +=new Vector2(0,20*TitanTale.ScaleSize.Y);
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
                    // The attack animation runs until attackDelay reaches AttackSpeed, then idle
                    // plays until the delay passes 2×AttackSpeed, then it resets. AttackSpeed 2
                    // gives 2 s of attack followed by 2 s of idle.
                    attackDelay += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (attackDelay < AttackSpeed)
                        CheckAttackAnimation();
                    else
                    {
                        // Without the id check, PlayIdle would start a fresh animation on every
                        // frame of the idle half.
                        if (animationInfo.id != 3)
                            PlayIdle();
                        if (attackDelay > AttackSpeed * 2)
                            attackDelay = 0;
                    }                    
                    base.Update(gameTime,units);
                    break;
                case ActiveState.Dying:
                    CheckDeathAnimation();
                    base.Update(gameTime, units);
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


        protected override void PlayAttackSound()
        {
            SoundManager.PlaySoundAtPosition(this.Position, SoundLibrary.GetMonsterAttackSound());
        }
        internal override void PlayWalkAnimation() //Animations!
        {
            animationInfo = GetAnimationInfo("Walk");
            animation = new Animation(TextureLibrary.Instance.CriusWalk, animationInfo);
            PlayNewAnimation(animationInfo, true, false);
        }
        internal override void PlayAttackAnimation()
        {
            animationInfo = GetAnimationInfo("Attack");
            animation = new Animation(TextureLibrary.Instance.CriusAttack, animationInfo, true,2);
            PlayNewAnimation(animationInfo, true, false);
        }
        internal override void PlayDeathAnimation()
        {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(TextureLibrary.Instance.CriusDeath, animationInfo);
            PlayNewAnimation(animationInfo, true, true);
        }
        internal void PlayIdle()
        {
            animationInfo = GetAnimationInfo("Idle");
            animation = new Animation(TextureLibrary.Instance.CriusIdle, animationInfo);
            PlayNewAnimation(animationInfo, true, false);
        }
        /// <summary>
        /// Unknown keys fall through to a default AnimationInfo. Only Walk also sets playAll.
        /// </summary>
        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
        {
            var animat = new AnimationLibrary.AnimationInfo();
            switch (type)
            {
                case "Walk":
                   animat = AnimationLibrary.CriusWalk();
                    playAll = true;
                    break;
                case "Attack":
                    animat = AnimationLibrary.CriusAttack();
                    break;
                case "Death":
                    animat = AnimationLibrary.CriusDeath();
                    break;
                case "Idle":
                    animat = AnimationLibrary.CriusIdle();
                    break;
            }

            return animat;
        }

    }
}
