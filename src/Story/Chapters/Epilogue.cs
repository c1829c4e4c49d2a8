/*
 * Plays the closing scroll: the previous chapter's story image and the epilogue text rise
 * together, and the text stops near the top. Once the story image has scrolled far enough, both
 * fade out while a further image at the text's position fades in and out, followed by a fade-in of
 * the ending card. Update alone moves storyState forward from Reading to WaitingToPlay, and Draw
 * reads that state to choose textures and tints. The constructor also sets the inherited isTheEnd
 * flag, and the music cutoff here is shorter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using TitanTale.NeededAssets;

namespace TitanTale.Story.Chapters
{
    class Epilogue : Chapter
    {
        Vector2 storyPosition;
        Vector2 quotePosition;

        float deadMenOpacity;
        float elapsedTime;
        float songDuration = 47;

        public Epilogue()
            : base()
        {
			SetUp();
			voiceOver = NeededAssets.SoundLibrary.EpilogueVoiceOver;
			// The story image starts at the top of the screen, with the text 240 scaled pixels
			// below it.
			storyPosition = new Vector2(0,0);
            quotePosition = new Vector2(0, storyPosition.Y + 240 * TitanTale.ScaleSize.Y);
            scrollSpeed = 8.346095f * TitanTale.ScaleSize.Y;
			fadeLastWords = false;
			isTheEnd = true;
        }

		public override void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previouchTouch)
		{
			base.Update(gameTime,currentTouch,previouchTouch);
			elapsedTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
			if (elapsedTime >= songDuration)
			{
				MediaPlayer.Stop();
			}
			switch (StoryState)
			{
				case (State.Reading):
					storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					if (quotePosition.Y >= 0)
					{
						quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					}
					else
					{
                        // At scale 1 the text reaches the top after about 28.8 s, with the story
                        // image at -240; it needs 90 px more, which puts the switch near 39.5 s,
                        // before the 47 s music cutoff.
                        if (storyPosition.Y + 330 * TitanTale.ScaleSize.Y < 0)
							storyState = State.StoryFadingOut;
					}
					break;
				case (State.StoryFadingOut):
					storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					if (quotePosition.Y >= 0)
					{
						quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					}
					if (!fadeLastWords)
					{
						storyOpacity -= fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					}
					// The check on fadeLastWords limits the speed bump to one frame. Without it,
					// fadeSpeed would grow on every frame after the story vanished, since
					// storyOpacity stays at or below zero.
					if (storyOpacity <= 0f && !fadeLastWords)
					{
						fadeLastWords = true;
						fadeSpeed += .1f;
					}
					if (fadeLastWords)
					{
                        deadMenOpacity -= fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
                        if (deadMenOpacity <= 0)
						{
							storyState = State.TitleFadingIn;
							// Together with the earlier 0.1, the ending card fades in 0.3 per
							// second faster than the story faded out.
							fadeSpeed = fadeSpeed + .2f;
						}
					}
					else
					{
						// Rises in step with the story's fall, so the trapped image appears as the
						// text disappears.
						deadMenOpacity += fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					}
					break;
				case (State.TitleFadingIn):
					titleOpacity += fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					if (titleOpacity >= 1f)
						storyState = State.WaitingToPlay;
					break;
				case (State.Start):
					break;
				case (State.WaitingToPlay):
					break;
				case (State.ReadyToPlay):
					break;
				case (State.Back):
					break;
			}
		}
		public override void Draw(SpriteBatch spriteBatch)
		{
			base.Draw(spriteBatch);
			switch (StoryState)
			{
				case (State.Reading):
					spriteBatch.Draw(TextureLibrary.Instance.Chapter6Story, storyPosition, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					spriteBatch.Draw(TextureLibrary.Instance.EpilogueStory, quotePosition, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					break;
				case (State.StoryFadingOut):
					spriteBatch.Draw(TextureLibrary.Instance.Chapter6Story, storyPosition, null, Color.White * storyOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					spriteBatch.Draw(TextureLibrary.Instance.EpilogueStory, quotePosition, null, Color.White * storyOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					spriteBatch.Draw(TextureLibrary.Instance.EpilogueHadesTrapped, quotePosition, null, Color.White * deadMenOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					break;
				case (State.TitleFadingIn):
					// The ending card is drawn at the origin, not at either scroll position.
					spriteBatch.Draw(TextureLibrary.Instance.EpilogueTheEnd, Vector2.Zero, null, Color.White * titleOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					break;
				case (State.WaitingToPlay):
					spriteBatch.Draw(TextureLibrary.Instance.EpilogueTheEnd, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					break;
				case (State.Start):
					break;
				case (State.ReadyToPlay):
					break;
				case (State.Back):
					break;
			}
		}
    }
}
