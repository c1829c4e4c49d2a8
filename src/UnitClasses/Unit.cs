using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using TitanTale.NeededAssets;
using TitanTale.UnitClasses.Abilities;
using TitanTale.UnitClasses.Abilities.StatusEffects;

namespace TitanTale.UnitClasses
{
    /// <summary>
    /// A lane fighter. Each frame it moves, picks the last living foe whose target point is within
    /// attackRange, and attacks on the frame the animation reports an attack. Subclasses supply
    /// sounds, projectiles and animation rows through the virtual members.
    /// </summary>
    public class Unit
    {
        public enum ActiveState { Follow, Attack, Dying, Dead, Stunned };

        #region Fields
        //Physical attributes
        private float movement;//movement speed of the unit
        private float attackSpeed;//time between attacks(In seconds)
        private float health;//health of unit
        private float maxHealth;//maxhealth same as health but health decreases and max health stays the same unless upgraded
        private float maxDamage;
        private float minDamage;//Damage the unit deals is determined by random number between minDamage and maxDamage
        private float attackRange;//range at which unit will attack-ish
        private float armor;//armor to reduce amount of damage taken

        private Vector2 position;
        private Vector2 truePosition;

        private Vector2 scaleSize;//Scaling size of the unit for when it is drawn.
        private Vector2 origin;//origin of the unit's position

        private String name = "Unit";//name of unit

        internal Texture2D texture;//texture of the unit

        internal Animation animation;//Animation of the unit
        internal AnimationPlayer animationPlayer = new AnimationPlayer();
        internal AnimationLibrary.AnimationInfo animationInfo = new AnimationLibrary.AnimationInfo();
        internal bool playAll;
        internal bool playOnce;//doesn't run

        public ActiveState active;//a status for the unit can be: Following, Attacking, or Dying

        protected HealthBar healthBar;//a small gui that dissapears after a bit, displaying the units health

        //For Attacking
        internal Unit target;//Target of unit attack
        internal float attackDelay;//delay at which the unit will attack the target
        private float deathTimer = 5f;//when unit dies, this is the time the unit lingers around for corpse exploding. 

        //How much damage the unit will deal: MinDamage + RandomNumber(0 - max - min)
        private float damage;//Damage the unit will deal = minDamage + random number between max and min
        public bool firesProjectiles;//if this unit fires a projectile from attack instead of directly harming target.

        public List<Ammunition.Projectile> projectiles = new List<Ammunition.Projectile>();//projectiles this unit has fired

        //TargetPoints
        private Vector2 targetPoint;

        internal List<HitTakenGUI> hitTakenGUI = new List<HitTakenGUI>();//if this unit is hit by something, a small gui will appear that displays the amount.

        private float targetOffset;//for finding a good target point.
        private float groundPositionY;//y pos of the unit for when a unit is knocked back

        //Knock back stuff
        private bool knockBack;//if this unit is being knocked back
        private float gravity = 9.8f;//fall speed when being knocked up
        private float drag = 10f;//drag speed when being knocked back, pretend air resistance
        private float knockUpHeight;//height at which the target will be knocked back height
        private float knockBackDistance;//distance at whcih the unit will be knocked away
        private bool canKnockBack = true;//If unit is immune to knock back
        private AbilitiesStats.KnockBack kB;//Knock back stats

        //slowing effect stuff
        private AbilitiesStats.Slow sM;//slow effects stat, save a local copy in case the unit can slow
        private bool canSlow;//if this unit can slow its target
        private float movementDeBuff = 1f;//modification in move speed
        ///Damage Buffs-----------------------------------------------------------------
        private float damageBuff = 1f;//modification in damage multi
        private float armorDebuff = 0f;//reduction in armor amount
        private float movementBuff = 1f;//modification in move speed
        private float attackSpeedIncrease = 0f;//decrease in attack "time in seconds" delay
        private float totalDamage;//How much damage this unit has done

        //Status Effects
        internal Stun stun;//A stun
        internal Slow slow;//A slow
        internal MoveBuff moveBuff;//A speed buff
        internal DamageBuff damageMod;//Damage Buff
        internal ArmorDebuff armorReduction;//A de-buff to armor
        internal AttackSpeedBuff attackSpeedBuff;//De-buff to attack speed

        //Stellarian abilities
        private bool canDodge = false;//If the unit can dodge/block
        private bool canBlock = false;
        private int avoidChange;//How likely the unit is to dodge and block
        private bool deathFlag = false;//If a unit has died.
        private bool popFlag = false;//ajax's taunt flag
        private bool immuneToKnockBack = false;//akhilles charge immunuity for target
        private Color damageColor = Color.Red;//Damage color for GUI
        private Color healColor = Color.Green;//Heal color for GUI

        //TARTARUS ABILITIES
        private float foodLevel = 75f;//Food level for calculating damage modification as cerberus kills units
        private float consumptionRate = 4f;//Cerberus food time level based on time
        private float consumptionProgress = 0f;
        private float comsumptionAmount = 2.5f;//how much food is consumed

        //Hades Abilitiy
        internal float splashRange = 0;//the area damage based on thrown object and hades abilities

        internal bool blocked = false;//flag to start blocking animation

        //Hades stuff
        internal bool berzerkFlag = false;//Berzerk flag for hercules berzerk and hades stuff
        public bool isHades = false;//if this unit is the omega unit hades
        #endregion
        #region Properties


        public float Movement
        {
            get { return movement; }
            set { movement = value; }
        }
        public float AttackSpeed
        {
            get { return attackSpeed; }
            set { attackSpeed = value; }
        }
        public float Health
        {
            get { return health; }
            set { health = value; }
        }
        public float MaxDamage
        {
            get { return maxDamage; }
            set { maxDamage = value; }
        }
        public float MinDamage
        {
            get { return minDamage; }
            set { minDamage = value; }
        }
        public float AttackRange
        {
            get { return attackRange; }
            set { attackRange = value; }
        }
        public float Armor
        {
            get { return armor; }
            set { armor = value; }
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }
        public Vector2 TruePosition
        {
            get { return truePosition; }
            set { truePosition = value; }
        }

        public Vector2 ScaleSize
        {
            get { return scaleSize; }
            set { scaleSize = value; }
        }
        public Vector2 Origin
        {
            get { return origin; }
            set { origin = value; }
        }
        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        public float DeathTimer
        {
            get { return deathTimer; }
            set { deathTimer = value; }
        }
        internal float Damage
        {
            get { return damage; }
            set { damage = value; }
        }
        public Vector2 TargetPoint
        {
            get { return targetPoint; }
            set { targetPoint = value; }
        }
        public float TargetOffset
        {
            get { return targetOffset; }
            set { targetOffset = value; }
        }
        public float GroundPositionY
        {
            get { return groundPositionY; }
            set { groundPositionY = value; }
        }
        public bool KnockBack
        {
            get { return knockBack; }
            set { knockBack = value; }
        }
        public float Gravity
        {
            get { return gravity; }
            set { gravity = value; }
        }
        public float Drag
        {
            get { return drag; }
            set { drag = value; }
        }
        public float KnockUpHeight
        {
            get { return knockUpHeight; }
            set { knockUpHeight = value; }
        }
        public float KnockBackDistance
        {
            get { return knockBackDistance; }
            set { knockBackDistance = value; }
        }
        public bool CanKnockBack
        {
            get { return canKnockBack; }
            set { canKnockBack = value; }
        }
        internal AbilitiesStats.KnockBack KB
        {
            get { return kB; }
            set { kB = value; }
        }
        internal AbilitiesStats.Slow SM
        {
            get { return sM; }
            set { sM = value; }
        }
        public bool CanSlow
        {
            get { return canSlow; }
            set { canSlow = value; }
        }
        public float MovementDeBuff
        {
            get { return movementDeBuff; }
            set { movementDeBuff = value; }
        }
        public float DamageBuff
        {
            get { return damageBuff; }
            set { damageBuff = value; }
        }
        public float ArmorDebuff
        {
            get { return armorDebuff; }
            set { armorDebuff = value; }
        }
        public float MovementBuff
        {
            get { return movementBuff; }
            set { movementBuff = value; }
        }
        public float AttackSpeedIncrease
        {
            get { return attackSpeedIncrease; }
            set { attackSpeedIncrease = value; }
        }
        public float TotalDamage
        {
            get { return totalDamage; }
            set { totalDamage = value; }
        }
        public bool CanDodge
        {
            get { return canDodge; }
            set { canDodge = value; }
        }
        public bool CanBlock
        {
            get { return canBlock; }
            set { canBlock = value; }
        }
        public int AvoidChance
        {
            get { return avoidChange; }
            set { avoidChange = value; }
        }
        public bool DeathFlag
        {
            get { return deathFlag; }
            set { deathFlag = value; }
        }
        public bool PopFlag
        {
            get { return popFlag; }
            set { popFlag = value; }
        }
        public bool ImmuneToKnockBack
        {
            get { return immuneToKnockBack; }
            set { immuneToKnockBack = value; }
        }
        public float ComsumptionAmount
        {
            get { return comsumptionAmount; }
            set { comsumptionAmount = value; }
        }
        public HealthBar HealthBar
        {
            get { return healthBar; }
        }

        #endregion

        #region Constructors
        internal Unit()
        {

        }
        //Constructor for hades unit
        internal Unit(UnitStats.Stats stats, Vector2 Position, AnimationLibrary.AnimationInfo info, bool isHades)
        {

            this.ScaleSize = stats.scale;
            this.texture = stats.texture;
            // This always sets the Hades flag, whatever the parameter says.
            this.isHades = true;
            this.animationInfo = info;
            this.Name = stats.name;

            animationInfo = GetAnimationInfo("Walk");
            this.animation = new Animation(texture, animationInfo);
            animationPlayer.Play(animation, playAll, animationInfo.rowIndex, false);
            this.Origin = new Vector2(this.animation.ImageWidth / 2, this.animation.ImageHeight / 2);

            this.Movement = stats.movement;
            this.AttackSpeed = stats.attackSpeed;
            this.attackRange = stats.attackRange + TitanTale.random.Next(0, 20);
            this.Health = stats.health;
            this.maxHealth = Health;
            this.MinDamage = stats.minDamage;
            this.MaxDamage = stats.maxDamage;
            this.Armor = stats.armor;

            this.truePosition = Position + TitanTale.WorldPosition;

            // Hades is lifted by half its height instead of the random lane offset and the edge
            // shift the other spawns get.
            this.truePosition.Y -= this.origin.Y;
            this.position = truePosition;
            FixPosition();

            this.active = Unit.ActiveState.Follow;
            this.targetOffset = stats.targetOffset;
            this.targetPoint = truePosition + new Vector2(-targetOffset, 0);
        }
        //When Units Spawn in world for towers, traps and such
        internal Unit(UnitStats.Stats stats, Vector2 Position, AnimationLibrary.AnimationInfo info)
        {

            this.ScaleSize = stats.scale;
            this.texture = stats.texture;
            this.animationInfo = info;
            this.Name = stats.name;

            animationInfo = GetAnimationInfo("Walk");
            this.animation = new Animation(texture, animationInfo);
            animationPlayer.Play(animation, playAll, animationInfo.rowIndex, false);
            this.Origin = new Vector2(this.animation.ImageWidth / 2, this.animation.ImageHeight / 2);

            this.Movement = stats.movement;
            this.AttackSpeed = stats.attackSpeed;
            this.attackRange = stats.attackRange + TitanTale.random.Next(0, 20);
            this.Health = stats.health;
            this.maxHealth = Health;
            this.MinDamage = stats.minDamage;
            this.MaxDamage = stats.maxDamage;
            this.Armor = stats.armor;

            this.truePosition = Position + TitanTale.WorldPosition;
            // A random 0-29 vertical spread keeps units in a lane from overlapping exactly.
            this.truePosition.Y += TitanTale.random.Next(30) * TitanTale.ScaleSize.Y;

            // Non-door units start half a sprite width behind the spawn point, opposite to their
            // walking direction.
            if (!IsDoor())
                this.truePosition.X += (-1 * Math.Sign(this.Movement)) * ((float)this.animation.ImageWidth / 2) * TitanTale.ScaleSize.X;

            this.position = truePosition;
            FixPosition();

            this.active = Unit.ActiveState.Follow;
            this.targetOffset = stats.targetOffset;
            this.targetPoint = truePosition + new Vector2(-targetOffset, 0);
        }
        //Constructor for when units spawn in world to fight for player thok
        internal Unit(UnitStats.Stats stats, Vector2 Position, UnitUpgrades.Upgrade upgrade, AnimationLibrary.AnimationInfo info)
        {

            this.ScaleSize = stats.scale;
            this.texture = stats.texture;
            this.animationInfo = info;
            this.Name = stats.name;

            animationInfo = GetAnimationInfo("Walk");
            this.animation = new Animation(texture, animationInfo);
            animationPlayer.Play(animation, false, animationInfo.rowIndex, false);
            this.Origin = new Vector2(this.animation.ImageWidth / 2, this.animation.ImageHeight / 2);

            this.Movement = stats.movement + upgrade.movement;
            this.AttackSpeed = stats.attackSpeed;
            this.attackRange = stats.attackRange + TitanTale.random.Next(0, 20);
            this.Health = (stats.health + upgrade.health) * stats.bonus;
            this.maxHealth = Health;
            this.MinDamage = (stats.minDamage + upgrade.damage) * stats.bonus;
            this.MaxDamage = (stats.maxDamage + upgrade.damage) * stats.bonus;
            this.Armor = stats.armor + upgrade.armor;

            this.truePosition = Position + TitanTale.WorldPosition;
            this.truePosition.Y += TitanTale.random.Next(30) * TitanTale.ScaleSize.Y;

            if (!IsDoor())
                this.truePosition.X += (-1 * Math.Sign(this.Movement)) * ((float)this.animation.ImageWidth / 2) * TitanTale.ScaleSize.X;

            this.position = truePosition;
            FixPosition();

            this.active = Unit.ActiveState.Follow;
            this.targetOffset = stats.targetOffset;
            // Player units put the target point to the +X side at spawn. The other constructors
            // use -X. UpdatePoint corrects this by facing on the first update.
            this.targetPoint = truePosition + new Vector2(targetOffset, 0);
        }
        #endregion
        internal float FoodDamageCalculation(float damage, float foodLevel)
        {

            // With foodLevel 75 the ratio is 1.5, so 3 is added to the raw damage before armor.
            float result = foodLevel / 50;//cerberus food meter percentage

            damage += result * 2;//damage = damage or result get the difference

            // Armor is used as a fraction here. With Armor 0.3 and ArmorDebuff 0.1, damage is
            // multiplied by 0.8. Armor - ArmorDebuff above 1 turns damage negative, and
            // ApplyDamage then skips it.
            damage *= (1 - (this.target.Armor - target.ArmorDebuff));//armor is subtracted from damage 

            return damage;//send modified damage back.
        }

        internal void ApplyDamage(float damage)
        {
            // All direct hits go through the food formula, which reads this.target. The target
            // must be non-null before this is called.
            float damageAfterArmor = this.FoodDamageCalculation(damage, this.foodLevel);

            // Zero or negative results deal no damage and add nothing to totalDamage. The death
            // check below still runs.
            if (damageAfterArmor > 0)
            {
                this.totalDamage += damageAfterArmor;
                target.Health -= damageAfterArmor;
            }

            // The death check sees the target's health after this hit and any earlier hits, so it
            // can also fire when this hit did nothing.
            if (target.Health <= 0)
            {
                target.SetDeath();
            }


        }
        internal void ApplyDirectDamage(float damage)
        {

            if (damage > 0)
            {
                Health -= damage;
                // Only units walking left add to the victory damage stat.
                if (this.Movement < 0)
                {
                    GameController.victoryStats.damageDone += damage;
                }
            }

            if (Health <= 0)
            {
                SetDeath();
            }
        }
        //A wave of destruction is thrown forth and the effect is -sprays of meat and gore- gross.
        internal void SplashDamage(float damage, Unit unit)
        {
            if (damage > 0)
            {
                unit.Health -= damage;
                this.totalDamage += damage;
            }

            if (unit.Health <= 0)
            {
                unit.SetDeath();
            }
        }
        internal void DoSplashDamage(Vector2 atPosition, float damage, List<Unit> units)
        {
            foreach (Unit u in units)
            {
                if (!u.GetDeathState())
                {
                    // Only horizontal distance counts; Y is ignored.
                    if (Distance(atPosition.X, u.TruePosition.X) < this.splashRange)
                    {
                        float distanceFromTarget = Distance(atPosition.X, u.TruePosition.X);

                        // Falloff is linear in X distance. With splashRange 100, a unit 25 away
                        // takes 75% of the damage. The strict less-than skips the edge, and a
                        // splashRange of 0 reaches no unit, so there is never a division by zero.
                        SplashDamage(damage * (1 - (distanceFromTarget / splashRange)), u);
                    }
                }
            }
        }
        internal float CalculateDamage()
        {
            // Random.Next excludes its upper bound, so maxDamage itself is never rolled. Both
            // bounds are truncated to int first. If min equals max, the roll returns min.
            return TitanTale.random.Next((int)minDamage, (int)maxDamage) * DamageBuff;
        }

        #region Fix Position Methods
        //When units become off screen, their draw positions are corrected, then their weird distance vectors are fixed after
        internal virtual void Update(GameTime gameTime, List<Unit> units)
        {
            // The draw position and target point are refreshed before any state logic, so range
            // checks use this frame's camera.
            FixPosition();
            TargetPoint = UpdatePoint();

            // The animation is advanced first. Its return value is the attack trigger for this
            // frame, which keeps the hit in step with the swing.
            bool didAttack = animationPlayer.Update(gameTime);
            UpdateEffects(gameTime);

            UpdateDamageTakenGUI(gameTime);

            #region state Switch
            switch (active)
            {
                case ActiveState.Follow://Unit is following path's from the position it was added in

                    // The step is based on milliseconds. Example: movement 50, no buffs, 16 ms,
                    // ScaleSize.X 1 gives 0.8 units of movement.
                    truePosition.X += movement * MovementBuff * MovementDeBuff * gameTime.ElapsedGameTime.Milliseconds / 1000f *TitanTale.ScaleSize.X;

                    if (units != null)//This Units walk speed is not force added to the list, therfore targets do not get added to followers!
                    {
                        // The loop does not break. The last living unit in range becomes the
                        // target.
                        foreach (Unit u in units)
                        {
                            if (!u.GetDeathState() && Distance(targetPoint.X, u.targetPoint.X) < attackRange)
                            {
                                active = ActiveState.Attack;
                                target = u;
                            }
                        }
                    }
                    break;
                case ActiveState.Attack://The unit has a target, it stops following at this point.

                    // The frame duration is recomputed every attack frame so that attack-speed
                    // buffs take effect at once.
                    SetExposureTime();
                    if (target != null)//check to see if the target did not get cleared
                    {
                        //Have to do individual range checks becuase of weird way target sets his unit!

                        if (Distance(targetPoint.X, target.targetPoint.X) < attackRange)//check if target is in range every iteration
                        {
                            if (didAttack)//when the animation is done the attack happens to sync visually with the game
                            {
                                damage = CalculateDamage();

                                if (Screens.MainMenuScreens.Settings.settings.soundEffects)
                                {
                                    PlayAttackSound();
                                }

                                // Melee units resolve the hit now. Projectile units hand the
                                // damage to FireProjectile and resolve it on impact in
                                // UpdateProjectile.
                                if (!firesProjectiles)
                                {
                                    if (!target.CheckAvoidAttack())//if the unit doesn't scucceed at checking it there dodges/blocks the attack this unit attacks
                                    {
                                        CheckKnockBack();
                                        CheckSlow();
                                        ApplyDamage(damage);
                                    }
                                    else
                                    {
                                        AvoidDamageMessage(damageColor);
                                        target.blocked = true;
                                    }
                                }
                                else
                                {
                                    //if this unit fires projectiles, it then creates the arrow or other value and adds it to its list of projectiles fired recently, and that gets updated in its own method 
                                    FireProjectile(target, damage);
                                }

                            }//end of did attack


                            // IsDying also plays the death sound each time it returns true.
                            if (target.IsDying())//check to see if the target is dead after the blow 
                            {
                                target = null;//clear the unit
                                active = ActiveState.Follow;//go back to following route
                            }

                        }
                        else//when the target is in range, this happens, if the target went out of range, the unit sets its target to null and goes back to following
                        {
                            target = null;//clear the unit
                            active = ActiveState.Follow;//go back to following route
                        }

                    }//end of if target is null
                    
                     else
                    {
                        active = ActiveState.Follow;
                    }

                    break;//end of case: attack
                case ActiveState.Dying:

                    // UpdateEffects skips dying units, so status effects are cleared here instead.
                    // Otherwise they would stay attached and keep being drawn.
                    if (stun != null)//quick idea on dying units, this is just safe guard incase a unit still has a stun on death, because it isn't updated in the normal stun function
                    {
                        stun = null;
                    }

                    if (slow != null)
                    {
                        slow = null;
                    }

                    if (moveBuff != null)
                    {
                        moveBuff = null;
                    }

                    if (damageMod != null)
                    {
                        damageMod = null;
                    }

                    if (armorReduction != null)
                    {
                        armorReduction = null;
                    }

                    if (attackSpeedBuff != null)
                    {
                        attackSpeedBuff = null;
                    }
                    //Countdown to death
                    deathTimer -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                    // The unit stays Dying for deathTimer seconds, 5 by default, before it becomes
                    // Dead.
                    if (deathTimer <= 0)
                    {
                        active = ActiveState.Dead;
                    }
                    break;
                case ActiveState.Dead:
                    break;
                case ActiveState.Stunned:

                    break;
            }
            #endregion

            // The literal 75 is passed as foodLevel, but UpdateProjectile does not read that
            // parameter.
            UpdateProjectile(gameTime, 75, units);
            if (healthBar != null)
            {
                healthBar.Update(gameTime);
            }

        }
        public virtual void UpdateSplashAttack(GameTime gameTime, List<Unit> units, float splashRange)
        {
            // This path is used in place of Update. It fires the animation, computes the damage
            // and applies splash around the target's draw position, using the splashRange passed
            // in rather than the field.
            bool attacked = this.animationPlayer.Update(gameTime);
            SetExposureTime();
            UpdateEffects(gameTime);
            FixPosition();
            this.TargetPoint = UpdatePoint();

            if (this.target != null)
            {
                UpdateDamageTakenGUI(gameTime);

                if (attacked)
                {
                    float damage = CalculateDamage();
                    CheckSlow();
                    ApplyDamage(damage);
                    foreach (Unit u in units)
                    {
                        // The main target is excluded because it already took full damage through
                        // ApplyDamage.
                        if (u != target && !u.GetDeathState())
                        {
                            if (Distance(target.Position.X, u.Position.X) < splashRange)
                            {
                                float diff = Distance(target.Position.X, u.Position.X);
                                SplashDamage(damage * (1 - (diff / splashRange)), u);
                            }
                        }
                    }
                }
                if (target.IsDying())
                {
                    this.target = null;
                    this.active = ActiveState.Follow;
                }
            }
            else//This shouldn't happen
            {
                target = null;
                active = ActiveState.Follow;
            }
        }
        protected void UpdateDamageTakenGUI(GameTime gameTime)
        {
            if (hitTakenGUI.Count > 0)//updates how much damage a unit has taken
            {
                // At most one finished entry is removed per frame. The break avoids skipping the
                // item that shifts into slot i.
                for (int i = 0; i < hitTakenGUI.Count; i++)
                {
                    hitTakenGUI[i].Update(gameTime);//update the gui
                    if (hitTakenGUI[i].DoneDisplay())//check to see if its done, if it is, the gui is removed
                    {
                        hitTakenGUI.RemoveAt(i);//removes after gui is done displaying data
                        break;
                    }

                }
            }
        }
        protected void UpdateProjectile(GameTime gameTime, float foodLevel, List<Unit> units)
        {
            if (projectiles.Count > 0)//Check if the unit has shot any projectiles, which will stay on the unit untill they hit the target or the timer expires
            {

                // Only one projectile can be removed per frame. If several finish at once, the
                // last one marked wins and the rest go next frame. Removing inside the foreach
                // would throw.
                Ammunition.GameProjectile toRemove = null;//projectile to remove: Default null so when the foreach statement finishes this is checked for validity
                foreach (Ammunition.GameProjectile projectile in projectiles)//update all the fired projectiles
                {

                    if (!projectile.Update(gameTime))//If the projectile gets updated and returns false: the timer wore out and the projectile is trash
                    {
                        toRemove = projectile;//so remove it later if this happens (after foreach loop)
                    }

                    // A splash projectile bursts when it falls below its ground line, whether or
                    // not it hit. Like the landing in Projectile.Update it must be moving down, so
                    // a rock thrown from below a gate's ground line rises through it.
                    if (projectile.doesSplashDamage && projectile.Position.Y > projectile.groundPositionY && projectile.Velocity.Y > 0)//for cyclops units without attack delay, check projectile for splash damage
                    {
                        this.DoSplashDamage(projectile.TruePosition, this.damage, units);
                        toRemove = projectile;

                    }

                    // Hit tests are made only against this unit's current target. Projectiles in
                    // flight never hit other units.
                    if (target != null)//if the original unit that fired the projectile doesn't have a target get the other target before projectile hit the target
                    {

                        //First set bounds of the enemy target, based on their sprite size bc the rectangle needs a top left position not center position
                        float TargetBoundWidth = (target.animation.ImageWidth / 4f) * TitanTale.ScaleSize.X;
                        float TargetBoundHeight = (target.animation.ImageHeight / 4f) * TitanTale.ScaleSize.Y;

                        float ProjectileBoundWidth = 3 * TitanTale.ScaleSize.X;
                        float ProjectileBoundHeight = 3 * TitanTale.ScaleSize.Y;

                        // A door's bounds are scaled by ScaleSize a second time.
                        if (target.IsDoor())
                        {

                            TargetBoundWidth *= TitanTale.ScaleSize.X;
                            TargetBoundHeight *= TitanTale.ScaleSize.Y;
                        }

                        //Check if the Projectile exists within the unit texutre bounds
                        Rectangle targetBounds = new Rectangle((int)(target.TruePosition.X - (TargetBoundWidth)), (int)(target.TruePosition.Y - (TargetBoundHeight)), (int)(TargetBoundWidth * 2f), (int)(TargetBoundHeight * 2f));
                        Rectangle projectileBounds = new Rectangle((int)(projectile.TruePosition.X - ProjectileBoundWidth), (int)(projectile.TruePosition.Y - ProjectileBoundHeight), (int)(ProjectileBoundWidth * 2f), (int)(ProjectileBoundHeight * 2f));

                        // CanDamageTarget is false after a dodge, so a dodged projectile flies on
                        // without hitting again.
                        if ((projectile.CanDamageTarget() && (targetBounds.Intersects(projectileBounds))))//if the projectile and the target hit each other and the projectile is still able to deal damage, deal damage
                        {
                            bool didDodge = target.CheckDodgeAttack();//if the target dodged
                            // The dodge and block rolls are separate, each with its own random
                            // draw.
                            bool didCounter = target.CheckBlockAttack();//if the target blocked

                            if ((!didDodge) && (!didCounter))//if neither the target dodges nor interceps the projectile
                            {
                                CheckSlow();//check and apply slow if this unit has it
                                if (projectile.doesSplashDamage)//if projectile has sash property: projectile does splash damage at target position from hit
                                {
                                    DoSplashDamage(projectile.TruePosition, damage, units);
                                }
                                else//else just the single target takes damage.
                                {
                                    ApplyDamage(damage);
                                }

                                toRemove = projectile; //projectile hit, so project struck target so remove projectile from list
                            }
                            else
                            {
                                blocked = true;//flag to block if one of the attacks were unsuccesful
                                AvoidDamageMessage(damageColor);//notify the player that the attack failed and was intercepted or blocked
                                projectile.SetCanDamage(false);
                                // A dodged projectile stays in the list until it expires. A
                                // blocked one is removed now.
                                if (didCounter)//if the arrow was blocked, then the arrow is broken... and dropped/removed from the game
                                {
                                    toRemove = projectile;//takes the missle off the unit that fired it
                                }
                            }
                        }

                    }
                }

                if (toRemove != null)//if there was a projectile that needed to be removed
                {
                    projectiles.Remove(toRemove);//remove the missle after foreach completes... if not an exception will be thrown and player will cry
                }


            }

        }
        public Vector2 UpdatePoint()
        {
            Vector2 point;
            // The target point leads the unit by TargetOffset in its walking direction. Zero
            // movement counts as walking left.
            if (Movement > 0)//if unit is moving rightwards, target point is to the right of the unit to avoid following at middle of each unit
            {
                point = this.Position + new Vector2(TargetOffset, 0f);
            }
            else
            {
                point = this.Position + new Vector2(-TargetOffset, 0f);
            }

            return point;
        }
        protected virtual void PlayAttackSound()
        {

        }
        protected virtual void PlayDeathSound()
        {
            if (!IsDoor())
                SoundManager.PlaySoundAtPosition(position, SoundLibrary.GetDeathSound());
        }
        public void FixPosition()
        {
            // truePosition is in world space. position is truePosition shifted by the camera, for
            // drawing.
            position = truePosition - CameraData.Camera.MOVE_DIFFERENCE;
        }
        public Vector2 DoorPosition()
        {
            return new Vector2(targetPoint.X, targetPoint.Y + (TitanTale.ScreenSize.Y / 2));
        }
        #endregion
        #region Draw Methods
        internal virtual void Draw(SpriteBatch spriteBatch)
        {
            // Sprites face right by default and are flipped for units moving left or standing
            // still.
            if (movement > 0)
            {
                animationPlayer.Draw(spriteBatch, Position, SpriteEffects.None, this.ScaleSize, this.Origin, GetColor());
            }
            else
            {
                animationPlayer.Draw(spriteBatch, position, SpriteEffects.FlipHorizontally, this.ScaleSize, this.Origin, GetColor());
            }

            //Draw the projectiles fired.
            if (projectiles.Count > 0)
            {
                foreach (Ammunition.Projectile projectile in projectiles)
                {
                    projectile.Draw(spriteBatch);
                }
            }
            if (hitTakenGUI.Count > 0)
            {
                foreach (HitTakenGUI gui in hitTakenGUI)
                {
                    gui.Draw(Position, spriteBatch);
                }
            }
            //Draw status effects
            if (stun != null)
            {
                stun.Draw(spriteBatch);
            }
            if (slow != null)
            {
                slow.Draw(spriteBatch);
            }
            // The berserk state hides the movement buff icon.
            if (moveBuff != null && !berzerkFlag)//Doesn't Draw movebuff if in berzerk state.
            {
                moveBuff.Draw(spriteBatch, this);
            }
            if (attackSpeedBuff != null)
            {
                attackSpeedBuff.Draw(spriteBatch);
            }
            if (healthBar != null)
            {
                healthBar.Draw(spriteBatch);
            }
        }
        #endregion
        #region Death Checkers and setters
        public bool IsDead()
        {
            bool isDead = false;
            if (this.active == ActiveState.Dead)
            {
                isDead = true;
            }
            return isDead;
        }
        public bool IsDying()
        {
            bool isDead = false;
            if (this.active == ActiveState.Dying)
            {
                PlayDeathSound();//when monsters die, they play a special sound bc they aren't given as much time to die as towers.
                isDead = true;
            }

            return isDead;
        }
        public virtual bool IsDoor()
        {
            return false;
        }

        public virtual bool IsBoss()
        {
            return false;
        }
        public bool GetDeathState()//Unit is dead or dying
        {
            bool isDead = false;
            if (this.active == ActiveState.Dying || this.active == ActiveState.Dead)
            {
                isDead = true;
            }
            return isDead;
        }
        public void SetDeath()
        {
            this.active = ActiveState.Dying;
            DeathFlag = true;
        }
        #endregion
        #region Status Effect functions
        /// <summary>
        /// Stun, slow and buff timers tick only while alive. Stun switches to Stunned, and the unit
        /// returns to Follow when the stun ends, unless a knock-back is still in flight.
        /// </summary>
        public void UpdateEffects(GameTime gameTime)
        {
            if (!this.GetDeathState())
            {
                if (stun != null)
                {
                    if (!stun.Finished)
                    {
                        stun.Update(gameTime);
                    }
                    else
                    {
                        stun = null;
                    }
                }

                if (stun != null)
                {
                    if (this.active != ActiveState.Stunned)
                    {
                        this.active = ActiveState.Stunned;
                    }
                }
                else if (this.active == ActiveState.Stunned && !this.KnockBack)
                {
                    this.active = ActiveState.Follow;
                }

                this.UpdateSlow(gameTime);
                this.UpdateMovementBuff(gameTime);
                this.UpdateDamageBuff(gameTime);
                this.UpdateArmorBuff(gameTime);
                this.UpdateAttackSpeed(gameTime);
            }
        }
        internal void UpdateStun(GameTime gameTime, List<Unit> units)
        {
            FixPosition();
            TargetPoint = UpdatePoint();
            UpdateDamageTakenGUI(gameTime);
            UpdateProjectile(gameTime, this.foodLevel, units);

            UpdateEffects(gameTime);
            if (KnockBack)
            {
                // The knock-back vector is subtracted from the position. Y shrinks by gravity each
                // frame until its sign flips, so the unit rises, then falls, and lands once Y
                // reaches the stored ground line.
                TruePosition -= UpdateKnockBack(gameTime);
                if (TruePosition.Y >= GroundPositionY)
                {
                    KnockBack = false;
                    // A unit that lands goes to Attack. If it has no target, Update sends it back
                    // to Follow.
                    this.active = ActiveState.Attack;
                }
            }
        }
        internal void ApplyStun(float duration)
        {

            if (!GetDeathState())
            {
                if (stun != null)
                {
                    // A new stun replaces the current one only when it lasts longer than what is
                    // left. The replacement uses Position, while a fresh stun uses TruePosition.
                    if (stun.GetProgressDifference() < duration)
                    {
                        stun = new Stun(duration, this.Position, this);
                    }
                }
                else
                {
                    stun = new Stun(duration, this.TruePosition, this);
                }
            }
        }
        internal void CheckKnockBack()
        {
            if (this.canKnockBack)
            {
                int rand = TitanTale.random.Next(0, 100);//chance for knockback randomized from 0 to 100;
                // rand is 0-99 and the test is <=, so a chance of 0 still passes 1 roll in 100.
                if (rand <= KB.chance && !target.KnockBack)
                {
                    target.ApplyKnockBack(KB.distance, KB.height);
                }
            }
        }
        internal void CheckSlow()
        {
            if (this.CanSlow)
            {
                int rand = TitanTale.random.Next(0, 100);//chance for slow randomized from 0 to 100;
                if (rand <= this.SM.chance)
                {
                    target.ApplySlow(this.SM.duration, SM.slow);
                }
            }
        }

        internal void ApplySlow(float duration, float slowAmount)
        {
            if (this.slow != null)
            {
                // A stacked slow averages the old and new values. When the new duration is no
                // longer than what remains, the averaged value is kept only if it is no higher,
                // meaning a stronger slow.
                float newSlowAmount = ((this.slow.GetSlowEffect() + slowAmount) / 2);
                if (this.slow.GetProgressDifference() < duration)
                {
                    this.slow = new Slow(duration, newSlowAmount);
                }
                else
                {
                    if (newSlowAmount <= slow.GetSlowEffect())
                    {
                        slow.SetSlow(newSlowAmount);
                    }
                }
            }
            else
            {
                slow = new Slow(duration, slowAmount);
            }
        }
        internal void UpdateSlow(GameTime gameTime)
        {
            if (slow != null)
            {
                if (!slow.Finished)
                {
                    slow.Update(gameTime);
                    // The slow factor is copied into the speed multiplier every frame. The final
                    // frame where Finished is true leaves the last value until the slot is null.
                    MovementDeBuff = slow.GetSlowEffect();
                }
                else
                {
                    slow = null;
                }
            }
            else
            {
                MovementDeBuff = 1;
            }
        }
        internal void ApplyMovementBuff(float duration, float speedModification)
        {
            if (moveBuff != null)
            {
                // Buffs average the same way as slows, but a shorter re-application keeps only a
                // value at least as high.
                float newMoveBuff = ((moveBuff.GetMoveBuff() + speedModification) / 2);

                if (moveBuff.GetProgressDifference() < duration)
                {
                    moveBuff = new MoveBuff(duration, newMoveBuff);
                }
                else
                {
                    if (newMoveBuff >= moveBuff.GetMoveBuff())
                    {
                        moveBuff.SetMoveSpeed(newMoveBuff);
                    }
                }
            }
            else
            {
                moveBuff = new MoveBuff(duration, speedModification);
            }
        }

        internal void UpdateMovementBuff(GameTime gameTime)
        {
            if (moveBuff != null)
            {
                if (!moveBuff.Finished)
                {
                    moveBuff.Update(gameTime);
                    MovementBuff = moveBuff.GetMoveBuff();
                }
                else
                {
                    moveBuff = null;
                }
            }
            else
            {
                MovementBuff = 1;
            }
        }
        internal void ApplyArmorbuff(float duration, float armorValue)
        {
            if (armorReduction != null)
            {
                float newArmor = ((armorReduction.GetArmorDebuff() + armorValue) / 2);
                if (armorReduction.GetProgressDifference() < duration)
                {
                    // Unlike slow and move buff, a longer re-application uses the raw new value
                    // instead of the average. A shorter one always overwrites with the average.
                    armorReduction = new ArmorDebuff(duration, armorValue);
                }
                else
                {
                    armorReduction.SetArmor(newArmor);
                }
            }
            else
            {
                armorReduction = new ArmorDebuff(duration, armorValue);
            }
        }

        internal void UpdateArmorBuff(GameTime gameTime)
        {
            if (armorReduction != null)
            {
                if (!armorReduction.Finished)
                {
                    armorReduction.Update(gameTime);
                    ArmorDebuff = armorReduction.GetArmorDebuff();
                }
                else
                {
                    armorReduction = null;
                }
            }
            else
            {
                ArmorDebuff = 0;
            }
        }
        internal void ApplyDamageBuff(float duration, float damageIncrease)
        {
            if (damageMod != null)
            {
                float newDamageSpeed = ((damageMod.GetDamageBuff() + damageIncrease) / 2);
                if (damageMod.GetProgressDifference() < duration)
                {
                    damageMod = new DamageBuff(duration, newDamageSpeed);
                }
                else
                {
                    damageMod.SetDamage(newDamageSpeed);
                }
            }
            else
            {
                damageMod = new DamageBuff(duration, damageIncrease);
            }
        }

        internal void UpdateDamageBuff(GameTime gameTime)
        {
            if (damageMod != null)
            {
                if (!damageMod.Finished)
                {
                    damageMod.Update(gameTime);
                    DamageBuff = damageMod.GetDamageBuff();
                }
                else
                {
                    damageMod = null;
                }
            }
            else
            {
                DamageBuff = 1;
            }
        }
        internal void ApplyRageMode(float duration, float damageIncrease, float armorDecrease)
        {
            ApplyDamageBuff(duration, damageIncrease);
            ApplyArmorbuff(duration, armorDecrease);
        }
        internal void ApplyHeal(float heal)
        {
            if (!GetDeathState())
            {
                if (heal > 0)
                {

                    // Healing is capped at maxHealth, and the shown amount is the part actually
                    // healed. At full health it is 0 and no message is added.
                    if (Health + heal < maxHealth)
                    {
                        this.Health += heal;
                    }
                    else
                    {
                        heal = maxHealth - Health;
                        this.Health += heal;
                    }

                }

                if (heal > 0)
                {
                    string damageMsg = heal.ToString("0.00");
                    HitTakenGUI healingTaken = new HitTakenGUI(damageMsg, healColor);
                    this.hitTakenGUI.Add(healingTaken);
                }
            }
        }
        internal void ApplyAttackSpeedBuff(float duration, float ASBuff)
        {
            if (attackSpeedBuff != null)
            {
                float newAttackSpeedBuff = ((attackSpeedBuff.GetAttackSpeedBuff() + ASBuff) / 2);

                if (attackSpeedBuff.GetProgressDifference() < duration)
                {
                    // A longer re-application uses the raw new value, as with armor.
                    attackSpeedBuff = new AttackSpeedBuff(duration, ASBuff);
                }
                else
                {
                    attackSpeedBuff.SetAttackSpeed(newAttackSpeedBuff);
                }
            }
            else
            {
                attackSpeedBuff = new AttackSpeedBuff(duration, ASBuff);
            }
        }

        internal void UpdateAttackSpeed(GameTime gameTime)
        {
            if (attackSpeedBuff != null)
            {
                if (!attackSpeedBuff.Finished)
                {
                    attackSpeedBuff.Update(gameTime);
                    AttackSpeedIncrease = attackSpeedBuff.GetAttackSpeedBuff();
                }
                else
                {
                    attackSpeedBuff = null;
                }
            }
            else
            {
                AttackSpeedIncrease = 0;
            }
        }
        internal void ApplyFrenzy(float duration, float movementIncrease, float ASBuff)
        {
            ApplyMovementBuff(duration, movementIncrease);
            ApplyAttackSpeedBuff(duration, ASBuff);
        }
        internal virtual void HadesBuff(List<Unit> units)
        {
        }
        #endregion
        #region Avoid Functions
        internal bool CheckAvoidAttack()
        {
            bool returnStatement = false;
            int rand = TitanTale.random.Next(0, 100);
            // One roll is shared by dodge and block, so having both does not add to the chance.
            // Example: AvoidChance 20 avoids on rolls 0-20, 21 of 100.
            if (this.CanDodge)
            {
                if (rand <= this.AvoidChance)
                {
                    returnStatement= true;
                }
            }
            if (this.CanBlock)
            {
                if (rand <= this.AvoidChance)
                {
                    returnStatement = true;
                }
            }
            return returnStatement;
        }
        public bool CheckBlockAttack()
        {
            bool blocked = false;
            int rand = TitanTale.random.Next(0, 100);
            if (this.CanBlock)
            {
                if (rand <= this.AvoidChance)
                {
                    blocked = true;
                }
            }
            return blocked;
        }
        public bool CheckDodgeAttack()
        {
            bool didDodge = false;
            int rand = TitanTale.random.Next(0, 100);
            if (this.CanDodge)
            {//since a projectile and not the target dodges this doesn't matter who or the damage
                if (rand <= this.AvoidChance)
                {
                    didDodge = true;
                }
            }
            return didDodge;
        }

        #endregion
        protected virtual void FireProjectile(Unit target, float damage)
        {
            Console.WriteLine(this.GetType() + " fires a projectile but method is not yet implemented/overwritten in class.");
        }

        //when a projectile need to see where it will hit, this predicts that position
        public Vector2 PositionPredictIn(float time)
        {
            Vector2 predictedPosition = this.truePosition;

            // Only a following unit is predicted to move. Attacking, stunned and dying units are
            // expected to stay where they are.
            if (this.active == ActiveState.Follow)
            {
                float stunnedFor = 0;
                float slowedFor = 0;
                float movedFasterFor = 0;

                if (stun != null)
                {
                    stunnedFor = this.stun.Duration - this.stun.Progress;
                }
                if (slow != null)
                {
                    slowedFor = this.slow.Duration - this.slow.Progress;
                }
                if (moveBuff != null)
                {
                    movedFasterFor = this.moveBuff.Duration - this.moveBuff.Progress;
                }



                // Time spent stunned is taken off the slow and buff spans and off the total time.
                // Spans that go negative are clamped to zero below.
                if (stunnedFor > 0)
                {
                    slowedFor -= stunnedFor;
                    movedFasterFor -= stunnedFor;
                    time -= stunnedFor;
                }

                // Only the longer of the slow and buff spans keeps a remainder, and the shorter
                // one is zeroed. The overlap is counted as neither slowed nor sped up.
                if (slowedFor > movedFasterFor)
                {
                    slowedFor -= movedFasterFor;
                    movedFasterFor = 0;
                }
                else if (movedFasterFor > slowedFor)
                {
                    movedFasterFor -= slowedFor;
                    slowedFor = 0;
                }

                stunnedFor = stunnedFor < 0 ? 0 : stunnedFor;
                slowedFor = slowedFor < 0 ? 0 : slowedFor;
                movedFasterFor = movedFasterFor < 0 ? 0 : movedFasterFor;

                // Prediction in X only. Base travel is time * movement. The slowed span then adds
                // movement * slowedFor * -MovementDeBuff and the faster span adds movement *
                // movedFasterFor * (MovementBuff - 1). Example: movement 10, time 2, no stun or
                // buff, slowedFor 1, MovementDeBuff 0.5 gives 20 - 5 = 15. No ScaleSize factor is
                // applied, unlike the Follow step in Update.
                predictedPosition.X += ((movement * slowedFor * -MovementDeBuff) + (movement * movedFasterFor * (MovementBuff - 1)) + (time * movement));
            }

            return predictedPosition;
        }
        #region Effects
        internal virtual Color GetColor()
        {
            if (stun != null)
            {
                return Color.Gray;
            }
            return Color.White;
        }
        public static void Swap<T>(ref T First, ref T Second)
        {
            T Temp = First;
            First = Second;
            Second = Temp;
        }
        public void ApplyHitGIU(string message, Color textColor)
        {
            HitTakenGUI damageTakenMsg = new HitTakenGUI(message, textColor);
            // The message goes on the target, so target must be non-null.
            this.target.hitTakenGUI.Add(damageTakenMsg);
        }
        public void ApplyHitGIU(string message, Color textColor, Unit unit, bool isSlash)
        {
            if (!isSlash)
            {
                HitTakenGUI damageTakenMsg = new HitTakenGUI(message, textColor);
                unit.hitTakenGUI.Add(damageTakenMsg);
            }
            else//akhil slash double hit add and avoid change.
            {
                HitTakenGUI damageTakenMsg = new HitTakenGUI();
                unit.hitTakenGUI.Add(damageTakenMsg);
            }
        }
        public void AvoidDamageMessage(Color textColor)
        {
            // The label depends on whether the target can block, not on which roll succeeded.
            if (target.CanBlock)
            {
                ApplyHitGIU("Block", textColor);
            }
            else
            {
                ApplyHitGIU("Dodge", textColor);
            }
        }
        public float Distance(float A, float B)
        {
            float distance = A - B;
            if (distance < 0)
            {
                distance *= -1;
            }
            return distance;
        }
        public Vector2 UpdateKnockBack(GameTime gameTime)//eventually use gravity stat to allow gliding units to be floating in the air, for a while...
        {
            float elapsed = (gameTime.ElapsedGameTime.Milliseconds / 1000f);
            // x shrinks with drag each frame but KnockBackDistance is never reduced, so the
            // horizontal step is nearly constant per frame. y is stored back, giving a falling
            // height.
            float x = KnockBackDistance - (Drag * elapsed);
            float y = KnockUpHeight - (Gravity * elapsed); ;
            KnockUpHeight = y;
            return new Vector2(x, y);
        }
        public void ApplyKnockBack(float distance, float knockUp)
        {

            // Doors and bosses ignore regular knock-back. The charge overload below checks
            // immunity instead of boss status.
            if (!IsDoor() && !IsBoss())
            {
                if (Movement < 0)
                {
                    // The push direction is set by the knocked unit's own facing. It moves
                    // backwards opposite its walk because the vector is subtracted later.
                    distance *= -1;
                }

                KnockUpHeight = knockUp;
                KnockBackDistance = distance;
                KnockBack = true;

                GroundPositionY = truePosition.Y;
                active = ActiveState.Stunned;
            }

        }
        internal void ApplyKnockBack(AbilitiesStats.KnockBack charge)//for charge boss
        {
            if (!IsDoor() && !this.ImmuneToKnockBack)
            {
                if (Movement < 0)
                {
                    // This writes to the passed stats value, which is a local copy if KnockBack is
                    // a struct.
                    charge.distance = charge.distance * -1;
                }

                KnockUpHeight = charge.height;
                KnockBackDistance = charge.distance;
                KnockBack = true;

                GroundPositionY = truePosition.Y;
                active = ActiveState.Stunned;
            }
        }

        public bool EatFood(GameTime gameTime)
        {
            bool ate = false;

            consumptionProgress += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // The timer resets to 0 and does not carry the overshoot. It returns true at most once
            // per frame, after more than consumptionRate seconds.
            if (consumptionProgress > consumptionRate)
            {
                consumptionProgress = 0;
                ate = true;
            }

            return ate;
        }
        public virtual bool IsAjax()
        {
            return false;
        }
        public virtual bool IsAchilles()
        {
            return false;
        }

        public virtual bool IsHades()
        {
            return false;
        }
        #endregion
        #region Animation Methods
        public virtual void SetExposureTime()//computes the time the projectile will take to get to the enemy unit, if timing needs to be changed a new method needs to be created.
        {
            if (this.animationPlayer.PlayWholeSheet)
            {
                // The attack interval is split across the frames. Example: AttackSpeed 1.2, bonus
                // 0.2, 4 images per row gives 0.25 s per frame, so one attack per second. A bonus
                // at or above AttackSpeed gives zero or negative exposure.
                this.animation.ExposureTime = ((this.AttackSpeed - this.AttackSpeedIncrease) / (this.animationInfo.imagesPerRow * this.animationInfo.numberOfRows));
            }
            else
            {
                this.animation.ExposureTime = ((this.AttackSpeed - this.AttackSpeedIncrease) / (this.animationInfo.imagesPerRow));
            }
        }
        public virtual AnimationLibrary.AnimationInfo GetAnimationInfo(string type)//returns the animation info for the type of animation the unit is doing
        {
            return this.animationInfo;
        }
        public virtual Texture2D GetAnimationTexture(string type)//returns the proper texture for the animation, which is different for projectiles and for each unit with a sprite sheet
        {
            return TextureLibrary.Instance.DefaultTexture;
        }
        public void CheckWalkAnimation()
        {
            if (this.animationInfo.id != 0)//check to see if the walk animation is not the one on the unit, update it if it is
            {
                this.PlayWalkAnimation();
            }
        }
        public void CheckAttackAnimation()
        {
            if (this.animationInfo.id != 1)//check to see if the attack animation is not the one on the unit, update it if it is
            {
                this.PlayAttackAnimation();
            }
        }
        public void CheckDeathAnimation()
        {
            if (this.animationInfo.id != 2)//check to see if the death animation is not the one on the unit, update it if it is
            {
                this.PlayDeathAnimation();
            }
        }
        public void CheckBlockAnimation()
        {
            if (this.blocked && this.animationInfo.id != 3)
            {
                this.PlayBlockAnimation();
            }
        }
        public void BlockAnimationReset()
        {
            if (this.blocked && (animationPlayer.LastFrame == animationPlayer.ImageColumnIndex))
            {
                this.blocked = false;
            }
        }
        public void CheckBlockAttackAnimation()
        {
            if (this.animationInfo.id != 1 && (!blocked))//check to see if the attack animation is not the one on the unit, update it if it is and there is no block queued up
            {
                this.PlayAttackAnimation();
            }
        }
        internal virtual void PlayAttackAnimation()//plays the unit's attack animation
        {
        }
        internal virtual void PlayWalkAnimation()//plays the unit walk animation
        {
        }
        internal virtual void PlayDeathAnimation()//arbitrary units don't need a death animation.... this plays corpse exploding
        {
        }
        internal virtual void PlayBlockAnimation()//for dodge or block as they are the same animation
        {
        }
        public void PlayNewAnimation(AnimationLibrary.AnimationInfo info, bool playOnce)//plays an animation desribed by the settings in the animation info, changes the unit's actual animation state
        {
            animationPlayer.ChangeRow(animation, info, playOnce);
        }
        public void PlayNewAnimation(AnimationLibrary.AnimationInfo info, bool playAll, bool playOnce)//plays an animation desribed by the settings in the animation info, changes the unit's actual animation state
        {
            animationPlayer.PlayAll(animation, info, playAll, playOnce);
        }
        internal virtual void DrawHealthBar(SpriteBatch spriteBatch)
        {
            if (healthBar != null)
            {
                healthBar.Draw(spriteBatch);
            }
        }
        #endregion

    }
}
