/*
 * Drives a level's background from touch input: each frame Update hands the level the camera's
 * latest displacement and map progress, then either drags the camera with the first touch or,
 * after a swipe gesture arrives through the gesture overload of UpdatePause, glides it
 * horizontally for a few frames. The swipeMove flag and slowSpeed countdown are shared by Update
 * and both UpdatePause overloads, so a swipe begun while paused carries on in Update. Drawing is
 * forwarded to the level.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using TitanTale.Levels;
using TitanTale.UnitClasses;

namespace TitanTale.CameraData
{
    public class DynamicGameBackground
    {
        bool playingBackground = false;
        bool swipeMove = false;
        Vector2 screenAcceleration = new Vector2();
        float savedDeltaX;
        Level currentLevel;
        float slowSpeed =.01f;

        public DynamicGameBackground(Level level)
        {
            currentLevel = level;
        }

        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            // Read before this frame's drag or glide, so the level receives the displacement
            // captured at the start of the frame.
            Vector2 lastDisplacement = Camera.CameraMoveDifference();

            currentLevel.Update(gameTime, lastDisplacement, Camera.CameraDistancePercentAcrossMap());
            
            if (!swipeMove)
            {
                if (currentTouch.Count > 0)
                {
                    if (currentTouch[0].State == TouchLocationState.Moved)
                    {
                        // Only touches above 380 scaled pixels drag the camera; with ScaleSize.Y
                        // 1.5 the cut-off is y 570.
                        if (currentTouch[0].Position.Y < 380 * TitanTale.ScaleSize.Y)
                        {
                            // The finger delta is inverted and multiplied by 3.2: a drag from x
                            // 200 to x 180 moves the camera by +64 on X.
                            Camera.Move(new Vector2((previousTouch.Position.X - currentTouch[0].Position.X) * 3.2f, (previousTouch.Position.Y - currentTouch[0].Position.Y) * 3.2f));
                            return;
                        }
                    }
                }
            }
            else
            {
                Camera.Move(new Vector2(savedDeltaX * .000016f, 0));
                // slowSpeed only counts frames: from .01 it reaches zero after about ten steps of
                // .001, then the glide ends and the counter resets.
                slowSpeed -= .001f;
                if (slowSpeed <= 0)
                {
                    swipeMove = false;
                    slowSpeed = .01f;
                }
            }
        }

        public void UpdatePause(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            if (!swipeMove)
            {
                if (currentTouch.Count > 0)
                {
                    if (currentTouch[0].State == TouchLocationState.Moved)
                    {
                        Camera.Move(new Vector2((previousTouch.Position.X - currentTouch[0].Position.X) * 3.2f, (previousTouch.Position.Y - currentTouch[0].Position.Y) * 3.2f));
                        return;
                    }
                }
            }
            else
            {
                Camera.Move(new Vector2(savedDeltaX * .000016f, 0));
                slowSpeed -= .001f;
                if (slowSpeed <= 0)
                {
                    swipeMove = false;
                    slowSpeed = .01f;
                }
            }
        }

        public void UpdatePause(GameTime gameTime, GestureSample gesture)
        {
            swipeMove = true;
            savedDeltaX = gesture.Delta.X;
            screenAcceleration.Y = 0;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            currentLevel.Draw(spriteBatch);
        }

        internal void DrawNavBar(SpriteBatch spriteBatch, List<Unit> playerUnits, List<Unit> AIUnits)
        {
             currentLevel.DrawNavBar(spriteBatch, playerUnits, AIUnits);
        }

        internal void DrawNavTutorial(SpriteBatch spriteBatch)
        {
            currentLevel.DrawNav(spriteBatch);
        }
    }
}
