/*
 * Opens the story by scrolling the prologue text and a quote up from the bottom of the screen.
 * Once the text has passed the top, both fade out and the first chapter's title fades in. Update
 * moves positions and opacities by the elapsed seconds and advances storyState from Reading
 * through StoryFadingOut and TitleFadingIn to WaitingToPlay, while Draw reads the same state to
 * choose textures and tints. Unlike Chapter5 and Epilogue, it shows no extra image between the
 * fade-out and the title, and it scrolls faster.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace TitanTale.Story.Chapters
{
	class Prologue : Chapter
	{
		Vector2 storyPosition;
		Vector2 quotePosition;

		float elapsedTime;

        float songDuration = 68;

		public Prologue()
			: base()
		{
			SetUp();
			voiceOver = NeededAssets.SoundLibrary.PrologueVoiceOver;
			double seconds = voiceOver.Duration.TotalSeconds;
			// The story starts 220 scaled pixels above the bottom edge and the quote 340 below
			// that, so the quote begins off screen.
			storyPosition = new Vector2(0, TitanTale.ScreenSize.Y-220 * TitanTale.ScaleSize.Y);
			quotePosition = new Vector2(0, storyPosition.Y + 340 * TitanTale.ScaleSize.Y);
            // Scaled by the same height factor as the layout offsets, so the scroll timing follows
            // the scaled distances.
            scrollSpeed = 14.765627f * TitanTale.ScaleSize.Y;
		}

		public override void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previouchTouch)
		{
			base.Update(gameTime, currentTouch, previouchTouch);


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
                        // For a 480 px screen at scale 1, the quote starts at 600 and reaches the
                        // top after about 40.6 s. The story is then at -340 and needs 220 px more,
                        // so fading starts near 55.5 s, before the 68 s cutoff.
                        if (storyPosition.Y + 560 * TitanTale.ScaleSize.Y < 0)
							storyState = State.StoryFadingOut;
					}
					break;
				case (State.StoryFadingOut):
					storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					if (quotePosition.Y >= 0)
					{
						quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					}
					// fadeSpeed is left unchanged here, so the title fades in at the same rate the
					// text faded out.
					storyOpacity -= fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					if (storyOpacity <= 0)
						storyState = State.TitleFadingIn;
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
					spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.PrologueStory, storyPosition, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.PrologueQuote, quotePosition, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					break;
				case (State.StoryFadingOut):
					spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.PrologueStory, storyPosition, null, Color.White * storyOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.PrologueQuote, quotePosition, null, Color.White * storyOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					break;
				case (State.TitleFadingIn):
					// The title is drawn at the origin with its own opacity, independent of the
					// scroll positions.
					spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter1Title, Vector2.Zero, null, Color.White * titleOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					break;
				case (State.WaitingToPlay):
					spriteBatch.Draw(NeededAssets.TextureLibrary.Instance.Chapter1Title, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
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
