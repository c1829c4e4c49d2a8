// Stand-in for the Android device's touchscreen: the desktop host has a mouse, and MonoGame's
// DesktopGL never feeds TouchPanel, which is all the game reads. The left mouse button is the
// finger: press, drag and release arrive as Pressed, Moved and Released touches.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace TitanTale.Stubs
{
    public static class TouchScreen
    {
        private delegate int EventFilter(IntPtr userData, IntPtr sdlEvent);

        [DllImport("libSDL2-2.0.so.0")]
        private static extern void SDL_AddEventWatch(EventFilter filter, IntPtr userData);

        private const int MouseMotion = 0x400, MouseButtonDown = 0x401, MouseButtonUp = 0x402, LeftButton = 1;

        private static readonly MethodInfo addEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2), typeof(bool) }, null);
        private static EventFilter watch;
        private static Game game;
        private static bool down;

        /// <summary>
        /// Turns the game window's left-button mouse events into touches from now on.
        /// </summary>
        public static void Attach(Game owner)
        {
            game = owner;
            watch = OnEvent;
            SDL_AddEventWatch(watch, IntPtr.Zero);
        }

        private static int OnEvent(IntPtr userData, IntPtr sdlEvent)
        {
            int type = Marshal.ReadInt32(sdlEvent);
            Vector2 position = new Vector2(Marshal.ReadInt32(sdlEvent, 20), Marshal.ReadInt32(sdlEvent, 24));
            if ((type == MouseButtonDown || type == MouseButtonUp) && Marshal.ReadByte(sdlEvent, 16) == LeftButton)
            {
                down = type == MouseButtonDown;
                Touch(down ? TouchLocationState.Pressed : TouchLocationState.Released, position);
            }
            else if (type == MouseMotion && down)
            {
                Touch(TouchLocationState.Moved, position);
            }
            return 1;
        }

        /// <summary>
        /// One finger's touch at a point of the window, as the touchscreen reports it.
        /// </summary>
        public static void Touch(TouchLocationState state, Vector2 position)
        {
            // Touches are scaled from the window to the display size, so the display is the
            // back buffer that the game draws in.
            TouchPanel.DisplayWidth = game.GraphicsDevice.PresentationParameters.BackBufferWidth;
            TouchPanel.DisplayHeight = game.GraphicsDevice.PresentationParameters.BackBufferHeight;
            addEvent.Invoke(null, new object[] { 0, state, position, false });
        }
    }
}
