/*
 * Defines a catapult unit that fires rocks with splash damage and cannot be knocked back. While
 * attacking, Update alternates between a fire phase and a reload phase. Each phase lasts as long
 * as the current animation takes to play once, and the progress field measures it. Draw stores the
 * sprite batch that FireProjectile hands to each rock. The walk, attack, death and reload
 * animations are built from AnimationLibrary entries, with textures that GetAnimationTexture picks
 * by type and by whether Name contains "Enemy".
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

using TitanTale.Ammunition;
using TitanTale.NeededAssets;
using static TitanTale.UnitClasses.UnitUpgrades;

namespace TitanTale.UnitClasses.SoldierUnits
{
    class Rocky : Unit
    {
        #region Variables/Properties

        /// <summary>
        /// Sprite batch from the last Draw call. It stays null until Draw has run, and each new
        /// rock receives it as it is.
        /// </summary>
        private SpriteBatch spriteBatch;
        /// <summary>
        /// Current attack phase. It starts as Fire, the enum's first value, and only the Attack
        /// branch of Update changes it.
        /// </summary>
        private FireState fireState;
        /// <summary>
        /// Seconds spent in the current attack phase. It is not reset when the unit leaves the
        /// Attack state, so a later attack resumes the count where it stopped.
        /// </summary>
        private float progress;

        #endregion

        #region Statics

        private enum FireState { Fire, Reload };

        #endregion

        #region Constructors

        /// <summary>
        /// Sets this <see cref="Rocky"/> object to the intended default values.
        /// </summary>
        /// <param name="Position">The world position this <see cref="Rocky"/> stands at.</param>
        public Rocky(UnitStats.Stats stats, Vector2 Position)
            : base(stats, Position, AnimationLibrary.RockyWalk())
        {
            // Marks the unit as one that fires projectiles and gives it a splash range of 125.
            // This setup is repeated in the upgrade constructor.
            firesProjectiles = true;
            ImmuneToKnockBack = true;

            splashRange = 125;
        }

        /// <summary>
        /// Sets this <see cref="Rocky"/> object to the intended values.
        /// </summary>
        /// <param name="Position">The world position this <see cref="Rocky"/> stands at.</param>
        public Rocky(UnitStats.Stats stats, Vector2 Position, Upgrade upgrade)
            : base(stats, Position, upgrade, AnimationLibrary.RockyWalk())
        {
            firesProjectiles = true;
            ImmuneToKnockBack = true;

            splashRange = 125;
        }

        #endregion

        #region Methods

        internal override void Update(GameTime gameTime, List<Unit> units)
        {
            switch (active)
            {
                case ActiveState.Follow:
                    CheckWalkAnimation();

                    base.Update(gameTime, units);
                    break;
                case ActiveState.Attack:
                    // Phase length is exposureTime multiplied by the frame count, read from
                    // whichever animationInfo is current. For example, 0.1 s per frame with 4
                    // images per row and 2 rows gives 0.8 s. The length therefore follows the
                    // animation last set, attack or reload.
                    float sum = animationInfo.exposureTime * (animationInfo.imagesPerRow * animationInfo.numberOfRows); 
                    progress += (float)gameTime.ElapsedGameTime.TotalSeconds;

                    // Once the phase has run past its length, the phase flips and progress
                    // restarts at 0. Any time left over from that frame is dropped rather than
                    // carried over.
                    if (progress > sum)
                    {
                        if (fireState == FireState.Reload)
                            fireState = FireState.Fire;
                        else
                            fireState = FireState.Reload;

                        progress = 0;
                    }

                    switch (fireState)
                    {
                        case FireState.Fire:
                            CheckAttackAnimation();

                            break;
                        case FireState.Reload:
                            // While reloading, PlayReload runs only when the current
                            // animationInfo.id is not 3. Otherwise the reload animation is left
                            // playing as it is.
                            if (animationInfo.id != 3)
                                PlayReload();

                            break;
                    }

                    // The base update runs in both phases, so movement, targeting and projectile
                    // handling in Unit carry on during reloads.
                    base.Update(gameTime, units);
                    break;
                case ActiveState.Dying:
                    CheckDeathAnimation();
                    base.Update(gameTime, units);
                    break;
                case ActiveState.Stunned:
                    UpdateStun(gameTime, units);
                    break;
                case ActiveState.Dead:
                    break;
                default:
                    active = ActiveState.Follow;
                    break;
            }
        }

        internal override void Draw(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;

            base.Draw(spriteBatch);
        }

        /// <summary>
        /// Each rock takes 0.75 seconds to travel. The Rock2 value assigned first is replaced by
        /// the switch, since Next(0, 2) only ever returns 0 or 1.
        /// </summary>
        protected override void FireProjectile(Unit target, float damage)
        {
            float travelTime = .75f;
            Texture2D rock = TextureLibrary.Instance.Rock2;

            int rand = TitanTale.random.Next(0, 2);

            switch (rand)
            {
                case 0:
                    rock = TextureLibrary.Instance.Rock1;
                    break;
                case 1:
                    rock = TextureLibrary.Instance.Rock2;
                    break;
            }

            // Rocks are launched from 70 scaled pixels above TruePosition. The new rock is added
            // to the shared projectiles list after Fire so the base class keeps updating it.
            CatapultRock catapultRock = new CatapultRock(spriteBatch, rock, TruePosition - new Vector2(0,70 * TitanTale.ScaleSize.Y), travelTime);

            catapultRock.Fire(target);
            projectiles.Add(catapultRock);
        }

        protected override void PlayAttackSound()
        {
            SoundManager.PlaySoundAtPosition(Position, SoundLibrary.GetCatapultSound());
        }

        internal override void PlayWalkAnimation()
        {
            animationInfo = AnimationLibrary.RockyWalk();
            animation = new Animation(GetAnimationTexture("Walk"), animationInfo);
            // Unlike the sword and horse units, this uses the three-argument PlayNewAnimation, and
            // it takes animation info straight from AnimationLibrary instead of through
            // GetAnimationInfo.
            PlayNewAnimation(animationInfo, true, false);
        }

        internal override void PlayAttackAnimation()
        {
            animationInfo = AnimationLibrary.RockyAttack();
            // The attack animation receives the extra arguments true, 0 and 1. The walk, death and
            // reload animations use the two-argument constructor.
            animation = new Animation(GetAnimationTexture("Attack"), animationInfo, true, 0, 1);
            PlayNewAnimation(animationInfo, true, false);
        }

        internal override void PlayDeathAnimation()
        {
            animationInfo = AnimationLibrary.RockyDeath();
            animation = new Animation(GetAnimationTexture("Death"), animationInfo);
            PlayNewAnimation(animationInfo, true, true);
        }

        /// <summary>
        /// Private, and called only from the Reload phase of Update. It uses the "Reload" texture
        /// key, which only this class's GetAnimationTexture handles.
        /// </summary>
        private void PlayReload()
        {
            animationInfo = AnimationLibrary.RockyReload();
            animation = new Animation(GetAnimationTexture("Reload"), animationInfo);
            PlayNewAnimation(animationInfo, true, false);
        }

        public override Texture2D GetAnimationTexture(string type)
        {
            // An unrecognised type string returns the unit's current texture. An enemy is detected
            // by "Enemy" appearing anywhere in Name.
            Texture2D texture = this.texture;

            bool enemy = false;

            if (Name.Contains("Enemy"))
                enemy = true;

            switch (type)
            {
                case "Walk":
                    if (enemy)
                        texture = TextureLibrary.Instance.EnemyCatapultWalk;
                    else
                        texture = TextureLibrary.Instance.CatapultWalk;
                    break;
                case "Attack":
                    if (enemy)
                        texture = TextureLibrary.Instance.EnemyCatapultFire;
                    else
                        texture = TextureLibrary.Instance.CatapultFire;
                    break;
                case "Death":
                    if (enemy)
                        texture = TextureLibrary.Instance.EnemyCatapultDeath;
                    else
                        texture = TextureLibrary.Instance.CatapultDeath;
                    break;
                case "Reload":
                    if (enemy)
                        texture = TextureLibrary.Instance.EnemyCatapultReload;
                    else
                        texture = TextureLibrary.Instance.CatapultReload;
                    break;
            }

            return texture;
        }

        #endregion
    }
}
