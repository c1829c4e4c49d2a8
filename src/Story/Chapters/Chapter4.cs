/*
 * Presents a timed story screen: Update scrolls a story image and a quote image upward, fades
 * them, then fades in the next chapter's title. The inherited state is advanced by Update and read
 * by Draw, so both methods work from the same positions and opacities. A separate timer stops
 * MediaPlayer after songDuration seconds in any state. Compared with the earlier chapters, the
 * story starts lower and the quote sits further below it, so this chapter scrolls the longest.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace TitanTale.Story.Chapters
{
    class Chapter4:Chapter
    {
        /// <summary>
        /// Screen-pixel positions. The quote is laid out 340 scaled pixels below the story.
        /// </summary>
        Vector2 storyPosition, quotePosition;

        /// <summary>
        /// Seconds accumulated across all Update calls, compared with songDuration each frame.
        /// </summary>
        float elapsedTime;
        float songDuration = 76; //Measured in seconds

        public Chapter4():base()
        {
            // The base constructor runs first, then SetUp, before the fields below are assigned.
            SetUp();
            voiceOver = NeededAssets.SoundLibrary.Chapter4VoiceOver;

            storyPosition = new Vector2(0, 240 * TitanTale.ScaleSize.Y);
            // At ScaleSize.Y of 1 the story starts at 240 and the quote at 580. The quote reaches
            // the top after about 580 / 13.268 ≈ 43.7 s.
            quotePosition = new Vector2(0, storyPosition.Y + (340 * TitanTale.ScaleSize.Y));

            // Pixels per second, scaled with screen height so the scroll duration stays the same
            // across screens.
            scrollSpeed = 13.267971f * TitanTale.ScaleSize.Y;
        }

        public override void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previouchTouch)
        {
            base.Update(gameTime, currentTouch, previouchTouch);

            elapsedTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Past the limit, Stop is called again on every later Update.
            if (elapsedTime >= songDuration) { MediaPlayer.Stop(); }

            switch (StoryState)
            {
                case State.Reading:
                    storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;

                    // The quote freezes once it passes the top edge, and only then is the story
                    // tested. At scale 1 the story must travel from 240 to beyond -650, which is
                    // 890 pixels. That takes about 890 / 13.268 ≈ 67.1 s before the fade begins.
                    if (quotePosition.Y >= 0) { quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds; }
                    else { if (storyPosition.Y + (650 * TitanTale.ScaleSize.Y) < 0) { storyState = State.StoryFadingOut; } }
                    break;

                case State.StoryFadingOut:
                    storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (quotePosition.Y >= 0) { quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds; }

                    // Opacity is lowered in per-frame steps and may dip just below 0 before the
                    // state changes.
                    storyOpacity -= (fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds);
                    if (storyOpacity <= 0) { storyState = Chapter.State.TitleFadingIn; }

                    break;

                case Chapter.State.TitleFadingIn:
                    titleOpacity += (fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds);
                    // The first frame where titleOpacity reaches 1 ends the title fade.
                    if (titleOpacity >= 1) { storyState = Chapter.State.WaitingToPlay; }

                    break;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);

            // Images are chosen from the state Update set; states not listed draw nothing beyond
            // base.Draw.
            switch (StoryState)
            {
                case State.Reading:
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter4Story, storyPosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter4TitanQuote, quotePosition, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case State.StoryFadingOut:
                    // Both images fade together because both are tinted by storyOpacity.
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter4Story, storyPosition, null, Color.White * storyOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter4TitanQuote, quotePosition, null, Color.White * storyOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case Chapter.State.TitleFadingIn:
                    // The next chapter's title is drawn at the origin with rising opacity, then
                    // fully opaque in WaitingToPlay.
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter5Title, Vector2.Zero, null, Color.White * titleOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case Chapter.State.WaitingToPlay:
                    spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter5Title, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;
            }
        }
    }
}
