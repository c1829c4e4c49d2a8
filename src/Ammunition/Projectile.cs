/*
 * Base two-dimensional projectile that keeps a world position and velocity and draws itself
 * rotated along its velocity. It turns the world position into a screen position by subtracting
 * the camera offset. Subclasses supply the aim in Shoot, and Fire calls it only while not yet
 * fired. Each Update applies gravity until the projectile reaches its ground line, then counts
 * down hitGroundLength and returns false when that runs out.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using TitanTale.CameraData;

namespace TitanTale.Ammunition
{
    public class Projectile
    {
        protected const double DEG_TO_RAD = 0.01745329251994329500;
        protected const double RAD_TO_DEG = 57.29577951308232000000;
        protected const float _GRAVITY = 9.8f;
        protected Vector2 position;
        internal Vector2 Position { get { return position; } }
        protected Vector2 truePosition;
        internal Vector2 TruePosition { get { return truePosition; } }
        protected Vector2 velocity;
        internal Vector2 Velocity { get { return velocity; } }
        protected float time;
        protected float angle;
        protected float speed;
        protected float damage;

        //Weight in KG.
        protected float weight = 40;
        /// <summary>
        /// Gravity scales with weight: the default of 40 gives 392 units per second squared.
        /// </summary>
        protected float GRAVITY { get { return _GRAVITY * weight; } }

        /// <summary>
        /// Captured at construction; Draw(Color) uses it, while Draw(SpriteBatch) reads
        /// TitanTale.ScaleSize on each call.
        /// </summary>
        protected Vector2 scale = TitanTale.ScaleSize;

        protected SpriteBatch spriteBatch;
        protected Texture2D texture;
        protected bool fired;
        protected Vector2 ORIGIN
        {
            get
            {
                return new Vector2((float)texture.Width / 2.0f, (float)texture.Height / 2.0f);
            }
        }
        protected float ROTATION
        {
            get
            {
                float adjVel = velocity.X != 0 ? velocity.X : 0.0000000001f;
                // Replacing a zero X velocity with a tiny positive value keeps the division
                // finite; the result is atan(vy/vx) plus π.
                return (float)(Math.Atan(velocity.Y / adjVel) + Math.PI);
            }
        }
        protected SpriteEffects EFFECT
        {
            get
            {
                // Drawn unflipped when moving left and flipped when moving right or standing
                // still.
                return (velocity.X < 0) == true ? SpriteEffects.None : SpriteEffects.FlipHorizontally;
            }
        }
        public Rectangle BoundingBox
        {
            get
            {
                // Box in screen coordinates at the unscaled texture size.
                return new Rectangle((int)(position.X - ORIGIN.X), (int)(position.Y - ORIGIN.Y), texture.Width, texture.Height);
            }
        }
        /// <summary>
        /// A value of -1 means no ground line; only values above -1 enable landing.
        /// </summary>
        internal float groundPositionY = -1;
        /// <summary>
        /// Seconds a landed projectile stays before Update returns false.
        /// </summary>
        internal float hitGroundLength = 5;
        public Projectile(SpriteBatch spriteBatch, Texture2D texture, Vector2 position)
        {
            this.spriteBatch = spriteBatch;
            this.texture = texture;
            truePosition = position;
            this.position = truePosition;
            velocity = Vector2.Zero;
        }
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, null, Color.White, ROTATION, ORIGIN, TitanTale.ScaleSize, EFFECT, 0);
        }

        public void Draw(Color color)
        {
            spriteBatch.Draw(texture, position, null, color, ROTATION, ORIGIN, scale, EFFECT, 0);
        }
        public bool Fire(Vector2 target, Vector2 targetVelocity)
        {
            if (!fired)
                return Shoot(target, targetVelocity);
            return false;
        }
        protected virtual bool Shoot(Vector2 target, Vector2 targetVelocity)
        {
            // The base class has no aim, so a plain Projectile never fires.
            return false;
        }
        public virtual bool Update(GameTime gameTime)
        {
            // The Milliseconds component of the elapsed time, in seconds; for example, 16 ms gives
            // 0.016.
            float dt = gameTime.ElapsedGameTime.Milliseconds / 1000f;
            // Landed when a ground line is set, the world Y is at or below it (Y grows downward),
            // and the projectile is falling.
            bool hitGround = groundPositionY > -1.0f ? truePosition.Y >= groundPositionY && velocity.Y > 0 : false;
            if(fired)
            {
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

                FixPosition();
            }
            return true;
        }
        protected bool CheckIfVelocityIsANumber()
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                fired = false;
                velocity = Vector2.Zero;
                return false;
            }
        }
        protected void FixPosition()
        {
            // Called after each move so the drawn position follows the camera.
            position = truePosition - Camera.MOVE_DIFFERENCE;
        }
    }
}
