/*
 * Fired at a fixed launch angle given in degrees. Shoot solves for the speed that makes the arc
 * pass through the target, and mirrors the horizontal velocity when the target lies to the left.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace TitanTale.Ammunition
{
    public class ProjectileFixedAngleVariableSpeed : Projectile
    {
        public ProjectileFixedAngleVariableSpeed(SpriteBatch spriteBatch, Texture2D texture, Vector2 position, float angle)
            : base(spriteBatch, texture, position)
        {
            this.angle = angle;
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

            angle = (float)(angle * DEG_TO_RAD);
            // Solves for speed from the launch angle, with screen Y growing downward; it needs
            // yTarget + tan(angle)·xTarget > 0. For example, 45°, xTarget 100, yTarget 0 and
            // gravity 392 give a speed of about 198.
            speed = (float)(xTarget / ((Math.Cos(angle) * Math.Sqrt(2.0f * (yTarget + System.Math.Tan(angle) * xTarget) / GRAVITY))));
            velocity.X = (float)(System.Math.Cos(angle) * speed);
            velocity.Y = (float)(System.Math.Sin(angle) * -speed);

            if (negX == true)
                velocity.X *= -1;
            return CheckIfVelocityIsANumber();
        }
    }
}
