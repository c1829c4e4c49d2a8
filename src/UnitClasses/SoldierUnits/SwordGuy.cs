/*
 * Defines a foot soldier that can knock targets back and block incoming attacks, with its speed
 * randomly varied per instance. Both constructors read knock-back and avoid chance from
 * AbilitiesStats, keyed by Name, and add a random offset to Movement. Update branches on the
 * active state. The Attack branch wraps the base update in a block reset and block-attack check
 * before it and a block check after it. Animations are built from GetAnimationInfo and
 * GetAnimationTexture, which handle "Walk", "Attack", "Death" and "Block" for the SwordGuy1 to
 * SwordGuy3 variants.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using TitanTale.Effects;
using TitanTale.NeededAssets;
using TitanTale.UnitClasses.Abilities;
using static TitanTale.UnitClasses.UnitUpgrades;

namespace TitanTale.UnitClasses.SoldierUnits
{
    class SwordGuy : Unit
    {
        #region Variables/Properties
        #endregion

        #region Statics
        #endregion

        #region Constructors

        /// <summary>
        /// Sets this <see cref="SwordGuy"/> object to the intended default values.
        /// </summary>
        /// <param name="Position">The world position this <see cref="SwordGuy"/> stands at.</param>
        public SwordGuy(UnitStats.Stats stats, Vector2 Position) : base(stats, Position, AnimationLibrary.SwordGuy1Walk())
        {
            // Knock-back and avoid chance are looked up by Name after the base constructor has
            // run.
            AbilitiesStats abilityStats = new AbilitiesStats();
            CanKnockBack = true;
            KB = abilityStats.GetKnockBack(Name);

            CanBlock = true;
            AvoidChance = abilityStats.GetAvoid(Name);

            // Next(-2, 3) yields an integer from -2 to 2 inclusive. A stats speed of 10 therefore
            // becomes anything from 8 to 12, so soldiers spawned together drift apart.
            Movement += TitanTale.random.Next(-2, 3);
        }

        /// <summary>
        /// Sets this <see cref="SwordGuy"/> object to the intended values.
        /// </summary>
        /// <param name="Position">The world position this <see cref="SwordGuy"/> stands at.</param>
        public SwordGuy(UnitStats.Stats stats, Vector2 Position, Upgrade upgrade)
            : base(stats, Position, upgrade, AnimationLibrary.SwordGuy1Walk())
        {
            AbilitiesStats abilityStats = new AbilitiesStats();
            CanKnockBack = true;
            KB = abilityStats.GetKnockBack(Name);

            CanBlock = true;
            AvoidChance = abilityStats.GetAvoid(Name);

            // The upgrade constructor repeats the same ability setup and speed offset, so an
            // upgraded soldier also gets its own random speed.
            Movement += TitanTale.random.Next(-2, 3);
        }
        #endregion

        #region Methods
        /// <summary>
        /// As in the other soldier units, Stunned hands control to UpdateStun, Dead does nothing,
        /// and any unlisted state is reset to Follow.
        /// </summary>
        internal override void Update(GameTime gameTime, List<Unit> units)
        {
            switch (active)
            {
                case ActiveState.Follow:
                    CheckWalkAnimation();

                    base.Update(gameTime, units);
                    break;
                case ActiveState.Attack:
                    // The block reset and block-attack check run before base.Update, so the
                    // animation is settled before the base attack logic runs this frame.
                    BlockAnimationReset();
                    CheckBlockAttackAnimation();

                    base.Update(gameTime, units);

                    // The block check runs after base.Update, so it sees whatever the base update
                    // changed during this frame.
                    CheckBlockAnimation();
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

        /// <summary>
        /// Adds nothing to the base Draw. This class does not cache the batch because it creates no
        /// projectiles.
        /// </summary>
        internal override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        internal override void PlayAttackAnimation()
        {
            animationInfo = GetAnimationInfo("Attack");
            // The attack animation receives the extra arguments true and 4. The other animations
            // here use the two-argument constructor.
            animation = new Animation(GetAnimationTexture("Attack"), animationInfo, true, 4);
            PlayNewAnimation(animationInfo, false);
        }

        internal override void PlayWalkAnimation()
        {
            animationInfo = GetAnimationInfo("Walk");
            animation = new Animation(GetAnimationTexture("Walk"), animationInfo);
            PlayNewAnimation(animationInfo, false);
        }

        internal override void PlayDeathAnimation()
        {
            animationInfo = GetAnimationInfo("Death");
            animation = new Animation(GetAnimationTexture("Death"), animationInfo);
            // As in HorseGuy, only the death animation passes true to PlayNewAnimation.
            PlayNewAnimation(animationInfo, true);
        }

        /// <summary>
        /// Built like the other animations from the "Block" key. It is the only one
        /// GetAnimationInfo and GetAnimationTexture support here but not in HorseGuy.
        /// </summary>
        internal override void PlayBlockAnimation()
        {
            animationInfo = GetAnimationInfo("Block");
            animation = new Animation(GetAnimationTexture("Block"), animationInfo);
            PlayNewAnimation(animationInfo, false);
        }

        protected override void PlayAttackSound()
        {
            SoundManager.PlaySoundAtPosition(Position, SoundLibrary.GetSwordClashSound());
            SoundManager.PlaySoundAtPosition(Position, SoundLibrary.GetThrustSound());
        }

        /// <summary>
        /// Names outside SwordGuy1 to SwordGuy3, or type strings other than the four handled ones,
        /// leave the default-constructed AnimationInfo in place.
        /// </summary>
        public override AnimationLibrary.AnimationInfo GetAnimationInfo(string type)
        {
            var ai = new AnimationLibrary.AnimationInfo();
            // Name is passed through SplitName with "Enemy" before matching, so enemy and player
            // soldiers of the same variant share animation timing.
            string name = new GUI.TextBehaviour().SplitName(Name, "Enemy");

            switch (name)
            {
                case "SwordGuy1":
                    switch (type)
                    {
                        case "Walk":
                            ai = AnimationLibrary.SwordGuy1Walk();
                            break;
                        case "Attack":
                            ai = AnimationLibrary.SwordGuy1Attack();
                            break;
                        case "Death":
                            ai = AnimationLibrary.SwordGuy1Death();
                            break;
                        case "Block":
                            ai = AnimationLibrary.SwordGuy1Block();
                            break;
                    }
                    break;
                case "SwordGuy2":
                    switch (type)
                    {
                        case "Walk":
                            ai = AnimationLibrary.SwordGuy2Walk();
                            break;
                        case "Attack":
                            ai = AnimationLibrary.SwordGuy2Attack();
                            break;
                        case "Death":
                            ai = AnimationLibrary.SwordGuy2Death();
                            break;
                        case "Block":
                            ai = AnimationLibrary.SwordGuy2Block();
                            break;
                    }
                    break;
                case "SwordGuy3":
                    switch (type)
                    {
                        case "Walk":
                            ai = AnimationLibrary.SwordGuy3Walk();
                            break;
                        case "Attack":
                            ai = AnimationLibrary.SwordGuy3Attack();
                            break;
                        case "Death":
                            ai = AnimationLibrary.SwordGuy3Death();
                            break;
                        case "Block":
                            ai = AnimationLibrary.SwordGuy3Block();
                            break;
                    }
                    break;
            }

            return ai;
        }

        /// <summary>
        /// Falls back to the unit's current texture for an unknown type. The texture set switches
        /// to the enemy one when Name contains "Enemy".
        /// </summary>
        public override Texture2D GetAnimationTexture(string type)
        {
            Texture2D texture = this.texture;
            bool enemy = false;

            if (Name.Contains("Enemy"))
                enemy = true;

            switch (type)
            {
                case "Walk":
                    if (enemy)
                        texture = TextureLibrary.Instance.EnemySwordGuyWalk;
                    else
                        texture = TextureLibrary.Instance.SwordGuyWalk;
                    break;
                case "Attack":
                    if (enemy)
                        texture = TextureLibrary.Instance.EnemySwordGuyAttack;
                    else
                        texture = TextureLibrary.Instance.SwordGuyAttack;
                    break;
                case "Death":
                    if (enemy)
                        texture = TextureLibrary.Instance.EnemySwordGuyDeath;
                    else
                        texture = TextureLibrary.Instance.SwordGuyDeath;
                    break;
                case "Block":
                    if (enemy)
                        texture = TextureLibrary.Instance.EnemySwordGuyBlock;
                    else
                        texture = TextureLibrary.Instance.SwordGuyBlock;
                    break;
            }

            return texture;
        }

        #endregion
    }
}
