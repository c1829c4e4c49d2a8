/*
 * Runs a timed story screen: Update scrolls a story image and a quote image upward, fades both
 * out, then fades in the next chapter's title, moving through the inherited state values in that
 * order. Draw reads the same state to decide which images to render and at what opacity, so it
 * shows whatever step Update last reached. A separate timer stops MediaPlayer after songDuration
 * seconds, whatever the state. Positions and speed are multiplied by TitanTale.ScaleSize.Y, so the
 * layout and timing stay the same on any screen height.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace TitanTale.Story.Chapters
{
    class Chapter1:Chapter
    {
        /// <summary>
        /// Top-left corners in screen pixels. The quote starts 240 scaled pixels below the story,
        /// and both move up at the same speed while reading.
        /// </summary>
        Vector2 storyPosition, quotePosition;
                
        /// <summary>
        /// Seconds added on every Update in any state; compared with songDuration to stop the
        /// music.
        /// </summary>
        float elapsedTime;
        float songDuration = 55; //Measured in seconds

        public Chapter1() 
        {
            SetUp();

            // Places the story 200 scaled pixels above the bottom edge. For example, with a
            // 480-pixel screen height and ScaleSize.Y of 1, the story starts at 280 and the quote
            // at 520.
            storyPosition = new Vector2(0,TitanTale.ScreenSize.Y - (200 * TitanTale.ScaleSize.Y));
            quotePosition = new Vector2(0, storyPosition.Y + (240 * TitanTale.ScaleSize.Y));

            voiceOver = NeededAssets.SoundLibrary.Chapter1VoiceOver;

            // Pixels per second, scaled with screen height so the scroll takes the same number of
            // seconds on any screen.
            scrollSpeed = 15.20508f * TitanTale.ScaleSize.Y;
        }

        public override void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previouchTouch)
        {
            base.Update(gameTime, currentTouch, previouchTouch);

            elapsedTime += (float)gameTime.ElapsedGameTime.TotalSeconds;  
            // Once the limit is passed, Stop is called again on every later Update.
            if (elapsedTime >= songDuration) { MediaPlayer.Stop(); }
            
            switch (StoryState)
            {
                case State.Reading:
                    // Multiplying by the frame's seconds keeps the scroll rate independent of
                    // frame rate.
                    storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;

                    // The quote stops once it passes the top edge, and the fade check runs only in
                    // the else branch, so fading can't begin before the quote reaches the top.
                    // Using the example numbers, the quote passes 0 after about 520 / 15.205 ≈
                    // 34.2 s. The story passes -360 after about 640 / 15.205 ≈ 42.1 s, and fading
                    // begins then.
                    if (quotePosition.Y >= 0) { quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds; }
                    else { if (storyPosition.Y + (360f * TitanTale.ScaleSize.Y) < 0) { storyState = State.StoryFadingOut; } }
                    break;

                case State.StoryFadingOut:
                    storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (quotePosition.Y >= 0) { quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds; }

                    // Opacity drops in frame-sized steps, so it can end slightly below 0 before
                    // the state changes.
                    storyOpacity -= (fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds);
                    if (storyOpacity <= 0) { storyState = Chapter.State.TitleFadingIn; }

                    break;

                case Chapter.State.TitleFadingIn:
                    titleOpacity += (fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds);
                    if (titleOpacity >= 1) { storyState = State.WaitingToPlay; }

                    break;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);

            // Any state not listed here draws nothing beyond what base.Draw renders.
            switch (StoryState)
            {
                case State.Reading:
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter1Story, storyPosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter1TitanQuote, quotePosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case State.StoryFadingOut:
                    // Color.White scaled by storyOpacity fades both images together.
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter1Story, storyPosition, null, Color.White * storyOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter1TitanQuote, quotePosition, null, Color.White * storyOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case Chapter.State.TitleFadingIn:
                    // The next chapter's title covers the screen from the origin, its opacity
                    // rising with titleOpacity. In WaitingToPlay it is drawn fully opaque.
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter2Title, Vector2.Zero, null, Color.White * titleOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case Chapter.State.WaitingToPlay:
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter2Title, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;
            }
        }
    }
}
