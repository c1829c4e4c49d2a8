/*
 * A spinning catapult rock. It keeps the inherited fixed-travel-time aim but replaces the flight
 * step with plain ballistic motion that does no steering. It draws itself with its own accumulated
 * spin instead of the velocity-based angle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace TitanTale.Ammunition
{
    public class CatapultRock : GameProjectile
    {
        private float rotation;

        private float rotationSpeed;

        public CatapultRock(SpriteBatch spriteBatch, Texture2D texture, Vector2 position, float time)
            : base(spriteBatch, texture, position, time)
        {
            // Removed from play a tenth of a second after landing, instead of after the inherited
            // five seconds.
            hitGroundLength = 0.1f;
            splashDmg = true;
            // Gravity is 9.8 times weight, so this rock falls at 2940 units per second squared.
            weight = 300f;

            // Spin rate in radians per second, random in [0, π).
            rotationSpeed = (float)(Math.PI * TitanTale.random.NextDouble());
        }
        public override bool Update(GameTime gameTime)
        {
            float dt = gameTime.ElapsedGameTime.Milliseconds / 1000f;
            travelTime += dt;
            if (fired)
            {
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

                    truePosition += velocity * dt;
                }
                // Spins in the direction of horizontal travel, and keeps spinning while resting on
                // the ground because velocity is no longer changed there.
                rotation += Math.Sign(velocity.X) * rotationSpeed * dt;
                FixPosition();

            }
            return true;
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, null, Color.White, rotation, ORIGIN, scale, EFFECT, 0);
        }
    }
}
