/*
 * A pause menu that draws a full-screen backdrop with resume, exit, music and sound-effect
 * buttons, and switches to a confirmation prompt when exit is pressed. Music and sound effects
 * each have an on button and an off button at the same spot. Update and Draw pick the one that
 * matches Settings, so only one of each pair is live. While promptUp is set, input goes only to
 * the prompt and the menu itself is not drawn. Confirming leaves for the campaign map or the main
 * menu, depending on whether a campaign controller was given.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using TitanTale.NeededAssets;
using TitanTale.NeededAssests;
using TitanTale.Screens;
using TitanTale.Screens.MainMenuScreens;

namespace TitanTale.GUI
{
    class Menu
    {
        InvisibleButton[] buttons;
        Button[] menuButtons;
        Prompt prompt;
        bool promptUp;
        int buttonCount = 2;

        GameController controller;
        CampaignController chapterSelect;

        /// <summary>
        /// This is read at construction, so the texture library must be loaded before a Menu is
        /// created.
        /// </summary>
        Texture2D pauseMenu = TextureLibrary.Instance.PauseMenu;

        Rectangle[] optionDisplayPositions;
        public Menu(GameController controller, CampaignController chapterSelect)
        {
            promptUp = false;
            buttons = new InvisibleButton[buttonCount];
            menuButtons = new Button[6];
            // Each button sits 175 scaled units left of screen centre, in rows at 160, 220, 280
            // and 340 scaled units down. For an 800-wide screen at scale 1, x is 225.
            menuButtons[0] = new Button("PlayButtonMenu", new Vector2(TitanTale.ScreenSize.X * 0.5f - (175) * TitanTale.ScaleSize.X, 160 * TitanTale.ScaleSize.Y), "Resume", this, false, 0f);
            menuButtons[1] = new Button("ExitButtonMenu", new Vector2(TitanTale.ScreenSize.X * 0.5f - (175) * TitanTale.ScaleSize.X, 340 * TitanTale.ScaleSize.Y), "Exit", this, false, 0f);
            menuButtons[2] = new Button("MusicOnMenuButton", new Vector2(TitanTale.ScreenSize.X * 0.5f - (175) * TitanTale.ScaleSize.X, 220 * TitanTale.ScaleSize.Y), "Background", this, false, 0f);
            menuButtons[3] = new Button("MusicOffMenuButton", new Vector2(TitanTale.ScreenSize.X * 0.5f - (175) * TitanTale.ScaleSize.X, 220 * TitanTale.ScaleSize.Y), "Background", this, false, 0f);
            menuButtons[4] = new Button("SoundFXOnMenuButton", new Vector2(TitanTale.ScreenSize.X * 0.5f - (175) * TitanTale.ScaleSize.X, 280 * TitanTale.ScaleSize.Y), "SFX", this, false, 0f);
            menuButtons[5] = new Button("SoundFXOffMenuButton", new Vector2(TitanTale.ScreenSize.X * 0.5f - (175) * TitanTale.ScaleSize.X, 280 * TitanTale.ScaleSize.Y), "SFX", this, false, 0f);
            this.controller = controller;
            this.chapterSelect = chapterSelect;

            prompt = new Prompt(this);
        }
        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            // Each frame, either the menu buttons or the prompt get input, never both, so a tap on
            // the prompt cannot also hit a button beneath it.
            if (!promptUp)
            {
                menuButtons[0].Update(gameTime, currentTouch, previousTouch);
                menuButtons[1].Update(gameTime, currentTouch, previousTouch);
                if (Settings.settings.backgroundMusic)
                {
                    menuButtons[2].Update(gameTime, currentTouch, previousTouch);
                }
                else
                {
                    menuButtons[3].Update(gameTime, currentTouch, previousTouch);
                }
                if (Settings.settings.soundEffects)
                {
                    menuButtons[4].Update(gameTime, currentTouch, previousTouch);
                }
                else
                {
                    menuButtons[5].Update(gameTime, currentTouch, previousTouch);
                }
            }
            else
            {
                prompt.Update(gameTime, currentTouch, previousTouch);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (promptUp)
            {
                if (prompt != null)
                {
                    prompt.Draw(spriteBatch);
                }
            }
            else
            {
                spriteBatch.Draw(pauseMenu, new Rectangle(0, 0, (int)TitanTale.ScreenSize.X, (int)TitanTale.ScreenSize.Y), Color.White);
                menuButtons[0].Draw(spriteBatch);
                menuButtons[1].Draw(spriteBatch);
                if (Settings.settings.backgroundMusic)
                {
                    menuButtons[2].Draw(spriteBatch);
                }
                else
                {
                    menuButtons[3].Draw(spriteBatch);
                }
                if (Settings.settings.soundEffects)
                {
                    menuButtons[4].Draw(spriteBatch);
                }
                else
                {
                    menuButtons[5].Draw(spriteBatch);
                }
            }
        }

        /// <summary>
        /// These public methods are the button names given in the constructor followed by Hit, the
        /// pattern InvisibleButton.Update looks up by reflection. Keep them public, parameterless
        /// and matched to those names.
        /// </summary>
        public void ResumeHit()
        {
            controller.Pause(false);
        }

        public void SFXHit()
        {
            controller.SFX();
        }
        public void BackgroundHit()
        {
            controller.BackgroundSound();
        }
        /// <summary>
        /// Raising the prompt only sets the flag; the next Update routes input to the prompt.
        /// </summary>
        public void ExitHit()
        {
            promptUp = true;
        }

        /// <summary>
        /// chapterSelect is the link back to the campaign. When it is present, the menu state,
        /// campaign state, camera limits and camera position are set for its map; otherwise play
        /// returns to the main menu screen.
        /// </summary>
        public void PromptConfirm()
        {
            if (chapterSelect != null)
            {
                MainMenuScreen.menuState = MenuState.CampaginSelection;
                CampaignController.campaignState = NeededAssests.CampaignState.Map;
                CameraData.Camera.SetCamera(chapterSelect.cameraLimits, chapterSelect.cameraPosition);
            }
            else
            {
                MainMenuScreen.menuState = MenuState.MenuScreen;
            }
        }
        public void PromptOut()
        {
            promptUp = false;
        }
    }
}
