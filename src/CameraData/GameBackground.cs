/*
 * Builds and scrolls a seven-layer parallax background with a map bar that shows the camera's
 * place across the map. The constructor fixes the bar and dot positions and fills the layers.
 * Update turns a finger drag into a horizontal camera move, passes the camera's resulting
 * displacement to every layer and moves the dot. A swipe received by the gesture overload of
 * UpdatePause sets swipeMove, so the next Update or UpdatePause calls glide the camera for a few
 * frames. Draw paints the layers in list order, then the bar and dot.
 */
using System.Collections.Generic;
using TitanTale.NeededAssets;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using TitanTale;

namespace TitanTale.CameraData
{
    public class GameBackground
    {
        Vector2 ourBarPosition;
        Vector2 ourDotTruePosition;
        Vector2 ourDotPosition;
        bool playingBackground = false;
        List<Layer> layers;
        bool swipeMove = false;
        Vector2 screenAcceleration = new Vector2();
        float savedDeltaX = 0;
        float slowSpeed =.01f;
        
        public GameBackground()
        {
            ourBarPosition = new Vector2(TitanTale.ScreenSize.X / 2 - TextureLibrary.Instance.MapBar.Width * TitanTale.ScaleSize.X / 2, 30 * TitanTale.ScaleSize.Y);
            
            // The dot's base sits 5 scaled pixels right of and 2 above the bar's corner; its X is
            // then offset by (bar width + 10) scaled pixels times the camera's map fraction.
            // Example: bar width 300, ScaleSize.X 1 and fraction 0.5 give 155 past the base.
            ourDotTruePosition = new Vector2(ourBarPosition.X + 5 * TitanTale.ScaleSize.X, ourBarPosition.Y - 2 * TitanTale.ScaleSize.Y);
            ourDotPosition.Y = ourDotTruePosition.Y;
            ourDotPosition.X = (TextureLibrary.Instance.MapBar.Width + 10) * TitanTale.ScaleSize.X * Camera.CameraDistancePercentAcrossMap() + ourDotTruePosition.X;

            // Speeds are the share of camera displacement each layer follows: the sky at 0 stays
            // fixed and the ground at .80 moves with 80% of it; every layer but the sky is tiled.
            layers = new List<Layer>();
            layers.Add(new Layer(0f));
            layers.Add(new Layer(.008f, true));
            layers.Add(new Layer(.02f, true));
            layers.Add(new Layer(.08f, true));
            layers.Add(new Layer(.30f, true));
            layers.Add(new Layer(.60f, true));
            layers.Add(new Layer(.80f, true));

            // Sprites go in by layer index, not in call order, so drawing order is set by the
            // layer list above.
            layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.Sky01, Vector2.Zero));
            layers[1].Sprites.Add(new Sprite(TextureLibrary.Instance.BackMountains, Vector2.Zero));
            layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.MidMountains, Vector2.Zero));
            layers[6].Sprites.Add(new Sprite(TextureLibrary.Instance.Ground, Vector2.Zero));
            layers[5].Sprites.Add(new Sprite(TextureLibrary.Instance.MiddleGround, Vector2.Zero));
            layers[4].Sprites.Add(new Sprite(TextureLibrary.Instance.FrontMountains, Vector2.Zero));
            layers[2].Sprites.Add(new Sprite(TextureLibrary.Instance.MidMountains, Vector2.Zero));
        }

        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            if (!swipeMove)
            {
                if (currentTouch.Count > 0)
                {
                    if (currentTouch[0].State == TouchLocationState.Moved)
                    {
                        // Only horizontal drag counts here, scaled by ScaleSize.X: a drag from x
                        // 200 to 180 at scale 1 moves the camera +64.
                        Camera.Move(new Vector2((previousTouch.Position.X - currentTouch[0].Position.X) * (3.2f * TitanTale.ScaleSize.X), 0));

                        // Read after the move, so the layers and the dot follow this frame's drag.
                        Vector2 lastDisplacement = Camera.CameraMoveDifference();

                        for (int i = 0; i < layers.Count; i++)
                        {
                            layers[i].UpdatePosition(lastDisplacement);
                        }

                        //this is to move our dot
                        ourDotPosition.X = (TextureLibrary.Instance.MapBar.Width + 10) * TitanTale.ScaleSize.X * Camera.CameraDistancePercentAcrossMap() + ourDotTruePosition.X;
                    }
                }
            }
            else
            {
                Camera.Move(new Vector2(savedDeltaX * .000016f, 0));
                // slowSpeed only counts the glide's frames: about ten steps of .001 from .01, then
                // swipeMove clears and the counter resets.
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
                        // The paused drag uses the plain 3.2 factor, without ScaleSize, and leaves
                        // the layers and the dot where they are.
                        Camera.Move(new Vector2((previousTouch.Position.X - currentTouch[0].Position.X) * 3.2f, 0));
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
            // Only the gesture's X delta is kept; the glide moves the camera by it times .000016
            // per frame, so a delta of 2000 gives 0.032.
            savedDeltaX = gesture.Delta.X;
            screenAcceleration.Y = 0;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            foreach (Layer layer in layers)
            {
                layer.Draw(spriteBatch);
            }
            spriteBatch.Draw(TextureLibrary.Instance.MapBar, ourBarPosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1);
            spriteBatch.Draw(TextureLibrary.Instance.MapLocationDot, ourDotPosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1);
        }

        /// <summary>
        /// Draws the layers alone, without the map bar and dot.
        /// </summary>
        public void DrawBetter(GameTime gameTime, SpriteBatch spriteBatch)
        {
            foreach (Layer layer in layers)
            {
                layer.Draw(spriteBatch);
            }
        }
    }
}
