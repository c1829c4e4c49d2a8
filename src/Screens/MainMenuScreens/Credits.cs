/*
 * Shows the credits screen, drawing the menu background with a Back button in its own sprite
 * batch. BackHit returns the main menu to MenuScreen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using TitanTale.GUI;
using TitanTale.NeededAssets;

namespace TitanTale.Screens.MainMenuScreens
{
    class Credits
    {
        Button backButton;

        public Credits()
        {
         
        }

        /// <summary>
        /// Creates the back button, so this must run before Update or Draw.
        /// </summary>
        public void Initialize()
        {
          
            backButton = new Button("MeleeUnits", new Vector2(100f, 100f), "Back", this, false, 0f);
        }

        public void LoadContent(Microsoft.Xna.Framework.Content.ContentManager Content)
        {
          
        }
        Vector2 position = Vector2.Zero;

        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            backButton.Update(gameTime, currentTouch, previousTouch);
        }

        /// <summary>
        /// Begins and ends its own batch, so the caller must not have one open.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();

            spriteBatch.Draw(TextureLibrary.Instance.MenuScreen, position, Color.White);
            
            backButton.Draw(spriteBatch);

            spriteBatch.End();
        }

        /// <summary>
        /// Switches the shared menu state so the main menu shows its start screen again.
        /// </summary>
        public void BackHit()
        {
            MainMenuScreen.menuState = MenuState.MenuScreen;
        }
    }
}
