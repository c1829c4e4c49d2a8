/*
 * Runs a settings screen with two on/off toggles, background music and sound effects, plus an
 * invisible back area. Initialize loads the saved flags into the static settings field and builds
 * four buttons in two pairs that share a position. Update and Draw each pick one button from each
 * pair by the current flag, so only the button that matches the state is shown and takes touches.
 * The static BackgroundHit and EffectHit each flip one flag and write the whole struct back
 * through SaveManager. Initialize must run before Update or Draw, because the buttons are created
 * there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using TitanTale;
using TitanTale.GUI;
using TitanTale.NeededAssets;
using TitanTale.Save;

namespace TitanTale.Screens.MainMenuScreens
{
    public class Settings
    {
        InvisibleButton backButton;

        Button backgroundButton;
        Button soundEffectButton;

        Button[] menuButtons;
        /// <summary>
        /// Static, so the static toggle handlers can change it without an instance; every
        /// Initialize replaces it with a fresh load from the save.
        /// </summary>
        public static SettingsParams settings;

        Rectangle[] optionDisplayPositions;

        /// <summary>
        /// A value type: a toggle changes the static field in place, but a copy taken earlier
        /// elsewhere will not see later changes.
        /// </summary>
        public struct SettingsParams
        {
            public bool backgroundMusic; //0
            public bool soundEffects; //1
        }
        
        public Settings()
        {
        }

        public void Initialize()
        {
            // A square 100 units on a side in the bottom-left corner, scaled; with ScaleSize (1,1)
            // and ScreenSize.Y 480 it is (0, 380, 100, 100).
            backButton = new InvisibleButton(new Rectangle(0, (int)(TitanTale.ScreenSize.Y - 100 * TitanTale.ScaleSize.Y), (int)(100 * TitanTale.ScaleSize.X), (int)(100 * TitanTale.ScaleSize.Y)), "Back", this, false);

            settings = SaveManager.LoadGameSettings();

            optionDisplayPositions = new Rectangle[2];
            optionDisplayPositions[0] = new Rectangle((int)(740 * TitanTale.ScaleSize.X), (int)(200 * TitanTale.ScaleSize.Y), (int)(50 * TitanTale.ScaleSize.X), (int)(50 * TitanTale.ScaleSize.Y));
            optionDisplayPositions[1] = new Rectangle((int)(740 * TitanTale.ScaleSize.X), (int)(350 * TitanTale.ScaleSize.Y), (int)(50 * TitanTale.ScaleSize.X), (int)(50 * TitanTale.ScaleSize.Y));

            // Indexes 0 and 1 are music on and off at y 280, and 2 and 3 are effects on and off at
            // y 380. With an 800-wide screen at scale 1, x is 400 - 175 = 225.
            menuButtons = new Button[4];
            menuButtons[0] = new Button("MusicOnMenuButton", new Vector2(TitanTale.ScreenSize.X * 0.5f - 175 * TitanTale.ScaleSize.X, 280 * TitanTale.ScaleSize.Y), "Background", this);
            menuButtons[1] = new Button("MusicOffMenuButton", new Vector2(TitanTale.ScreenSize.X * 0.5f - 175 * TitanTale.ScaleSize.X, 280 * TitanTale.ScaleSize.Y), "Background", this);
            menuButtons[2] = new Button("SoundFXOnMenuButton", new Vector2(TitanTale.ScreenSize.X * 0.5f - 175 * TitanTale.ScaleSize.X, 380 * TitanTale.ScaleSize.Y), "Effect", this);
            menuButtons[3] = new Button("SoundFXOffMenuButton", new Vector2(TitanTale.ScreenSize.X * 0.5f - 175 * TitanTale.ScaleSize.X, 380 * TitanTale.ScaleSize.Y), "Effect", this);
        }

        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            backButton.Update(gameTime, currentTouch, previousTouch);


            // Only the button for the current state is updated, so its hidden twin never reacts to
            // the same touch.
            if (settings.backgroundMusic)
                menuButtons[0].Update(gameTime, currentTouch, previousTouch);
            else
                menuButtons[1].Update(gameTime, currentTouch, previousTouch);

            if (settings.soundEffects)
                menuButtons[2].Update(gameTime, currentTouch, previousTouch);
            else
                menuButtons[3].Update(gameTime, currentTouch, previousTouch);

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(TextureLibrary.Instance.SettingsScreen, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

            // Uses the same choice as Update, so the button on screen is the one taking input.
            if (settings.backgroundMusic)
                menuButtons[0].Draw(spriteBatch);
            else
                menuButtons[1].Draw(spriteBatch);

            if (settings.soundEffects)
                menuButtons[2].Draw(spriteBatch);
            else
                menuButtons[3].Draw(spriteBatch);
        }
        
        /// <summary>
        /// Only switches the menu state; there is nothing left to save, because each toggle has
        /// already been written.
        /// </summary>
        public void BackHit()
        {
            MainMenuScreen.menuState = MenuState.MenuScreen;
        }

        public static void BackgroundHit()
        {
            // Inverts the flag: true becomes false and false becomes true.
            if (settings.backgroundMusic)
            settings.backgroundMusic = false;
        else
            settings.backgroundMusic = true;

          // Saved right after every toggle, so leaving the screen needs no save step.
          SaveManager.SaveGameSettings(settings);
        }

        public static void EffectHit()
        {
            if (settings.soundEffects)
            settings.soundEffects = false;
        else
            settings.soundEffects = true;

          SaveManager.SaveGameSettings(settings);
        }
    }
}
