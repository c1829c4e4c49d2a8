/*
 * Spreads the game's texture loading across many frames so a progress bar can be drawn in between.
 * Update and Draw take turns through loadingState: Draw picks the next step from the current
 * percent, and Update runs that step's loads, raises percent and parks in WaitingToDraw until the
 * next Draw. Each step therefore runs only after a frame showing the previous progress has been
 * drawn. LoadContent must run before the first Draw, because Draw uses the textures and bar
 * position it sets up.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using TitanTale.NeededAssets;

namespace TitanTale.Screens
{
    class FasterLoader
    {
        ContentManager Content;
        /// <summary>
        /// Steps in load order. SetUpLoading is the enum's default and therefore the starting
        /// state; FinishedLoading marks the end, and WaitingToDraw makes Update do nothing until
        /// Draw chooses the next step.
        /// </summary>
        public enum LoadingState
        {
            SetUpLoading,
            LoadMiscPart1,
            LoadMiscPart2,
            LoadMiscPart3,
            LoadMiscPart4,
            LoadStoryPart1,
            LoadStoryPart2,
            LoadPlayerUnitsPart1,
            LoadPlayerUnitsPart2,
            LoadEnemyUnitsPart1,
            LoadEnemyUnitsPart2,
            LoadChapter1Background,
            LoadChapter2Background,
            LoadChapter3Background,
            LoadChapter4Background,
            LoadChapter5Background,
            LoadChapter6Background,
            LoadExtra,
            FinishedLoading,
            WaitingToDraw
        }
        /// <summary>
        /// Fraction of the bar to fill, 0 to 1. Each value Update sets must equal one of Draw's
        /// thresholds; a step setting 0.12 instead of 0.1 would make Draw pick LoadMiscPart3 and
        /// skip LoadMiscPart2.
        /// </summary>
        float percent = 0;
        public LoadingState loadingState;
        Texture2D loadBarOutline;
        Texture2D loadBar;
        Texture2D background;
        Texture2D companySplash;

        Vector2 barPlacement;

        int updateTimes = 0, drawTimes = 0;

        public FasterLoader(ContentManager Content)
        {
            this.Content = Content;
        }

        /// <summary>
        /// Loads only the three textures the loading screen itself needs, then works out where the
        /// bar goes.
        /// </summary>
        public void LoadContent()
        {
            loadBarOutline = Content.Load<Texture2D>("Misc/loadBarOutline");
            loadBar = Content.Load<Texture2D>("Misc/loadBar");
            background = Content.Load<Texture2D>("Backgrounds/ScreenBackgrounds/titlecardAndroid");

            // X is half the scaled ideal width minus half the scaled outline width, which centers
            // the outline; Y is 400 ideal units down. Example: ideal width 1280, scale 1 and a
            // 600-wide outline give X = 640 - 300 = 340.
            barPlacement = new Vector2(TitanTale.idealScreenSize.X / 2 * TitanTale.ScaleSize.X - loadBarOutline.Width * TitanTale.ScaleSize.X / 2, 400 * TitanTale.ScaleSize.Y);
        }

        public void Update(GameTime gameTime)
        {
            // Runs at most one loading step per call; after it, WaitingToDraw makes further calls
            // do nothing until Draw sets the next step.
            switch (loadingState)
            {
                case LoadingState.SetUpLoading:
                    // Keeps the bar empty so the next Draw starts the chain at LoadMiscPart1.
                    percent = 0;
                    break;
                case LoadingState.LoadMiscPart1:
                    
                    percent = 0.1f;
                    TextureLibrary.Instance.LoadMisc1();
                    TextureLibrary.Instance.LoadTutorial();
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadMiscPart2:
                    percent = 0.15f;
                    TextureLibrary.Instance.LoadMisc2();
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                // This and several later steps load nothing and only move the bar forward one
                // notch.
                case LoadingState.LoadMiscPart3:
                    percent = 0.2f;
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadMiscPart4:
                    percent = 0.25f;
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadStoryPart1:
                    percent = 0.3f;
                    TextureLibrary.Instance.LoadStoryImagesOne();
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadStoryPart2:
                    percent = 0.4f;
                    TextureLibrary.Instance.LoadStoryImagesTwo();
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadPlayerUnitsPart1:
                    percent = .45f;
                    TextureLibrary.Instance.LoadPlayerUnitsPartOne();
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadPlayerUnitsPart2:
                    percent = .5f;
                    TextureLibrary.Instance.LoadPlayerUnitsPartTwo();
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadEnemyUnitsPart1:
                    percent = .55f;
                    TextureLibrary.Instance.LoadEnemyUnitsPartOne();
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadEnemyUnitsPart2:
                    percent = .6f;
                    TextureLibrary.Instance.LoadEnemyUnitsPartTwo();
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadChapter1Background:
                    percent = .65f;
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadChapter2Background:
                    percent = .7f;
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadChapter3Background:
                    percent = .75f;
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                // The fourth and fifth background steps call LoadChapterTwo and LoadChapterOne
                // respectively.
                case LoadingState.LoadChapter4Background:
                    percent = .8f;
                    TextureLibrary.Instance.LoadChapterTwo();
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadChapter5Background:
                    percent = .9f;
                    TextureLibrary.Instance.LoadChapterOne();
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                case LoadingState.LoadChapter6Background:
                    // A full bar sends Draw to FinishedLoading, for which Update has no case.
                    percent = 1;
                    loadingState = LoadingState.WaitingToDraw;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Draws the background and bar and also advances loadingState from percent, so loading
        /// only proceeds while this keeps being called.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            drawTimes++;
            spriteBatch.Begin();

            spriteBatch.Draw(background, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

            // Each threshold equals the percent set by one Update step, so the chain moves forward
            // one step per frame. Example: after LoadStoryPart1 sets 0.3, every check fails until
            // percent <= .3f and LoadStoryPart2 is chosen next. Only a value above 0.9, the final
            // 1, ends loading.
            if (percent <= 0)
            {
                loadingState = LoadingState.LoadMiscPart1;
            }
            else if (percent <= .1f)
            {
                loadingState = LoadingState.LoadMiscPart2;
            }
            else if (percent <= .15f)
            {
                loadingState = LoadingState.LoadMiscPart3;
            }
            else if (percent <= .2f)
            {
                loadingState = LoadingState.LoadMiscPart4;
            }
            else if (percent <= .25f)
            {
                loadingState = LoadingState.LoadStoryPart1;
            }
            else if (percent <= .3f)
            {
                loadingState = LoadingState.LoadStoryPart2;
            }
            else if (percent <= .4f)
            {
                loadingState = LoadingState.LoadPlayerUnitsPart1;
            }
            else if (percent <= .45f)
            {
                loadingState = LoadingState.LoadPlayerUnitsPart2;
            }
            else if (percent <= .5f)
            {
                loadingState = LoadingState.LoadEnemyUnitsPart1;
            }
            else if (percent <= .55f)
            {
                loadingState = LoadingState.LoadEnemyUnitsPart2;
            }
            else if (percent <= .6f)
            {
                loadingState = LoadingState.LoadChapter1Background;
            }
            else if (percent <= .65f)
            {
                loadingState = LoadingState.LoadChapter2Background;
            }
            else if (percent <= .7f)
            {
                loadingState = LoadingState.LoadChapter3Background;
            }
            else if (percent <= .75f)
            {
                loadingState = LoadingState.LoadChapter4Background;
            }
            else if (percent <= .8f)
            {
                loadingState = LoadingState.LoadChapter5Background;
            }
            else if (percent <= .9f)
            {
                loadingState = LoadingState.LoadChapter6Background;
            }
            else
            {
                loadingState = LoadingState.FinishedLoading;
            }

            // Outline and fill share the same position and scale, so the partial fill starts at
            // the outline's left edge.
            spriteBatch.Draw(loadBarOutline, barPlacement, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1);
            // Only the left part of the fill texture is drawn. Example: percent 0.5, width 400
            // gives a 200-pixel source width, which is then scaled by ScaleSize.
            spriteBatch.Draw(loadBar, barPlacement, new Rectangle(0, 0, (int)(percent * loadBar.Width), (loadBar.Height)), Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 1);


            spriteBatch.End();
        }
    }
}
