/*
 * Shows a floating piece of combat feedback: either a text label that drifts away from an anchor
 * point for half a second, or a static slash image. The owner calls Update each frame to move the
 * label and count down its lifetime, calls Draw each frame with the current anchor, and calls
 * DoneDisplay to learn when to drop it. Text labels get a one-pixel black outline from
 * DrawBorderText.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using Microsoft.Xna.Framework.Content;

namespace TitanTale.UnitClasses
    {
    public class HitTakenGUI
        {
        internal const float DURATION = 0.5f;
        internal const int SPEED = 100;
        public static System.Random randomizer = new System.Random();
        private Vector2 positionOffset;
        private Vector2 truePosition;
        private Vector2 position;
        private Vector2 trajectory;

        private bool active;
        private float timeElapsed;

        private string damageText;
        private Color GuiColor;

        private SpriteFont hitFont = TextureLibrary.Instance.DamageFont;
        private Texture2D slashTexture;
        private float slashRotation;

        private bool isImage;

        public HitTakenGUI(string message, Color textColor)
            {
            isImage = false;
            GuiColor = textColor;
            damageText = message;
            positionOffset = Vector2.Zero;
            active = true;
            // Next(-2, 2) returns -2, -1, 0 or 1, so the horizontal factor lies between -2 and 1.
            // After scaling by SPEED the label starts rising at 100 pixels per second and moving
            // up to 200 pixels per second sideways, mostly to the left.
            trajectory = new Vector2((float)randomizer.NextDouble() * randomizer.Next(-2, 2), -1);
            trajectory *= SPEED;
            }

        /// <summary>
        /// Only the image flag is set; active stays false, so DoneDisplay reports this instance as
        /// finished straight away.
        /// </summary>
        public HitTakenGUI()
            {
            isImage = true;
            }

        public void Draw(Vector2 pos, SpriteBatch spriteBatch)
            {
            if (!isImage)
                {
                // The offset is added to the anchor passed in on every call, so the label keeps
                // following a moving unit while it drifts.
                truePosition = pos;
                position = truePosition + positionOffset;

                DrawBorderText(damageText, position, spriteBatch, GuiColor);
                }
            else
                spriteBatch.Draw(slashTexture, pos, null, Color.White, slashRotation, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            }

        public void Update(GameTime gameTime)
            {
            if (active)
                { // if the GUI Object is active update its behaviour.
                // timeElapsed starts at 0, so the first call only arms the half-second countdown;
                // movement begins on the next call.
                if (timeElapsed == 0)
                    {
                    timeElapsed = DURATION; //This happens only once
                    return;
                    }

                // Milliseconds is the millisecond part of the frame time, converted here to
                // seconds.
                float elapsed = gameTime.ElapsedGameTime.Milliseconds / 1000f;
                timeElapsed -= elapsed;
                if (timeElapsed <= 0)
                    { // when duration runs out GUI object is no longer active
                    active = false;
                    }

                positionOffset += trajectory * elapsed;
                // Gravity of 200 pixels per second squared cuts the upward speed of 100 to 0 over
                // the 0.5 s lifetime, so the label rises about 25 pixels and slows to a stop.
                trajectory.Y += 200 * elapsed;
                }
            }

        public bool DoneDisplay()
            {
            return !active;
            }
        
        public void DrawBorderText(string text, 
            Vector2 position, 
            SpriteBatch spriteBatch, 
            Color mainColor)
            {
            SpriteFont font = TextureLibrary.Instance.GameFont;

            // Four black copies shifted one unscaled pixel diagonally form the outline. The
            // coloured copy is drawn last, so it sits on top at the same layer depth.
            spriteBatch.DrawString(font, text, new Vector2(position.X+1, position.Y +1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

            spriteBatch.DrawString(font, text, new Vector2(position.X + 1, position.Y -1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

            spriteBatch.DrawString(font, text, new Vector2(position.X -1, position.Y +1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, text, new Vector2(position.X -1, position.Y -1), Color.Black, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

            spriteBatch.DrawString(font, text, position, mainColor, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
            }
        }
    }
