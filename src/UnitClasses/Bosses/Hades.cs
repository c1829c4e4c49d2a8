/*
 * Defines a boss that, while alive, never calls base.Update. Instead it advances its animation,
 * position and damage display itself and counts a spell timer up. HadesBuff is the only place that
 * starts a cast. Once spellProgress passes castTime, it buffs every other unit in the list, sets
 * casting and resets the timer. The next Update plays the cast animation, which also fixes how
 * long casting lasts. Update counts animationProgress up to that length and then clears casting,
 * returning Hades to idle. Once dead, only the Dying state does any work.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using AnimationLibrary = TitanTale.NeededAssets.AnimationLibrary;

namespace TitanTale.UnitClasses.Bosses
{
    class Hades : Unit
    {

        /// <summary>
        /// spellProgress must exceed this many seconds before HadesBuff casts. The public
        /// properties let other code change the timer, its progress and the buff length.
        /// </summary>
        float castTime = 10;
        public float CastTime { get { return castTime; } set { castTime = value; } }
        float spellProgress;
        public float SpellProgress { get{ return spellProgress; }set{spellProgress= value; } }
        float spellDuration = 5;
        public float SpellDuration { get{ return spellDuration; }set{ spellDuration= value;} }
        private bool casting;
        /// <summary>
        /// This is the length in seconds of the current cast animation, set by PlayCastAnimation.
        /// animationProgress counts up to it.
        /// </summary>
        private float animationTime;
        private float animationProgress;

        public Hades(UnitStats.Stats stats, Vector2 Position) : base(stats, Position, AnimationLibrary.HadesIdle(),true)
        {
            ImmuneToKnockBack = true;
            healthBar = new HealthBar(this,new Vector2((animation.ImageWidth / 3-71) * TitanTale.ScaleSize.X, -200 * TitanTale.ScaleSize.Y));
            isHades = true;
        }

        internal override void Update(GameTime gameTime, List<Unit> units)
        {
                if (!GetDeathState())
                {
                    // Idle is requested only when not casting and the current id isn't 0, so it is
                    // not restarted every frame.
                    if (!casting)
                        if(animationInfo.id!=0)
                            PlayIdleAnimation();
                    Update(gameTime);
                    // casting is set only by HadesBuff, so the cast animation starts on the first
                    // Update after a buff. The id check keeps it from restarting.
                    if (casting)
                        if(animationInfo.id!=1)
                            PlayCastAnimation();


                        if (casting)
                        {
                            animationProgress += (float)gameTime.ElapsedGameTime.TotalSeconds;
                            // Once the cast animation has run its length, casting clears and the
                            // next frame switches back to idle.
                            if (animationProgress>animationTime)
                            {
                                casting = false;
                                animationProgress = 0;
                            }
                        }

                    healthBar.Update(gameTime);
                }
                else
                    switch (active)
                    {
                        case ActiveState.Dying:
                            CheckDeathAnimation();

                            base.Update(gameTime, units);
                            break;
                        // When dead but not in the Dying state, nothing is updated.
                        default:
                            return;
                    }
        }
        void Update(GameTime gameTime)
        {
            animationPlayer.Update(gameTime);
            FixPosition();
            TargetPoint = UpdatePoint();

            UpdateDamageTakenGUI(gameTime);

            if (!GetDeathState())
                spellProgress += (float)gameTime.ElapsedGameTime.TotalSeconds;
        }

        internal override void Draw(SpriteBatch spriteBatch)
        {            
            base.Draw(spriteBatch);
        }
        public override bool IsBoss()
        {
            return true;
        }
        /// <summary>
        /// The cast fires only once spellProgress exceeds castTime, and it resets the timer, so
        /// with the defaults there is at most one cast per 10 s. Each unit except Hades gets damage
        /// 1.25, attack speed 0.2, movement 1.5 and armor -0.2 buffs for spellDuration (5 s).
        /// </summary>
        internal override void HadesBuff(List<Unit> units)
        {
            if (spellProgress > castTime)
            {
                casting = true;                
                spellProgress = 0;
                foreach (var v in units)
                {
                    if (v != this)
                    {
                        v.ApplyDamageBuff(spellDuration, 1.25f);
                        v.ApplyAttackSpeedBuff(spellDuration, 0.2f);
                        v.ApplyMovementBuff(spellDuration,1.5f);
                        v.ApplyArmorbuff(spellDuration, -0.2f);
                    }
                }

            }
        }

        internal void PlayIdleAnimation()
        {
            animationInfo = GetAnimationInfo("Walk");
            animation = new Animation(TextureLibrary.Instance.HadesIdle, animationInfo);
            PlayNewAnimation(animationInfo, true, false);
        }
        internal void PlayCastAnimation()
        {
            animationInfo = GetAnimationInfo("Cast");
            animation = new Animation(TextureLibrary.Instance.HadesSummon, animationInfo);
            PlayNewAnimation(animationInfo, true,false);
            // The duration covers the whole sprite grid, imagesPerRow × numberOfRows, plus one
            // extra exposure. A 0.1 s exposure on a 4×3 sheet gives 0.1×12+0.1 = 1.3 s.
            animationTime = animationInfo.exposureTime*(animationInfo.imagesPerRow*animationInfo.numberOfRows)+animationInfo.exposureTime;
        }
        internal override void PlayDeathAnimation()
        {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(TextureLibrary.Instance.HadesDeath, animationInfo);
            PlayNewAnimation(animationInfo, true, true);
        }
        public override bool IsHades()
        {
            return true;
        }
        /// <summary>
        /// There is no Idle key. PlayIdleAnimation asks for Walk, which returns the idle frames and
        /// also sets playAll.
        /// </summary>
        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
        {
            var animat = new AnimationLibrary.AnimationInfo();
            switch (type)
            {
                case "Walk":
                    animat = AnimationLibrary.HadesIdle();
                    playAll = true;
                    break;
                case "Cast":
                    animat = AnimationLibrary.HadesCast();
                    break;
                case "Death":
                    animat = AnimationLibrary.HadesDeath();
                    break;
            }

            return animat;
        }

    }
}
