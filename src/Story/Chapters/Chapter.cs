/*
 * Base for a story chapter screen driven by the State enum. Start stops any music, plays voiceOver
 * once and moves to Reading. Reading takes touches on the skip and back areas, WaitingToPlay on
 * the play area, and ReadyToPlay stops the music. The hit handlers set the state, and the owner
 * polls ReadyToPlay() and Back(). This class never changes the opacities or moves into
 * TitleFadingIn or WaitingToPlay; Update and Draw are virtual and the fade fields protected, so a
 * derived chapter can extend them. SetUp must run before Update, because it creates the buttons.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using TitanTale.GUI;
using TitanTale.NeededAssets;
using TitanTale.Screens;
using TitanTale.Transition;

namespace TitanTale.Story.Chapters
{
    class Chapter
    {


        /// <summary>
        /// Raised to .7 by SkipHit; nothing in this class reads it.
        /// </summary>
        protected float fadeSpeed = .3125f;


        protected float titleOpacity = 0;
        /// <summary>
        /// Starts fully opaque, while titleOpacity starts at 0, so the WaitingToPlay overlay stays
        /// invisible until something raises it.
        /// </summary>
        protected float storyOpacity = 1f;

        internal State storyState;
        /// <summary>
        /// Base value; SetUp multiplies it by ScaleSize.Y, so a scale of 1.5 gives 23.4375.
        /// </summary>
        internal float scrollSpeed = 15.625f;


        /// <summary>
        /// Stay null until SetUp runs.
        /// </summary>
        InvisibleButton skip, play, back;



        protected Song voiceOver;
        protected bool fadeLastWords;
        protected bool isTheEnd;

        public Chapter()
        {
        }

           internal void SetUp() 
        {
            // Multiplies in place, so each further SetUp call scales the speed again.
            scrollSpeed *= TitanTale.ScaleSize.Y;
            skip = new InvisibleButton(new Rectangle((int)(TitanTale.ScreenSize.X - 100 * TitanTale.ScaleSize.X), (int)(TitanTale.ScreenSize.Y - 100 * TitanTale.ScaleSize.Y), (int)(100 * TitanTale.ScaleSize.X), (int)(100 * TitanTale.ScaleSize.Y)), "Skip", this, false);
            back = new InvisibleButton(new Rectangle(0, (int)(TitanTale.ScreenSize.Y - 100 * TitanTale.ScaleSize.Y), (int)(100 * TitanTale.ScaleSize.X), (int)(100 * TitanTale.ScaleSize.Y)), "Back", this, false);
            play = new InvisibleButton(new Rectangle((int)(360 * TitanTale.ScaleSize.X), (int)(400 * TitanTale.ScaleSize.Y), (int)(245 * TitanTale.ScaleSize.X), (int)(80 * TitanTale.ScaleSize.Y)), "Play", this, false);
        }

        public State StoryState
        {
            get { return storyState; }
        }

        public enum State { Start, Reading, StoryFadingOut, TitleFadingIn, WaitingToPlay, ReadyToPlay, Back }


        public virtual void Update(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {

            switch (StoryState)
            {
                case State.Start:
                    // Stopping first ends whatever was playing before the voice-over starts; with
                    // repeating off it plays only once.
                    MediaPlayer.Stop();

                    MediaPlayer.Play(voiceOver);
                    MediaPlayer.IsRepeating = false;

                    storyState = State.Reading;
                    break;
                case State.Reading:

                    skip.Update(gameTime, currentTouch, previousTouch);
                    back.Update(gameTime, currentTouch, previousTouch);


                    break;
                case State.WaitingToPlay:
                    play.Update(gameTime, currentTouch, previousTouch);
                    break;
                // Stops the music on every frame spent in this state, in addition to the stop in
                // PlayHit.
                case State.ReadyToPlay:
                    MediaPlayer.Stop();
                    break;
                case State.StoryFadingOut:
                    break;
                case State.TitleFadingIn:
                    break;
                case State.Back:
                    break;

            }
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {

            // The background is drawn in every state; the overlay drawn next depends on the state.
            spriteBatch.Draw(TextureLibrary.Instance.StoryBackground, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

            switch (StoryState)
            {
                case State.Reading:
                    spriteBatch.Draw(TextureLibrary.Instance.StoryBackSkip, Vector2.Zero, null, Color.White, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);

                    break;

                case State.StoryFadingOut:

                    spriteBatch.Draw(TextureLibrary.Instance.StoryBackSkip, Vector2.Zero, null, Color.White * storyOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;

                case State.WaitingToPlay:

                    // isTheEnd swaps the play prompt for a back-to-main prompt; both fade in with
                    // titleOpacity.
                    if (isTheEnd)
                        spriteBatch.Draw(TextureLibrary.Instance.StoryBackToMain, Vector2.Zero, null, Color.White * titleOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    else
                        spriteBatch.Draw(TextureLibrary.Instance.StoryPlay, Vector2.Zero, null, Color.White * titleOpacity, 0, Vector2.Zero, TitanTale.ScaleSize, SpriteEffects.None, 0);
                    break;
            }
        }

        /// <summary>
        /// Stops the voice-over at once and fades the story out faster; fadeLastWords makes a
        /// chapter with a closing picture pass over it.
        /// </summary>
        public void SkipHit()
        {
            storyState = State.StoryFadingOut;
            fadeLastWords = true;
            MediaPlayer.Stop();

            // More than twice the starting .3125.
            fadeSpeed = .7f;
        }

        /// <summary>
        /// Besides stopping the music, starts the loading transition with 3.5 as its argument.
        /// </summary>
        public void PlayHit()
        {
            storyState = State.ReadyToPlay;
            MediaPlayer.Stop();
            TransitionFadeOutIn.InitializeLoading(3.5f);
        }

        public void BackHit()
        {
            storyState = State.Back;
            MediaPlayer.Stop();
        }

        /// <summary>
        /// Both checks are polled by the owning screen after Update, to decide whether to start the
        /// level or leave.
        /// </summary>
        public bool ReadyToPlay()
        {
            if (storyState == State.ReadyToPlay)
                return true;
            return false;
        }

        public bool Back()
        {
            if (storyState == State.Back)
                return true;
            return false;
        }
    }
}
