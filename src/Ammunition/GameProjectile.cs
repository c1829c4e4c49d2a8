/*
 * Projectile aimed at a unit and steered toward it in flight. Fire(Unit) sets a ground line at the
 * target's feet and aims at a randomly offset point using the fixed-travel-time solution. Each
 * Update then bends the velocity toward the target while the target lives and damage is enabled.
 * Update returns false once the projectile has sat on the ground long enough to be dropped.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using TitanTale.UnitClasses;

namespace TitanTale.Ammunition
{
    public class GameProjectile : ProjectileFixedTravelTime
    {
        protected float travelTime;
        protected Unit target;

        protected Vector2 startDir;
        protected float mag;
        protected bool splashDmg;
        protected bool canDmg = true;
        public bool doesSplashDamage { get { return splashDmg; } }
        public GameProjectile(SpriteBatch spriteBatch, Texture2D texture, Vector2 position, float time)
            : base(spriteBatch, texture, position, time)
        {
            weight = 20;
        }
        protected override bool Shoot(Vector2 target, Vector2 targetVelocity)
        {
            // Leads a moving target by the distance it covers during the fixed travel time.
            target += targetVelocity * time;
            return base.Shoot(target, targetVelocity);
        }
        public virtual bool Fire(Unit target)
        {
            return (!fired && Shoot(target));
        }
        protected virtual bool Shoot(Unit target)
        {
            this.target = target;
            // The ground line sits half the target's scaled image height below its TruePosition.Y.
            groundPositionY = target.TruePosition.Y + target.animation.ImageHeight / 2f * target.ScaleSize.Y;
            // The horizontal miss offset is Random.Next(-50, 50), so -50 to 49, scaled by
            // TitanTale.ScaleSize; passing a zero target velocity means no lead.
            return base.Shoot(target.TruePosition + (new Vector2(TitanTale.random.Next(-50, 50), 0.0f) * TitanTale.ScaleSize), Vector2.Zero);
        }

        public override bool Update(GameTime gameTime)
        {
            float dt = gameTime.ElapsedGameTime.Milliseconds / 1000f;
            // Accumulates from the first Update, even before firing, and drives the steering blend
            // below.
            travelTime += dt;
            if (fired)
            {
                // A zero startDir marks that the launch direction and speed have not yet been
                // captured.
                if (startDir == Vector2.Zero)
                {
                    startDir = velocity;
                    startDir.Normalize();
                    mag = velocity.Length();
                }

                bool hitGround = groundPositionY > -1.0f ? truePosition.Y >= groundPositionY && velocity.Y > 0 : false;
                if (hitGround)
                {
                    hitGroundLength -= dt;
                    if (hitGroundLength < 0)
                        return false;
                }
                else
                {
                    velocity.Y += GRAVITY * dt;

                    if (target != null)
                    {
                        if (!target.GetDeathState())
                        {
                            Vector2 diff = target.TruePosition - truePosition;
                            diff.Normalize();

                            // Linear blend from the launch direction toward the target direction
                            // by travelTime/time. For example, startDir (0.6,-0.8) and diff (1,0)
                            // at half the time give (0.8,-0.4), and with mag 200 the velocity
                            // becomes (160,-80).
                            Vector2 slerp = startDir + (diff - startDir) * (travelTime / time);
                            Vector2 slerpVelocity = slerp * mag;

                            // Steering is applied only if it keeps the horizontal direction,
                            // damage is enabled, horizontal speed exceeds 20, and the new Y
                            // velocity is larger, which means more downward on screen.
                            if (Math.Sign(slerpVelocity.X) == Math.Sign(velocity.X) && CanDamageTarget() && Math.Abs(slerpVelocity.X) > 20 && slerpVelocity.Y > velocity.Y)
                                velocity = slerp * mag;
                        }
                    }
                    truePosition += velocity * dt;
                }
                FixPosition();

            }
            return true;
        }

        public void SetCanDamage(bool canDmg)
        {
            this.canDmg = canDmg;
        }
        public bool CanDamageTarget()
        {
            return canDmg;
        }
    }
}
