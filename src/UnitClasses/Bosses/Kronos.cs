/*
 * Defines a boss unit that, while attacking, calls the inherited UpdateSplashAttack and rolls at
 * set intervals to stun its target and the units near it. Update switches on the inherited active
 * state. Follow and dying choose an animation and call base.Update, and stunned runs only
 * UpdateStun. The attack state runs an attack/idle cycle and the stun roll, then calls
 * UpdateSplashAttack and the health bar update in place of base.Update. The stun chance, the stun
 * length and the roll timer are fixed fields here, not ability stats.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using AnimationLibrary = TitanTale.NeededAssets.AnimationLibrary;

namespace TitanTale.UnitClasses.Bosses
{
    class Kronos : Unit
    {

        /// <summary>
        /// This threshold is compared with &lt;= against a 0 to 99 roll, so 10 means 11 chances in
        /// 100.
        /// </summary>
        int chance = 10;
        float duration = 1;
        /// <summary>
        /// Seconds spent in the attack state since the last stun roll. It keeps counting while
        /// there is no target.
        /// </summary>
        float stunProgress = 0;

        public Kronos(UnitStats.Stats stats, Vector2 Position)     :base(stats,Position,AnimationLibrary.KronosWalk())
        {
            ImmuneToKnockBack = true;
            // This assigns the inherited splashRange, which sets both the stun spread and the
            // UpdateSplashAttack range.
            splashRange = 175;
            // The bar sits 100 scaled units up, lower than the 150 used by the other walking
            // bosses.
            healthBar = new HealthBar(this,new Vector2(animation.ImageWidth / 3 * TitanTale.ScaleSize.X, -100 * TitanTale.ScaleSize.Y));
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
                    // The attack animation runs for AttackSpeed seconds, then idle plays until
                    // attackDelay passes twice that, then it resets. AttackSpeed 1.5 gives 1.5 s
                    // of attack and 1.5 s of idle.
                    attackDelay += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (attackDelay < AttackSpeed)
                        CheckAttackAnimation();
                    else
                    {
                        // The id check stops PlayIdle from restarting the idle animation every
                        // frame.
                        if (animationInfo.id != 3)
                            PlayIdle();
                        if (attackDelay > AttackSpeed * 2)
                            attackDelay = 0;
                    }
                    stunProgress += (float) gameTime.ElapsedGameTime.TotalSeconds;
                    // At most one roll per AttackSpeed seconds, and only with a target. A hit
                    // stuns the target for duration (1 s).
                    if (target!=null&&stunProgress>AttackSpeed)
                    {
                        stunProgress = 0;
                        int thechance = TitanTale.random.Next(0, 100);
                        if (thechance <= chance)
                        {
                            target.ApplyStun(duration);

                            // Every other living unit whose X is within splashRange (175) of the
                            // target's X is stunned for the same time. The target is excluded so
                            // it is not stunned twice.
                            foreach (var v in units){
                                if (v!=target&&!v.GetDeathState()&&Distance(target.Position.X,v.Position.X)<splashRange)
                                    v.ApplyStun(duration);
                            }
                        }
                    }  
                    // The attack state calls UpdateSplashAttack and the health bar update directly
                    // instead of base.Update.
                    base.UpdateSplashAttack(gameTime,units,splashRange);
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
            animation = new Animation(TextureLibrary.Instance.KronosWalk, animationInfo);
            PlayNewAnimation(animationInfo,true,false);
        }
        internal override void PlayAttackAnimation()
        {
            animationInfo = GetAnimationInfo("Attack");
            animation = new Animation(TextureLibrary.Instance.KronosAttack, animationInfo, true,0,2);
            PlayNewAnimation(animationInfo,true,false);
        }
        internal override void PlayDeathAnimation()
        {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(TextureLibrary.Instance.KronosDeath,animationInfo);
            PlayNewAnimation(animationInfo,true,true);
        }
        internal void PlayIdle()
        {
            animationInfo = GetAnimationInfo("Idle");
            animation = new Animation(TextureLibrary.Instance.KronosIdle, animationInfo);
            PlayNewAnimation(animationInfo,true,false);
        }
        /// <summary>
        /// Unknown keys return a default AnimationInfo. Only Walk sets playAll.
        /// </summary>
        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
        {
            var animat = new AnimationLibrary.AnimationInfo();
            switch (type)
            {
                case "Walk":
                    animat = AnimationLibrary.KronosWalk();
                    playAll = true;
                    break;
                case "Attack":
                    animat = AnimationLibrary.KronosAttack();
                    break;
                case "Death":
                    animat = AnimationLibrary.KronosDeath();
                    break;
                case "Idle":
                    animat = AnimationLibrary.KronosIdle();
                    break;
            }

            return animat;
        }

    }
}
