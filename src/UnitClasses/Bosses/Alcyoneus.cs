/*
 * Defines a boss unit that runs its own per-frame state machine and, while attacking, now and then
 * rolls to slow its target and the units near it. Update switches on the inherited active state.
 * Follow and dying pick an animation and defer to base.Update, and stunned runs only UpdateStun.
 * Attack alternates the attack animation with an idle pose, does the slow roll, then also calls
 * base.Update. Each Play*Animation method takes frame data from GetAnimationInfo, wraps the
 * matching texture in a new Animation and starts it with PlayNewAnimation.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using TitanTale.UnitClasses.Abilities;
using AnimationLibrary = TitanTale.NeededAssets.AnimationLibrary;

namespace TitanTale.UnitClasses.Bosses
{
    class Alcyoneus : Unit
    {
        /// <summary>
        /// Seconds spent in the attack state since the last slow roll. It keeps counting while
        /// target is null, so a roll can fire on the first frame a target appears.
        /// </summary>
        float slowProgress = 0;
        float splashRange = 100;

        public Alcyoneus(UnitStats.Stats stats, Vector2 Position)     :base(stats,Position,AnimationLibrary.AlcyoneusWalk())
        {
            SM = new AbilitiesStats().Alcyoneus();
            ImmuneToKnockBack = true;
            healthBar = new HealthBar(this,new Vector2(animation.ImageWidth / 3*TitanTale.ScaleSize.X , -150*TitanTale.ScaleSize.Y));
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
                    // Attack cycle: the attack animation runs for the first AttackSpeed seconds,
                    // then idle plays until attackDelay passes twice that, then the delay goes
                    // back to zero. With AttackSpeed 1.5 that is attack from 0 to 1.5 s and idle
                    // from 1.5 to 3 s.
                    attackDelay += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (attackDelay < AttackSpeed)
                        CheckAttackAnimation();
                    else
                    {
                        // The id check stops PlayIdle from building and restarting a new animation
                        // on every frame of the idle half.
                        if (animationInfo.id != 3)
                            PlayIdle();
                        if (attackDelay > AttackSpeed * 2)
                            attackDelay = 0;
                    }
                    slowProgress+=(float)gameTime.ElapsedGameTime.TotalSeconds;
                    // At most one roll per AttackSpeed seconds. Next(0,100) gives 0 to 99, and the
                    // <= test passes on SM.chance+1 of those values, so a chance of 20 slows 21%
                    // of the time.
                    if (target!=null&& slowProgress>AttackSpeed)
                    {
                        slowProgress = 0;
                        var chance = TitanTale.random.Next(0, 100);
                        if (chance <= SM.chance)
                        {
                            target.ApplySlow(SM.duration,SM.slow);

                            // Every other living unit whose X lies within splashRange of the
                            // target's X gets the same slow. The target is skipped so it is not
                            // slowed twice.
                            foreach (var v in units){
                                if (v!=target&&!v.GetDeathState()&&Distance(target.Position.X,v.Position.X)<splashRange)
                                    v.ApplySlow(SM.duration, SM.slow);
                            }
                        }
                    }                    
                    base.Update(gameTime,units);
                    break;
                case ActiveState.Dying:
                    CheckDeathAnimation();
                    base.Update(gameTime, units);
                    break;
                case ActiveState.Stunned:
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
            animation = new Animation(TextureLibrary.Instance.AlcyoneusWalk, animationInfo);
            PlayNewAnimation(animationInfo, true, false);
        }
        internal override void PlayAttackAnimation()
        {
            animationInfo = GetAnimationInfo("Attack");
            animation = new Animation(TextureLibrary.Instance.AlcyoneusAttack, animationInfo, true,0,1);
            PlayNewAnimation(animationInfo, true, false);
        }
        internal override void PlayDeathAnimation()
        {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(TextureLibrary.Instance.AlcyoneusDeath, animationInfo);
            PlayNewAnimation(animationInfo, true, true);
        }
        internal void PlayIdle()
        {
            animationInfo = GetAnimationInfo("Idle");
            animation = new Animation(TextureLibrary.Instance.AlcyoneusIdle, animationInfo);
            PlayNewAnimation(animationInfo, true, false);
        }
        /// <summary>
        /// An unknown key returns a default-constructed AnimationInfo. The Walk case also sets the
        /// inherited playAll to true, and nothing here resets it.
        /// </summary>
        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
        {
            var animat = new AnimationLibrary.AnimationInfo();
            switch (type)
            {
                case "Walk":
                    animat = AnimationLibrary.AlcyoneusWalk();
                    playAll = true;
                    break;
                case "Attack":
                    animat = AnimationLibrary.AlcyoneusAttack();
                    break;
                case "Death":
                    animat = AnimationLibrary.AlcyoneusDeath();
                    break;
                case "Idle":
                    animat = AnimationLibrary.AlycyoneusIdle();
                    break;
            }

            return animat;
        }

    }
}
