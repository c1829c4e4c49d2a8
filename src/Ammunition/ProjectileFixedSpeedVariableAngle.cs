/*
 * Fired at a fixed speed. Shoot solves for the launch angle that reaches the target, and mirrors
 * the horizontal velocity when the target lies to the left.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace TitanTale.Ammunition
{
    public class ProjectileFixedSpeedVariableAngle : Projectile
    {
        public ProjectileFixedSpeedVariableAngle(SpriteBatch spriteBatch, Texture2D texture, Vector2 position, float speed)
            : base(spriteBatch, texture, position)
        {
            this.speed = speed;
        }
        protected override bool Shoot(Vector2 target, Vector2 targetVelocity)
        {
            float xTarget = target.X - position.X;
            float yTarget = target.Y - position.Y;

            fired = true;

            bool negX = false;
            if (xTarget < 0)
            {
                negX = true;
                xTarget = System.Math.Abs(xTarget);
            }
            // Flipped so that up is positive for the angle formula.
            yTarget *= -1;

            double part1 = GRAVITY * xTarget * xTarget + 2 * yTarget * (speed * speed);
            double part2 = (Math.Pow((double)speed, 4)) - (GRAVITY * part1);
            // Taking the plus root picks the steeper of the two arcs; the target can be reached
            // only if part2 is not negative. For example, speed 300, gravity 392, xTarget 100 and
            // yTarget 0 give an angle of about 77°.
            double part3 = (speed * speed) + Math.Sqrt(part2);

            double part4 = (GRAVITY * xTarget);

            angle = (float)Math.Atan(part3 / part4);

            velocity.X = (float)(System.Math.Cos(angle) * speed);
            velocity.Y = (float)(System.Math.Sin(angle) * -speed);

            if (negX == true)
                velocity.X *= -1;

            return CheckIfVelocityIsANumber();
        }
    }
}
