using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

using TitanTale.CameraData;

namespace TitanTale.UnitClasses.Abilities
{
    /// <summary>
    /// Base for timed powers and status effects. Finished turns true once Progress reaches
    /// Duration, so a zero duration finishes on the first Update.
    /// </summary>
    class BaseAbilities
    {
        //Properties
        Vector2 position;

        Vector2 truePosition;

        float progress;

        float duration; //how long this power lasts for...if zero, one-time use

        bool finished;

        string name = "Ability";

        public Animation animation;

        public AnimationPlayer animationPlayer = new AnimationPlayer();

        public AnimationLibrary.AnimationInfo info;

        public Vector2 Position
        {
            set { position = value; }
            get { return position; }
        }

        public Vector2 TruePosition
        {
            set { truePosition = value; }
            get { return truePosition; }
        }

        public float Progress
        {
            set { progress = value; }
            get { return progress; }
        }

        public float Duration
        {
            set { duration = value; }
            get { return duration; }
        }

        public bool Finished
        {
            set { finished = value; }
            get { return finished; }
        }

        public string Name
        {
            set { name = value; }
            get { return name; }
        }

        /// <summary>
        /// Camera offset is only reapplied when an animation exists; without one, Position stays as
        /// last set.
        /// </summary>
        public virtual void Update (GameTime gameTime)
        {
            if (animation != null)
            {
                animationPlayer.Update(gameTime);

                FixPosition();
            }
            Progress += (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (Progress >= Duration)
                Finished = true;
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            // Drawn 100 scaled pixels below Position with origin (50, 50).
            if (animation != null) 
                animationPlayer.Draw(spriteBatch, new Vector2(Position.X, Position.Y + 100 * TitanTale.ScaleSize.Y), SpriteEffects.None, TitanTale.ScaleSize, new Vector2(50, 50), Color.White);
        }

        /// <summary>
        /// Works with Power Class
        /// </summary>
        public virtual void ApplyEffect (List<Unit> units)
        {
            
        }

        public virtual void ApplyEffect ( Unit units)
        {
            
        }

        /// <summary>
        /// used for casting units
        /// </summary>
        public virtual float GetProgressDifference()
        {
            // Time left before the effect ends; passed to units as the length of a buff applied
            // now.
            return Duration - Progress;
        }

        /// <summary>
        /// handles the camera flashy effect of offsetting the camera position
        /// </summary>
        public void FixPosition()
        {
            // Position is the on-screen copy of truePosition after the camera shake offset; set
            // TruePosition, not Position.
            position = truePosition - Camera.MOVE_DIFFERENCE;
        }

        /// <summary>
        /// Gets the value of how much the unit slow speed will be
        /// </summary>
        public virtual float GetSlowEffect()
        {
            return 0.0f;
        }

        public virtual float GetMoveBuff()
        {
            return 0.0f;
        }

        /// <summary>
        /// Gets the value of damage modification
        /// </summary>
        public virtual float GetDamageBuff()
        {
            return 0.0f;
        }

        /// <summary>
        /// Gets the value of armor modification (normally 0.0f)
        /// </summary>
        public virtual float GetArmorDebuff()
        {
            return 0.0f;
        }

        public virtual float GetAttackSpeedBuff()
        {
            return 0.0f;
        }
    }
}
