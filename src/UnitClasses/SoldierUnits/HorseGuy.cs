/*
 * Defines a mounted soldier unit with a charge ability and a homing-arrow projectile, and picks
 * its animations and textures from its name. Each frame, Update branches on the active state.
 * While following, it ticks the charge. While attacking, it spends a ready charge to knock the
 * target back. In the Follow, Attack and Dying states it then hands over to the base Unit update.
 * Draw stores the sprite batch that FireProjectile later gives to each arrow. The Play*Animation
 * methods build an Animation from GetAnimationInfo and GetAnimationTexture, both keyed by the
 * strings "Walk", "Attack" and "Death".
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

using TitanTale.Ammunition;
using TitanTale.Effects;
using TitanTale.NeededAssets;
using TitanTale.UnitClasses.Abilities;
using static TitanTale.UnitClasses.UnitUpgrades;

namespace TitanTale.UnitClasses.SoldierUnits
{
    class HorseGuy : Unit
    {
        #region Variables/Properties

        /// <summary>
        /// Charge ability built in both constructors. It is ticked only in the Follow state and
        /// consumed in the Attack state.
        /// </summary>
        private Charge charge;
        /// <summary>
        /// Sprite batch from the most recent Draw call. It is null until Draw has run at least
        /// once, and FireProjectile passes it on as it is.
        /// </summary>
        private SpriteBatch spriteBatch;

        #endregion

        #region Statics
        #endregion

        #region Constructors

        /// <summary>
        /// Sets this <see cref="HorseGuy"/> object to the intended default values.
        /// </summary>
        /// <param name="Position">The world position this <see cref="HorseGuy"/> stands at.</param>
        public HorseGuy(UnitStats.Stats stats, Vector2 Position)
            : base(stats, Position, AnimationLibrary.HorseGuy1Walk())
        {
            
            // Raises the unit by 40 scaled pixels. FireProjectile launches arrows from
            // TruePosition, so the arrow starts from this raised point.
            TruePosition -= new Vector2(0, 40 * TitanTale.ScaleSize.Y);

            // Knock-back is read after the base constructor has run, so it uses the Name set up
            // during base construction.
            AbilitiesStats abilityStats = new AbilitiesStats();
            charge = new Charge(abilityStats.HorseCharge(), 1);
            CanKnockBack = true;
            KB = abilityStats.GetKnockBack(Name);

            // Shifts the drawing origin down by 8 scaled pixels on top of whatever origin the base
            // set. Here this happens after the ability setup; in the other constructor it happens
            // before, which gives the same result.
            Origin = Origin + new Vector2(0, 8 * TitanTale.ScaleSize.Y);
        }

        /// <summary>
        /// Sets this <see cref="HorseGuy"/> object to the intended values.
        /// </summary>
        /// <param name="Position">The world position this <see cref="HorseGuy"/> stands at.</param>
        public HorseGuy(UnitStats.Stats stats, Vector2 Position, Upgrade upgrade)
            : base(stats, Position, upgrade, AnimationLibrary.HorseGuy1Walk())
        {
            // Applies the same 40-pixel lift and 8-pixel origin shift as the default constructor,
            // so both ways of building the unit end up at the same offsets.
            TruePosition -= new Vector2(0, 40 * TitanTale.ScaleSize.Y);
            Origin = Origin + new Vector2(0, 8 * TitanTale.ScaleSize.Y);

            AbilitiesStats abilityStats = new AbilitiesStats();
            charge = new Charge(abilityStats.HorseCharge(), 1);
            CanKnockBack = true;
            KB = abilityStats.GetKnockBack(Name);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Plays two sounds at the unit's position for each attack.
        /// </summary>
        protected override void PlayAttackSound()
        {
            SoundManager.PlaySoundAtPosition(Position, SoundLibrary.GetSwordClashSound());
            SoundManager.PlaySoundAtPosition(Position, SoundLibrary.GetThrustSound());
        }

        /// <summary>
        /// Stunned, Dead and unknown states skip base.Update entirely. A dead unit therefore no
        /// longer moves, animates or fires.
        /// </summary>
        internal override void Update(GameTime gameTime, List<Unit> units)
        {
            switch (active)
            {
                case ActiveState.Follow:
                    CheckWalkAnimation();

                    // The charge cools down only while the unit is following. Time spent
                    // attacking, stunned or dying does not advance it.
                    if (charge != null)
                        charge.Update(gameTime);

                    base.Update(gameTime, units);
                    break;
                case ActiveState.Attack:
                    // Reset is called on every attack frame before ChargeReady is read. The
                    // knock-back and extra damage happen only in the frame where ChargeReady is
                    // true, and SetChargeReady(false) then stops a repeat on the next frame.
                    if ((charge != null) && (target != null))
                    {
                        charge.Reset();

                        if (charge.ChargeReady)
                        {
                            charge.SetChargeReady(false);
                            target.ApplyKnockBack(charge.KB);

                            // Runs ApplyDamage with the value from CalculateDamage, in addition to
                            // the normal attack done in base.Update.
                            ApplyDamage(CalculateDamage());
                        }
                    }
					
		    // The animation check runs whether or not a charge fired, so the attack animation
		    // stays in sync even without a target.
		    CheckAttackAnimation();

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
                // Any state not listed here is forced back to Follow, and the Follow branch takes
                // over on the next Update.
                default:
                    active = ActiveState.Follow;
                    break;
            }
        }

        /// <summary>
        /// Caches the batch before drawing so that projectiles created later in Update can draw
        /// with it.
        /// </summary>
        internal override void Draw(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;

            base.Draw(spriteBatch);
        }

        /// <summary>
        /// Launches a homing arrow from TruePosition, the raised position, with a travel time of
        /// 0.75 seconds.
        /// </summary>
        protected override void FireProjectile(Unit target, float damage)
        {
            float travelTime = .75f;
            // The arrow starts at TruePosition (the raised point) and takes 0.75 seconds to
            // travel. The new arrow is added to the shared projectiles list after Fire so that the
            // base class updates it from then on.
            HomingArrow arrow = new HomingArrow(spriteBatch, TextureLibrary.Instance.ArrowBlue, TruePosition, travelTime);
                        
            arrow.Fire(target);
            projectiles.Add(arrow);
        }

        internal override void PlayWalkAnimation()
        {
            animationInfo = GetAnimationInfo("Walk");
            animation = new Animation(GetAnimationTexture("Walk"), animationInfo);
            // Only the death animation passes true here. The walk and attack animations pass
            // false.
            PlayNewAnimation(animationInfo, false);
        }

        internal override void PlayAttackAnimation()
        {
            animationInfo = GetAnimationInfo("Attack");
            animation = new Animation(GetAnimationTexture("Attack"), animationInfo, true, 3);
            PlayNewAnimation(animationInfo, false);
        }

        internal override void PlayDeathAnimation()
        {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(GetAnimationTexture("Death"), animationInfo);
            PlayNewAnimation(animationInfo, true);
        }

        /// <summary>
        /// Returns a default-constructed AnimationInfo when the split name is not HorseGuy1,
        /// HorseGuy2 or HorseGuy3, or when type is not one of the three handled strings.
        /// </summary>
        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
        {
            var ai = new AnimationLibrary.AnimationInfo();
            string name = new GUI.TextBehaviour().SplitName(Name, "Enemy");

            switch (name)
            {
                case "HorseGuy1":
                    switch (type)
                    {
                        case "Walk":
                            ai = AnimationLibrary.HorseGuy1Walk();
                            break;
                        case "Attack":
                            ai = AnimationLibrary.HorseGuy1Attack();
                            break;
                        case "Death":
                            ai = AnimationLibrary.HorseGuy1Death();
                            break;
                    }
                    break;
                case "HorseGuy2":
                    switch (type)
                    {
                        case "Walk":
                            ai = AnimationLibrary.HorseGuy2Walk();
                            break;
                        case "Attack":
                            ai = AnimationLibrary.HorseGuy2Attack();
                            break;
                        case "Death":
                            ai = AnimationLibrary.HorseGuy2Death();
                            break;
                    }
                    break;
                case "HorseGuy3":
                    switch (type)
                    {
                        case "Walk":
                            ai = AnimationLibrary.HorseGuy3Walk();
                            break;
                        case "Attack":
                            ai = AnimationLibrary.HorseGuy3Attack();
                            break;
                        case "Death":
                            ai = AnimationLibrary.HorseGuy3Death();
                            break;
                    }
                    break;
            }

            return ai;
        }

        public override Texture2D GetAnimationTexture(string type)
        {
            // Starts from the unit's current texture, so an unknown type string returns that
            // texture unchanged.
            Texture2D texture = this.texture;
            bool enemy = false;

            // Any Name containing "Enemy" selects the enemy texture set. Every other name gets the
            // player set.
            if (Name.Contains("Enemy"))
                enemy = true;

            switch (type)
            {
                case "Walk":
                    if (enemy)
                        texture = TextureLibrary.Instance.EnemyHorseGuyWalk;
                    else
                        texture = TextureLibrary.Instance.HorseGuyWalk;
                    break;
                case "Attack":
                    if (enemy)
                        texture = TextureLibrary.Instance.EnemyHorseGuyAttack;
                    else
                        texture = TextureLibrary.Instance.HorseGuyAttack;
                    break;
                case "Death":
                    if (enemy)
                        texture = TextureLibrary.Instance.EnemyHorseGuyDeath;
                    else
                        texture = TextureLibrary.Instance.HorseGuyDeath;
                    break;
            }

            return texture;
        }

        #endregion
    }
}
