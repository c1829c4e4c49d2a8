/*
 * Detects a single-finger swipe by sampling the first touch point while it is held and, on
 * release, comparing the newest sample with the oldest one kept. Each call to CheckSwipe advances
 * a three-state machine kept in static fields shared by all callers. It returns a direction only
 * on the call where the release is seen, and None on every other call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace XNATitanTale.NeededAssests
{
    public static class TouchGesture
    {
        //determines how far the user must travel in order to be considered a swipe
        private const float swipeCharacteristicsDelta = 200;
        //the amount of time in between slides, in milliseconds
        private const float recordTimeIntervals = 100;

        private static SwipeStates state;
        private static double lastRecordedTouchedTime;
        /// <summary>
        /// Last ten samples, oldest at index 0 and newest at the end; a new press fills every slot
        /// with its start point, so the swipe vector starts at zero.
        /// </summary>
        private static Vector2[] previousTouches = new Vector2[10];

        /// <summary>
        /// Used for initializing the pevious touches
        /// </summary>
        public static void Initialize()
        {
            previousTouches = new Vector2[10];
        }

        /// <summary>
        /// checks if the user has swiped.
        /// </summary>
        /// <param name="previousTouch">the old touch you are basing it off of</param>
        /// <returns>Returns the direction the user has swiped in</returns>
        public static SwipeDirection CheckSwipe(GameTime gameTime, TouchCollection currentTouch, TouchLocation previousTouch)
        {
            SwipeDirection swipeDirection = SwipeDirection.None;
            switch (state)
            {
                case SwipeStates.waitingForTouch: //waiting for holding down touch
                    if (currentTouch.Count > 0)
                    {
                        if (currentTouch[0].State == TouchLocationState.Pressed)
                        {
                            setInitialTouch(currentTouch[0].Position);
                            state = SwipeStates.checkForSwipe;
                        }
                    }
                    break;
                case SwipeStates.checkForSwipe: //checking for swipe
                    // A release, or the touch disappearing from the collection, jumps straight to
                    // evaluation in the same call; the release position itself is not recorded.
                    if (currentTouch.Count > 0)
                    {
                        if (currentTouch[0].State != TouchLocationState.Released)
                        {
                            // Records one position every recordTimeIntervals milliseconds.
                            if (gameTime.TotalGameTime.TotalMilliseconds - lastRecordedTouchedTime > recordTimeIntervals)
                            {
                                recordTouchAt(currentTouch[0].Position);
                                lastRecordedTouchedTime = gameTime.TotalGameTime.TotalMilliseconds;
                            }
                        }
                        else //user released
                            goto case SwipeStates.moveImages;
                    }
                    else //user released
                        goto case SwipeStates.moveImages;
                    break;
                case SwipeStates.moveImages: //user released the touch
                    // With ten slots the vector spans up to nine recording intervals of more than
                    // 100 ms each; before ten samples have been recorded, index 0 still holds the
                    // start point.
                    Vector2 characteristics = previousTouches[previousTouches.Length - 1] - previousTouches[0];
                    float absX = Math.Abs(characteristics.X);
                    float absY = Math.Abs(characteristics.Y);

                    // The larger axis decides, and its movement must exceed 200 in that direction;
                    // screen Y grows downward, so a negative Y means Up. Example: from (100,500)
                    // to (120,250) gives (20,-250), Y dominates and -250 < -200, so Up. Equal axes
                    // give None.
                    if (absY > absX)
                    {
                        if (characteristics.Y < -swipeCharacteristicsDelta)
                            swipeDirection = SwipeDirection.Up;
                        else if (characteristics.Y > swipeCharacteristicsDelta)
                            swipeDirection = SwipeDirection.Down;
                    }
                    else if (absX > absY)
                    {
                        if (characteristics.X < -swipeCharacteristicsDelta)
                            swipeDirection = SwipeDirection.Left;
                        else if (characteristics.X > swipeCharacteristicsDelta)
                            swipeDirection = SwipeDirection.Right;
                    }

                    // Resets whatever the result, so the next press starts a new swipe.
                    state = SwipeStates.waitingForTouch;

                    break;
            }

            return swipeDirection;
        }

        private static void setInitialTouch(Vector2 pos)
        {
            for (int i = 0; i < previousTouches.Length; i++)
            {
                previousTouches[i] = pos;
            }
        }

        /// <summary>
        /// Shifts every sample one slot toward the front, dropping the oldest, then stores pos in
        /// the last slot.
        /// </summary>
        private static void recordTouchAt(Vector2 pos)
        {
            for (int i = 1; i < previousTouches.Length; i++)
            {
                previousTouches[i - 1] = previousTouches[i];
            }
            previousTouches[previousTouches.Length - 1] = pos;
        }

        public enum SwipeDirection
        {
            None,
            Left,
            Right,
            Up,
            Down
        }

        private enum SwipeStates
        {
            waitingForTouch,
            checkForSwipe,
            moveImages
        }
    }
}
