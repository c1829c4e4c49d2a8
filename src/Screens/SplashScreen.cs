/*
 * Shows a splash image and spreads further texture loading over frames using the loaded counter.
 * The first Draw moves loaded from 0 to 1, so the image is drawn at least once before loading
 * starts. The next Update loads five texture groups and moves loaded to 2. leaveScreen then
 * returns true, whatever the touches are.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using TitanTale.NeededAssets;

namespace TitanTale.Screens
{
    class SplashScreen
    {
        float elapsedTime = 0;
        float maxTime = 20;
        float xLocation = 100;
        Texture2D splashScreen;
        Texture2D scaleGuy;
        /// <summary>
        /// Step counter: 0 means not yet drawn, 1 means drawn and waiting to load, and 2 means
        /// loading is done.
        /// </summary>
        int loaded = 0;
        
        public SplashScreen()
        {
        }

        public void Initialize()
        {
        }

        public void LoadContent(ContentManager Content)
        {

            // Must run before the first Draw, or the texture field is still null.
            splashScreen = Content.Load<Texture2D>("Backgrounds/ScreenBackgrounds/dreamCloudSplash");

           
        }

        public void Update(GameTime gameTime)
        {

            // Runs only once, because loaded moves past 1 straight after the loads.
            if (loaded == 1)
            {
                TextureLibrary.Instance.LoadVillageButtons();
                TextureLibrary.Instance.LoadUnlockingButtons();
                TextureLibrary.Instance.LoadMisc3();
                TextureLibrary.Instance.LoadMisc4();
                TextureLibrary.Instance.LoadGUIButtons();
                loaded++;
            }

                // Adds milliseconds each frame, so after one second at 60 frames it holds about
                // 1000.
                elapsedTime += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

         
            

            
        }
       
        public void Draw(SpriteBatch spriteBatch)
        {
            // Opens and closes its own batch, so the caller must not already have Begin open when
            // calling Draw.
            spriteBatch.Begin();

            spriteBatch.Draw(splashScreen, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1);

            if (loaded == 0)
            { loaded ++; }

            spriteBatch.End();
        }

        public bool leaveScreen(TouchCollection currentTouch)
        {

            if (loaded == 2)
            {
                return true;
            }

            return false;
        }

    }
}
