/*
 * Fired so that it reaches the target after exactly time seconds. Shoot solves the horizontal and
 * vertical launch speeds under constant gravity.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace TitanTale.Ammunition
{
    public class ProjectileFixedTravelTime : Projectile
    {

        public ProjectileFixedTravelTime(SpriteBatch spriteBatch, Texture2D texture, Vector2 position, float time) : base(spriteBatch, texture, position)
        {
            this.time = time;
        }
        protected override bool Shoot(Vector2 target, Vector2 targetVelocity)
        {
            if (time <= 0)
            {
                // Guards the divisions by time below.
                time = 0.1f;
            }
            fired = true;

            bool negX = false;

            float xTarget = target.X - truePosition.X;

            if (xTarget < 0)
            {
                negX = true;
                xTarget = System.Math.Abs(xTarget);
            }

            float speedX = xTarget / time;
            // Derived from target.Y = y0 + vy·t + ½·g·t². For example, gravity 196, t 1 and the
            // same height give vy = -98, so the projectile rises and returns at t = 1.
            float speedY = target.Y + 0.5f * -GRAVITY * time * time - truePosition.Y;

            speedY /= time;

            velocity.X = speedX;
            velocity.Y = speedY;

            if (negX == true)
                velocity.X *= -1;

            return CheckIfVelocityIsANumber();
        }
    }
}
