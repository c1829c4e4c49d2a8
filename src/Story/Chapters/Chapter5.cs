/*
 * Scrolls a chapter's story image and a quote image up the screen, then fades them out while a
 * third image at the quote's position fades in and back out, and finally fades in the next
 * chapter's title card. Update moves positions and opacities by the elapsed seconds and advances
 * storyState from Reading through StoryFadingOut and TitleFadingIn to WaitingToPlay. Draw reads
 * the same state to choose textures and tints, so the two switches must agree on what each state
 * shows. Music is stopped once a fixed time has passed, whatever the state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using TitanTale.NeededAssets;


namespace TitanTale.Story.Chapters
{
	class Chapter5 : Chapter
	{
		Vector2 storyPosition;
		Vector2 quotePosition;

		/// <summary>
		/// Starts at zero and, while the story fades, rises by the same amount per frame that
		/// storyOpacity falls; it then falls back to zero before the title appears.
		/// </summary>
		float deadMenOpacity;
		float elapsedTime;    
		/// <summary>
		/// Seconds, counted from the first Update, after which the music is stopped;
		/// MediaPlayer.Stop is then called again on every later frame.
		/// </summary>
		float songDuration = 143;

		public Chapter5()
			: base()
		{
			SetUp();
			voiceOver = NeededAssets.SoundLibrary.Chapter5VoiceOver;
			storyPosition = new Vector2(0, 300*TitanTale.ScaleSize.Y);
            // The quote starts 640 scaled pixels below the story, so both scroll together until
            // the quote reaches the top edge.
            quotePosition = new Vector2(0, storyPosition.Y + 640 * TitanTale.ScaleSize.Y);
            scrollSpeed = 8.346095f * TitanTale.ScaleSize.Y;
			fadeLastWords = false;
		}

		public override void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previouchTouch)
		{
			base.Update(gameTime, currentTouch,previouchTouch);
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
                        // Worked at scale 1: the quote starts at 940 and reaches the top after
                        // about 112.6 s, with the story then at -640; the story needs about 140 px
                        // more, so fading starts near 129.4 s.
                        if (storyPosition.Y + 780 * TitanTale.ScaleSize.Y < 0)
							storyState = State.StoryFadingOut;
					}
					break;
				case (State.StoryFadingOut):
					storyPosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					if (quotePosition.Y >= 0)
					{
						quotePosition.Y -= scrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					}
					// The third image fades in only until the story is fully transparent. After
					// that, storyOpacity stops changing and the check below keeps fadeLastWords
					// true.
					if (!fadeLastWords)
					{
						storyOpacity -= fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
					}
					if (storyOpacity <= 0f)
					{
						fadeLastWords = true;
					}
					if (fadeLastWords)
					{
                        deadMenOpacity -= fadeSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
                        if (deadMenOpacity <= 0)
						{
							storyState = State.TitleFadingIn;
							// Raised only once, because the state leaves StoryFadingOut on this
							// same frame, so the title fades in faster than the story faded out.
							fadeSpeed = fadeSpeed + .15f;
						}
					}
					else
					{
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
					// Multiplying Color.White by an opacity scales every channel, which is how
					// each fade in Draw is rendered.
					spriteBatch.Draw(TextureLibrary.Instance.Chapter5Story, storyPosition, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					spriteBatch.Draw(TextureLibrary.Instance.Chapter5TitanQuote, quotePosition, null, Color.White,0f,Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None,0f);
					break;
				case (State.StoryFadingOut):
					spriteBatch.Draw(TextureLibrary.Instance.Chapter5Story, storyPosition, null, Color.White*storyOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					spriteBatch.Draw(TextureLibrary.Instance.Chapter5TitanQuote, quotePosition, null, Color.White * storyOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					// Drawn at quotePosition, so this image sits where the quote stopped near the
					// top.
					spriteBatch.Draw(TextureLibrary.Instance.Chapter5HadesDead, quotePosition, null, Color.White*deadMenOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					break;
				case (State.TitleFadingIn):
					spriteBatch.Draw(TextureLibrary.Instance.Chapter6Title, Vector2.Zero, null, Color.White * titleOpacity, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
					break;
				case (State.WaitingToPlay):
					spriteBatch.Draw(TextureLibrary.Instance.Chapter6Title, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0f);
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
