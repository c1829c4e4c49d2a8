/*
 * Shows an info card for a campaign level: an optional full-screen picture, a half-transparent
 * dark panel with wrapped text, a row of up to three stars, and Back and Continue buttons that
 * forward to the CampaignController. The constructor builds the stars and buttons once. Each
 * Initialize call sets the text, and the longer overload also sets the picture and how many stars
 * are lit. Update re-wraps and recentres the text every frame from baseInfo, so a new Initialize
 * shows on the next Update.
 */
using TitanTale;
using TitanTale.ArcadeScore.CampaignScore;
using TitanTale.GUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using TitanTale.NeededAssets;
using TitanTale.NeededAssests;
using Microsoft.Xna.Framework.Audio;

namespace TitanTale.Story
{
    class ChapterInfo
    {
        TextBehaviour text = new TextBehaviour();
        SpriteFont font;
        
        Button[] navButtons;
        int buttonCount = 2;

        CampaignController controller;

        string currentInfo = "";
        string baseInfo = "";
        Vector2 msgPos;

        //for images
        Texture2D textureToDisplay;
        /// <summary>
        /// Both rectangles are computed from ScreenSize when the object is created, so later
        /// changes to the screen size are not seen.
        /// </summary>
        Rectangle fullscreenRect = new Rectangle(0, 0, (int)TitanTale.ScreenSize.X, (int)TitanTale.ScreenSize.Y);

        Rectangle textRect = new Rectangle((int)(TitanTale.ScreenSize.X * 0.1f), (int)(TitanTale.ScreenSize.Y * 0.6f), (int)(TitanTale.ScreenSize.X * 0.8f), (int)(TitanTale.ScreenSize.Y * 0.35f));
        /// <summary>
        /// Black at half alpha; drawn over the Blank texture in textRect to darken the area behind
        /// the text.
        /// </summary>
        Color color = new Color(0f, 0f, 0f, 0.5f);

        Star[] stars;

        public ChapterInfo(CampaignController controller)
        {
            stars = new Star[3];
            // The spacing is the star width plus 10 scaled units. Star i sits at x = ScreenSize.X
            // - offset * (i + 1), so with a 40-wide star, scale 1 and an 800-wide screen, the
            // stars sit at 750, 700 and 650, from right to left.
            int offset = (int)(TextureLibrary.Instance.Star.Width + 10 * TitanTale.ScaleSize.X);
            for (int i = 0; i < 3; i++) 
            {
                stars[i] = new Star(false, new Vector2(TitanTale.ScreenSize.X - offset - (offset * i), TextureLibrary.Instance.Star.Height * TitanTale.ScaleSize.Y));   
            }

            font = TextureLibrary.Instance.ScriptFont;
            this.controller = controller;
            navButtons = new Button[buttonCount];
            navButtons[0] = new Button("BackButton", new Vector2(0, TitanTale.ScreenSize.Y), "Back", this);
            navButtons[1] = new Button("PlayButton", new Vector2(TitanTale.ScreenSize.X - 100 * TitanTale.ScaleSize.X, TitanTale.ScreenSize.Y), "Continue", this);

            msgPos = new Vector2(100, 100);
        }

        /// <summary>
        /// Does not touch textureToDisplay, so a picture set by an earlier call stays on screen.
        /// </summary>
        public void Initialize(string info, int chapterIndex, int levelIndex)
        {
            baseInfo = info;
            

        }

        public void Initialize(string info, int chapterIndex, int levelIndex, Texture2D texture, int starLevel)
        {
            Initialize(info, chapterIndex, levelIndex);
            textureToDisplay = texture;


            // The first starLevel stars are lit: 0 lights none, and 3 or more lights all of them.
            for (int i = 0; i < 3; i++)
            {
                if(i < starLevel)
                    stars[i].Active = true;
                else 
                    stars[i].Active = false;
            
            }

        }
        
        public void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch) 
        {
            // Wraps at 600 scaled units. Until the first Update, currentInfo is empty and Draw
            // shows no text.
            currentInfo = text.WrapText(font, baseInfo, 600 * TitanTale.ScaleSize.X);
            // Centres on the measured width, and places the top at 65% of the screen height,
            // inside the panel, which starts at 60%.
            msgPos = new Vector2(TitanTale.ScreenSize.X / 2 - font.MeasureString(currentInfo).X / 2, TitanTale.ScreenSize.Y * 0.65f);

            foreach (Button button in navButtons) 
            {
                button.Update(gameTime, currentTouch, previousTouch);
            }
            

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (textureToDisplay != null) 
            {
                spriteBatch.Draw(textureToDisplay, fullscreenRect, Color.White);
            }

            spriteBatch.Draw(TextureLibrary.Instance.Blank, textRect, color);
            spriteBatch.DrawString(font, currentInfo, msgPos, Color.White);
            foreach (Button button in navButtons) 
            {
                button.Draw(spriteBatch);
            }

            foreach (Star star in stars) 
            {
                star.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Both handlers only forward to the controller, which decides where to go next.
        /// </summary>
        public void BackHit() 
        {
            controller.BackButton();
        }

        public void ContinueHit() 
        {
            controller.ContinueButton();
        }
    }
}
