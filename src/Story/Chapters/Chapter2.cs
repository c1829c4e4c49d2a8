/*
 * Plays a timed story screen that scrolls a story image and a quote image upward, fades them out,
 * and fades in the following chapter's title. Update advances positions and opacities and moves
 * through the inherited states in that fixed order. Draw renders the images that match the current
 * state, so it always mirrors Update's progress. A separate timer stops MediaPlayer once
 * songDuration seconds have passed. In its final waiting step this chapter also draws a StoryPlay
 * image over the title.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace TitanTale.Story.Chapters
{
    class Chapter2:Chapter
    {
        /// <summary>
        /// Screen-pixel positions. The story starts at the top edge and the quote starts 240 scaled
        /// pixels below it.
        /// </summary>
        Vector2 storyPosition, quotePosition;

        /// <summary>
        /// Total seconds across all Update calls, in every state; compared with songDuration.
        /// </summary>
        float elapsedTime;
        float songDuration = 30; //Measured in seconds

        public Chapter2()
        {
            SetUp();
            // The voice-over is assigned right after SetUp, before the layout values are set.
            voiceOver = NeededAssets.SoundLibrary.Chapter2VoiceOver;

            storyPosition = new Vector2(0,0);
            // At ScaleSize.Y of 1 the quote starts at 240, so it reaches the top edge after about
            // 240 / 15.377 ≈ 15.6 s.
            quotePosition = new Vector2(0, storyPosition.Y + (240 * TitanTale.ScaleSize.Y));

            // Scroll speed in pixels per second, scaled with screen height so timing does not
            // depend on resolution.
            scrollSpeed = 15.377346f * TitanTale.ScaleSize.Y;
        }

        public override void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previouchTouch)
        {
            base.Update(gameTime, currentTouch, previouchTouch);

            elapsedTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // After the limit, Stop is called again on every later frame.
            if (elapsedTime >= songDuration) { MediaPlayer.Stop(); }
            
            switch (StoryState)
            {
                case State.Reading:
                    storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;

                    // The quote moves only while at or below the top edge, so it freezes just
                    // above it. Only then is the story's position tested. At scale 1 the story
                    // must pass -334, which takes about 334 / 15.377 ≈ 21.7 s from the start; the
                    // fade-out begins then.
                    if (quotePosition.Y >= 0){quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;}
                    else{if (storyPosition.Y + (334f * TitanTale.ScaleSize.Y) < 0)
                    { storyState = State.StoryFadingOut; }}
                    
                    break;

                case State.StoryFadingOut:
                    storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
                    // When this state is entered from Reading, the quote is already above 0, so
                    // this branch leaves it in place.
                    if (quotePosition.Y >= 0) { quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds; }

                    // storyOpacity can end up slightly negative because it is reduced in per-frame
                    // steps before being compared with 0.
                    storyOpacity -= (fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds);
                    if (storyOpacity <= 0) { storyState = Chapter.State.TitleFadingIn; }

                    break;

                case Chapter.State.TitleFadingIn:
                    titleOpacity += (fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds);
                    // The title fade stops at the first frame where titleOpacity reaches 1, which
                    // may overshoot slightly.
                    if (titleOpacity >= 1) { storyState = Chapter.State.WaitingToPlay; }
                    
                    break;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);

            // Drawing follows the state set in Update; states not handled here add nothing beyond
            // base.Draw.
            switch (StoryState)
            {
                case State.Reading:
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter2Story, storyPosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter2TitanQuote, quotePosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case State.StoryFadingOut:
                    // Multiplying Color.White by storyOpacity fades both images at the same rate
                    // as Update lowers it.
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter2Story, storyPosition, null, Color.White * storyOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter2TitanQuote, quotePosition, null, Color.White * storyOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case Chapter.State.TitleFadingIn:
                    // The next chapter's title is drawn at the origin with opacity rising from
                    // titleOpacity.
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter3Title, Vector2.Zero, null, Color.White * titleOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case Chapter.State.WaitingToPlay:
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter3Title, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    // The StoryPlay image is drawn after the title, so it appears on top of it.
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.StoryPlay, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;
            }
        }
    }
}
