/*
 * Runs a one-shot screen transition as a static state machine. An Initialize call arms it, Update
 * is called once per frame to step through start, fadeout, fadein and end, and Draw paints a
 * full-screen texture tinted by the current alpha only while fading. Initialize covers the screen
 * with black that ramps up and then down. InitializeLoading instead shows the loading texture at
 * full strength during the first phase and only fades it away. All state lives in shared static
 * fields, so starting a new transition restarts any one in progress.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;

namespace TitanTale.Transition
{
    public static class TransitionFadeOutIn
    {
        public enum TransitionFadeOutInState
        {
            start,
            fadeout,
            fadein,
            end
        }

        private const float GENERIC_TRANSITION_SPEED = 10.0f;

        static Color fill;

        static Texture2D texture;

        //if false, the texture is shown at full strength while fading out
        static bool fadeOut;

        static float fadeinSpeed;

        static float alpha = 0.0f;

        /// <summary>
        /// Sized once from TitanTale.ScreenSize, when the class is first used.
        /// </summary>
        static Rectangle fullScreen = new Rectangle(0, 0, (int)TitanTale.ScreenSize.X, (int)TitanTale.ScreenSize.Y);

        /// <summary>
        /// Starts at end, so Update and Draw do nothing until one of the Initialize methods runs.
        /// </summary>
        static TransitionFadeOutInState state = TransitionFadeOutInState.end;

        public static void Initialize()
        {
            state = TransitionFadeOutInState.start;
            texture = TextureLibrary.Instance.Black;
            fadeOut = true;
            fadeinSpeed = GENERIC_TRANSITION_SPEED;
        }

        public static void InitializeLoading()
        {
            state = TransitionFadeOutInState.start;
            texture = TextureLibrary.Instance.Loading;
            fadeOut = false;
            fadeinSpeed = GENERIC_TRANSITION_SPEED;
        }

        public static void InitializeLoading(float newspeed)
        {
            // The other overload resets fadeinSpeed, so the custom speed has to be set after
            // calling it.
            InitializeLoading();
            fadeinSpeed = newspeed;
        }

        public static TransitionFadeOutInState Update(GameTime gameTime)
        {
            // Seconds since the last frame. At 60 fps this is about 0.0167, so at speed 10 alpha
            // gains about 0.167 a frame and the first phase lasts about six frames.
            float elapsed = (float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000.0f;

            switch (state)
            {
                case TransitionFadeOutInState.start:
                    alpha = 0.0f;
                    state = TransitionFadeOutInState.fadeout;
                    break;
                case TransitionFadeOutInState.fadeout:
                    // fadeinSpeed drives this first phase, while the second phase below always
                    // uses GENERIC_TRANSITION_SPEED.
                    alpha += fadeinSpeed * elapsed;

                    if (alpha >= 1.0f)
                    {
                        alpha = 1.0f;
                        state = TransitionFadeOutInState.fadein;
                    }

                    if (fadeOut)
                        fill = Color.White * alpha;
                    else
                        fill = Color.White;
                    break;
                case TransitionFadeOutInState.fadein:
                    alpha -= GENERIC_TRANSITION_SPEED * elapsed;

                    if (alpha <= 0.0f)
                    {
                        alpha = 0.0f;
                        state = TransitionFadeOutInState.end;
                    }

                    fill = Color.White * alpha;
                    break;
                case TransitionFadeOutInState.end:
                    break;
            }

            return state;
        }

        public static void Draw(SpriteBatch spritebatch)
        {
            if (state == TransitionFadeOutInState.fadein || state == TransitionFadeOutInState.fadeout)
            {
                spritebatch.Begin();
                spritebatch.Draw(texture, fullScreen, null, fill, 0.0f, Vector2.Zero, SpriteEffects.None, 0.0f);
                spritebatch.End();
            }
        }
    }
}
