// Stand-in for the Android device's back key: the game reads it as GamePad Back, so a virtual
// game controller is attached through SDL, and holding Escape holds its Back button down.
using System;
using System.Runtime.InteropServices;

namespace TitanTale.Stubs
{
    public static class BackKey
    {
        private delegate int EventFilter(IntPtr userData, IntPtr sdlEvent);

        private const string Sdl = "libSDL2-2.0.so.0";
        [DllImport(Sdl)] private static extern void SDL_AddEventWatch(EventFilter filter, IntPtr userData);
        [DllImport(Sdl)] private static extern int SDL_JoystickAttachVirtual(int type, int axes, int buttons, int hats);
        [DllImport(Sdl)] private static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] private static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Sdl)] private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        private const int GameController = 1, BackButton = 4, KeyDown = 0x300, KeyUp = 0x301, Escape = 41;

        private static EventFilter watch;
        private static IntPtr joystick;

        /// <summary>
        /// Attaches the controller; call once the game's window exists, which starts SDL.
        /// </summary>
        public static void Attach()
        {
            joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(GameController, 6, 15, 0));
            // The triggers rest at the bottom of their range, or they read as half pressed.
            SDL_JoystickSetVirtualAxis(joystick, 4, short.MinValue);
            SDL_JoystickSetVirtualAxis(joystick, 5, short.MinValue);
            watch = OnEvent;
            SDL_AddEventWatch(watch, IntPtr.Zero);
        }

        private static int OnEvent(IntPtr userData, IntPtr sdlEvent)
        {
            int type = Marshal.ReadInt32(sdlEvent);
            if ((type == KeyDown || type == KeyUp) && Marshal.ReadInt32(sdlEvent, 16) == Escape)
            {
                Hold(type == KeyDown);
            }
            return 1;
        }

        /// <summary>
        /// Holds the back key down, or lets it go.
        /// </summary>
        public static void Hold(bool pressed)
        {
            SDL_JoystickSetVirtualButton(joystick, BackButton, (byte)(pressed ? 1 : 0));
        }
    }
}
