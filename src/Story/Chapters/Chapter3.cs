/*
 * Shows a timed story screen in three steps: scroll a story image and a quote image upward, fade
 * them out, then fade in the following chapter's title. Update changes positions, opacities and
 * the inherited state. Draw renders according to that state, so the two methods share the position
 * and opacity fields. A running timer stops MediaPlayer after songDuration seconds, independently
 * of the state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace TitanTale.Story.Chapters
{
    class Chapter3:Chapter
    {
        /// <summary>
        /// Pixel positions of the story and quote images. The quote begins 240 scaled pixels below
        /// the story, which starts at the top edge.
        /// </summary>
        Vector2 storyPosition, quotePosition;

        /// <summary>
        /// Accumulates frame seconds in every state; compared with songDuration each Update.
        /// </summary>
        float elapsedTime;
        float songDuration = 34; //Measured in seconds

        public Chapter3()
        {
            SetUp();
            voiceOver = NeededAssets.SoundLibrary.Chapter3VoiceOver;
            
            storyPosition = new Vector2(0,0);
            // With ScaleSize.Y of 1 the quote starts at 240 and crosses the top edge after about
            // 240 / 13.268 ≈ 18.1 s.
            quotePosition = new Vector2(0, storyPosition.Y + (240 * TitanTale.ScaleSize.Y));

            // Pixels per second, multiplied by the vertical scale so the scroll time is the same
            // at any resolution.
            scrollSpeed = 13.267971f * TitanTale.ScaleSize.Y;
        }

        public override void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previouchTouch)
        {
            base.Update(gameTime, currentTouch, previouchTouch);

            elapsedTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Once elapsedTime passes the limit, Stop is called again on every later Update.
            if (elapsedTime >= songDuration) { MediaPlayer.Stop(); }

            switch (StoryState)
            {
                case State.Reading:
                    // Movement is scaled by the frame's seconds, so the scroll rate does not
                    // depend on frame rate.
                    storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;

                    // The quote stops after crossing the top edge, and only then is the story
                    // tested. The fade begins when the story's top is more than 320 scaled pixels
                    // above the screen. At scale 1 that takes about 320 / 13.268 ≈ 24.1 s from the
                    // start.
                    if (quotePosition.Y >= 0) { quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds; }
                    else { if (storyPosition.Y + (320f * TitanTale.ScaleSize.Y) < 0) { storyState = State.StoryFadingOut; } }
                    break;

                case State.StoryFadingOut:
                    storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (quotePosition.Y >= 0) { quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds; }

                    // Fading is done in per-frame steps, so the value can pass below 0 before the
                    // state switches.
                    storyOpacity -= (fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds);
                    if (storyOpacity <= 0) { storyState = Chapter.State.TitleFadingIn; }

                    break;

                case Chapter.State.TitleFadingIn:
                    // The title fades in at the same fadeSpeed rate that the story faded out.
                    titleOpacity += (fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds);
                    if (titleOpacity >= 1) { storyState = Chapter.State.WaitingToPlay; }

                    break;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);

            // Rendering depends on the state Update leaves; other states draw only what base.Draw
            // draws.
            switch (StoryState)
            {
                case State.Reading:
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter3Story, storyPosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter3TitanQuote, quotePosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case State.StoryFadingOut:
                    // Both images share storyOpacity, so they fade out together.
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter3Story, storyPosition, null, Color.White * storyOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter3TitanQuote, quotePosition, null, Color.White * storyOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case Chapter.State.TitleFadingIn:
                    // The next chapter's title is drawn over the full screen from the origin. Its
                    // opacity follows titleOpacity here and is fully opaque in WaitingToPlay.
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter4Title, Vector2.Zero, null, Color.White * titleOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case Chapter.State.WaitingToPlay:
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter4Title, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;
            }
        }
    }
}
