using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace TitanTale.NeededAssets
{
    /// <summary>
    /// Steps through a sprite sheet one frame per exposure period. It can play one row or all rows,
    /// looping or once, and reports from Update the tick that lands on the attack frame.
    /// </summary>
    class AnimationPlayer
    {
        private Animation animation;
        private int imageColumnIndex;
        private int imageRowIndex;
        private float storedTime;
        private float imageTimeElapsed;
        private Rectangle source;
        private int rowIndex;
        private bool playAll;
        private bool playing;
        private bool playOnce;
        private int lastFrame;
        private int lastRow;
        private bool finalRow;
        /// <summary>
        /// Once set, Update does nothing until a Play overload starts another animation.
        /// </summary>
        private bool done;
        private bool attackAnimation;
        private int attackIndex;
        private int attackRow;

        public int ImageColumnIndex
        {
            get { return imageColumnIndex; }
            set { imageColumnIndex = value; }
        }

        public bool PlayWholeSheet
        {
            get { return playAll; }
            set { playAll = value; }
        }

        public int LastFrame
        {
            get { return lastFrame; }
            set { lastFrame = value; }
        }

        /// <summary>
        /// This overload never touches rowIndex. The source and the row counter start at the top
        /// row.
        /// </summary>
        public void Play(Animation Animation, bool PlayAll, bool playOnce)
        {
            if (Animation == null)
                throw new Exception("No animation is present");
            // State only resets when a different Animation instance is passed. Replaying the same
            // instance keeps the current frame and timer.
            if (Animation != animation)
            {
                this.animation = Animation;
                imageColumnIndex = 0;
                this.imageTimeElapsed = 0;

                imageRowIndex = 0;
                source.X = 0;
                source.Y = 0;
                source.Width = animation.ImageWidth;
                source.Height = animation.ImageHeight;

                playAll = PlayAll;
                playing = true;
                this.playOnce = playOnce;
                // Index of the last column. Used both as the play-once hold frame and to detect
                // the end of the sheet.
                lastFrame = animation.ImageCount - 1;
                lastRow = animation.Rows - 1;
                attackAnimation = animation.AttackAnimation;
                attackIndex = animation.AttackIndex;
                attackRow = animation.AttackRow;
                finalRow = false;
                done = false;
            }
        }
        /// <summary>
        /// Plays a given animation.
        /// </summary>
        /// <param name="Animation">Animation to be played.</param>
        /// <param name="playAll">Plays whole spritesheet or single row.</param>
        /// <param name="rowIndex">Wich row on the spritesheet it is starting on.</param>
        /// <param name="playOnce">Plays whole spritesheet once or loops it.</param>
        public void Play(Animation Animation, bool PlayAll, int rowIndex, bool playOnce)
        {
            if (Animation == null)
                throw new Exception(
                    "CelAnimationPlayer.PlayAnimation received null CelAnimationSequence");
            // If this animation sequence is already playing, don't do anything.
            if (Animation != animation || this.rowIndex != rowIndex)
            {
                animation = Animation;
                imageColumnIndex = 0;
                imageTimeElapsed = 0;

                imageRowIndex = rowIndex;
                source.X = 0;
                // Rows are stacked vertically, so row n starts n frame heights down the texture.
                source.Y = rowIndex * animation.ImageHeight;
                source.Width = animation.ImageWidth;
                source.Height = animation.ImageHeight;

                playAll = PlayAll;
                playing = true;
                this.rowIndex = rowIndex;
                this.playOnce = playOnce;

                lastFrame = animation.ImageCount - 1;
                lastRow = animation.Rows - 1;

                attackAnimation = animation.AttackAnimation;
                attackIndex = animation.AttackIndex;
                attackRow = animation.AttackRow;
                finalRow = false;
                done = false;

            }
        }
        /// <summary>
        /// Updates the row.
        /// </summary>
        /// <param name="gameTime"></param>
        /// <returns></returns>
        public bool Update(GameTime gameTime)
        {
            bool attack = false;
            // Keep updating the animation until it's played through or the total image time has been exceeded.
            if (animation != null && !done)
            {
                // Time accumulates across calls until one exposure period is reached.
                imageTimeElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;

                if (imageTimeElapsed >= animation.ExposureTime)
                {
                    // Subtracting rather than zeroing carries leftover time to the next frame.
                    // Still, at most one frame advances per call, even after a long stall.
                    imageTimeElapsed -= animation.ExposureTime;

                    //Current frame.
                    if (animation.ImageCount > 0)
                        imageColumnIndex = (imageColumnIndex + 1) % animation.ImageCount;

                    if (playAll && playOnce)
                    {
                        // Reaching the last column of the last row ends playback until another
                        // animation is played.
                        if (imageColumnIndex == lastFrame && imageRowIndex == lastRow)
                        {
                            done = true;
                            playing = false;
                        }
                        // Attack is reported only on the exact column and row, so the tick that
                        // passes it returns true once.
                        if (imageColumnIndex == attackIndex && attackAnimation && imageRowIndex == attackRow)
                        {
                            attack = true;
                        }

                        // The source is set before the row advances, so the frame drawn is on the
                        // current row.
                        source.X = imageColumnIndex * source.Width;
                        source.Y = imageRowIndex * source.Height;

                        //Current row
                        if (!finalRow && (imageColumnIndex + 1) % animation.ImageCount == 0)
                        {
                            imageRowIndex++;
                            if (imageRowIndex >= lastRow)
                            {

                                // Clamped so the row never exceeds the sheet, and finalRow stops
                                // further row changes.
                                imageRowIndex = lastRow;
                                finalRow = true;
                            }
                        }

                    }
                    else
                    {
                        // When playing once, a wrap to column 0 is turned back into the last
                        // frame, so the clip freezes there. A frozen clip reports no attack.
                        bool held = playOnce && imageColumnIndex == 0;
                        if (held)
                        {
                            imageColumnIndex = lastFrame;
                        }
                        if (imageColumnIndex == attackIndex && attackAnimation && !held)
                        {
                            // When looping the whole sheet, the attack column only counts on
                            // attackRow. A single-row clip fires on the column alone.
                            if (playAll)
                            {
                                if (imageRowIndex == attackRow)
                                {
                                    attack = true;
                                }
                            }
                            else
                            {
                                attack = true;
                            }
                        }

                        source.X = imageColumnIndex * source.Width;
                        source.Y = imageRowIndex * source.Height;
                        //Current row
                        if (playAll && (imageColumnIndex + 1) % animation.ImageCount == 0)
                        {
                            // Rows wrap with modulo, so looping the whole sheet returns to row 0
                            // after the last row.
                            imageRowIndex = (imageRowIndex + 1) % animation.Rows;
                        }
                    }

                }

            }
            return attack;
        }

        /// <summary>
        /// Draws the animation.
        /// </summary>
        /// <param name="spriteBatch">The spritebatch object.</param>
        /// <param name="position">The position.</param>
        /// <param name="spriteEffects">Sprite effects.</param>
        /// <param name="scale">Scale of the image.</param>
        /// <param name="color">Color of the image.</param>
        public void Draw(SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Vector2 scale, Vector2 origin, Color color)
        {
            if (animation != null)
            {

                // No rotation, layer depth 0. The caller supplies position, origin, scale and
                // flip.
                spriteBatch.Draw(
                    animation.Texture,
                    position,
                    source,
                    color,
                    0f,
                    origin,
                    scale,
                    spriteEffects,
                    0f);
            }

        }
        /// <summary>
        /// Play the whole spritesheet once.
        /// </summary>
        /// <param name="Animation"></param>
        /// <param name="info"></param>
        /// <param name="playAll"></param>
        /// <param name="playOnce"></param>
        public void PlayAll(Animation Animation, AnimationLibrary.AnimationInfo info, bool playAll, bool playOnce)
        {
            // These writes go to the Animation object itself, so every player sharing that
            // instance sees the new timing and frame width.
            Animation.ExposureTime = info.exposureTime;
            // Integer division: the texture width divided by the column count gives the frame
            // width, and any remainder pixels are dropped. An imagesPerRow of 0 throws.
            Animation.ImageWidth = Animation.Texture.Width / info.imagesPerRow;
            Animation.ImageCount = info.imagesPerRow;
            this.Play(Animation, playAll, info.rowIndex, playOnce);
        }
        /// <summary>
        /// Play a specific row from the spritesheet ones.
        /// </summary>
        /// <param name="Animation"></param>
        /// <param name="info"></param>
        /// <param name="playOnce"></param>
        public void ChangeRow(Animation Animation, AnimationLibrary.AnimationInfo info, bool playOnce)
        {
            Animation.ExposureTime = info.exposureTime;
            Animation.ImageWidth = Animation.Texture.Width / info.imagesPerRow;
            Animation.ImageCount = info.imagesPerRow;
            // playAll is forced false so playback stays on info.rowIndex.
            this.Play(Animation, false, info.rowIndex, playOnce);
        }
        /// <summary>
        /// Pauses the animation on it's current frame.
        /// </summary>
        public void Pause()
        {
            // Freezes by setting a frame time so large that Update's threshold is never reached.
            // The real value is kept in storedTime for Resume, once, so a second Pause keeps it.
            if (playing)
                storedTime = animation.ExposureTime;
            animation.ExposureTime = 1000000000;
            playing = false;
        }
        /// <summary>
        /// Resumes the animation.
        /// </summary>
        public void Resume()
        {
            playing = true;
            // Restores the time saved by Pause. Calling Resume without an earlier Pause writes 0,
            // which makes the clip step every update.
            animation.ExposureTime = storedTime;
        }
        /// <summary>
        /// Reset animation.
        /// </summary>
        public void Reset()
        {
            // Clears the frame timer; the shared Animation's frame time is left as it is.
            imageTimeElapsed = 0;
            imageRowIndex = 0;
            imageColumnIndex = 0;

        }
        /// <summary>
        /// Check if the animation is playing.
        /// </summary>
        /// <returns></returns>
        public bool isPlaying()
        {
            return playing;
        }




    }
}
