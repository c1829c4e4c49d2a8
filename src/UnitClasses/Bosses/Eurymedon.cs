/*
 * Defines a boss unit that, while attacking, calls the inherited UpdateSplashAttack with a 175
 * range instead of base.Update. Its other states follow the pattern of the other bosses here.
 * Follow and dying choose an animation and call base.Update, and stunned runs only UpdateStun. In
 * the attack state, the animation alternates between attack and idle on a cycle of twice
 * AttackSpeed. The constructor sets CanSlow and loads SM from AbilitiesStats, values this file
 * sets but never reads itself.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using TitanTale.UnitClasses.Abilities;
using AnimationLibrary = TitanTale.NeededAssets.AnimationLibrary;

namespace TitanTale.UnitClasses.Bosses
{
    class Eurymedon : Unit
    {
        /// <summary>
        /// This range is passed to UpdateSplashAttack on each attack-state frame.
        /// </summary>
        float splashRange = 175;

        public Eurymedon(UnitStats.Stats stats, Vector2 Position)     :base(stats,Position,AnimationLibrary.EurymedonWalk())
        {
            // CanSlow and SM are read nowhere in this file.
            CanSlow = true;
            SM =new AbilitiesStats().Eurymedon();
            ImmuneToKnockBack = true;
            healthBar = new HealthBar(this,new Vector2(animation.ImageWidth / 3 * TitanTale.ScaleSize.X, -150 * TitanTale.ScaleSize.Y));
            Origin += new Vector2(0,25*TitanTale.ScaleSize.Y);

        }

        internal override void Update(GameTime gameTime, List<Unit> units)
        {
            switch (active)
            {
                case ActiveState.Follow:
                    CheckWalkAnimation();
                    base.Update(gameTime, units);
                    break;
                case ActiveState.Attack:
                    // The attack animation runs for AttackSpeed seconds, then idle plays until
                    // attackDelay passes twice AttackSpeed, then it resets. AttackSpeed 1 gives 1
                    // s of attack and 1 s of idle.
                    attackDelay += (float) gameTime.ElapsedGameTime.TotalSeconds;
                    if (attackDelay <AttackSpeed)
                        CheckAttackAnimation();
                    else
                    {
                        // The id check keeps PlayIdle from restarting the idle animation every
                        // frame.
                        if (animationInfo.id != 3)
                            PlayIdle();
                        if (attackDelay > AttackSpeed * 2)
                            attackDelay = 0;
                    }
                    // The attack branch calls UpdateSplashAttack and updates the health bar itself
                    // rather than calling base.Update, so nothing base.Update does runs while
                    // attacking.
                    UpdateSplashAttack(gameTime, units, splashRange);
                    healthBar.Update(gameTime);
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


        protected override void PlayAttackSound()
        {
            SoundManager.PlaySoundAtPosition(this.Position, SoundLibrary.GetMonsterAttackSound());
        }
        internal override void PlayWalkAnimation() //Animations!
        {
            animationInfo = GetAnimationInfo("Walk");
            animation = new Animation(TextureLibrary.Instance.EurymedonWalk, animationInfo);
            PlayNewAnimation(animationInfo,true,false);
        }
        internal override void PlayAttackAnimation()
        {
            animationInfo = GetAnimationInfo("Attack");
            animation = new Animation(TextureLibrary.Instance.EurymedonAttack, animationInfo, true,0,2);
            PlayNewAnimation(animationInfo,true,false);
        }
        internal override void PlayDeathAnimation()
        {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(TextureLibrary.Instance.EurymedonDeath,animationInfo);
            PlayNewAnimation(animationInfo,true,true);
        }
        internal void PlayIdle()
        {
            animationInfo = GetAnimationInfo("Idle");
            animation = new Animation(TextureLibrary.Instance.EurymedonIdle, animationInfo);
            PlayNewAnimation(animationInfo,true,false);
        }

        
        /// <summary>
        /// Unknown keys return a default AnimationInfo. Only Walk also sets playAll.
        /// </summary>
        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
        {
            var animat = new AnimationLibrary.AnimationInfo();
            switch (type)
            {
                case "Walk":
                    animat = AnimationLibrary.EurymedonWalk();
                    playAll = true;
                    break;
                case "Attack":
                    animat = AnimationLibrary.EurymedonAttack();
                    break;
                case "Death":
                    animat = AnimationLibrary.EurymedonDeath();
                    break;
                case "Idle":
                    animat = AnimationLibrary.EurymedonIdle();
                    break;
            }

            return animat;
        }

    }
}
