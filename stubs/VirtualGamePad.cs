// Stand-in for an Xbox 360 controller, for machines that have none: an SDL virtual game
// controller, which MonoGame's own GamePad reports as a connected pad, so the game's input code
// runs unchanged. KeyboardGamePad drives it from the keyboard; tests press its buttons directly.
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Euphorium
{
    public static class VirtualGamePad
    {
        private const string SDL = "libSDL2-2.0.so.0";

        // SDL's game controller buttons, in its own order (button i of the virtual pad).
        private static readonly Buttons[] buttonOrder =
        {
            Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton, Buttons.Start,
            Buttons.LeftStick, Buttons.RightStick, Buttons.LeftShoulder, Buttons.RightShoulder,
            Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight
        };

        private static IntPtr joystick = IntPtr.Zero;

        [DllImport(SDL)]
        private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        [DllImport(SDL)]
        private static extern IntPtr SDL_JoystickOpen(int deviceIndex);

        [DllImport(SDL)]
        private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        [DllImport(SDL)]
        private static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        /// <summary>
        /// Attaches the pad once; call it after a Game is constructed (SDL is initialised then).
        /// </summary>
        public static void Attach()
        {
            if (joystick == IntPtr.Zero)
            {
                // 1 = SDL_JOYSTICK_TYPE_GAMECONTROLLER: 6 axes, 15 buttons, no hats.
                joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0));
            }
        }

        public static void SetButton(Buttons button, bool down)
        {
            SDL_JoystickSetVirtualButton(joystick, Array.IndexOf(buttonOrder, button), (byte)(down ? 1 : 0));
        }

        /// <summary>
        /// Sets the left stick, with up as positive Y as GamePad reports it.
        /// </summary>
        public static void SetLeftStick(Vector2 stick)
        {
            SDL_JoystickSetVirtualAxis(joystick, 0, (short)(stick.X * short.MaxValue));
            SDL_JoystickSetVirtualAxis(joystick, 1, (short)(-stick.Y * short.MaxValue));
        }
    }

    /// <summary>
    /// Drives the virtual pad from the keyboard: Enter = Start, Space = A, Escape = B, X = X, Y = Y,
    /// Q = LB, E = RB, arrow keys = left stick.
    /// </summary>
    public class KeyboardGamePad : GameComponent
    {
        private static readonly Keys[] keys = { Keys.Enter, Keys.Space, Keys.Escape, Keys.X, Keys.Y, Keys.Q, Keys.E };
        private static readonly Buttons[] buttons = { Buttons.Start, Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.LeftShoulder, Buttons.RightShoulder };

        public KeyboardGamePad(Game game) : base(game)
        {
            VirtualGamePad.Attach();
        }

        public override void Update(GameTime gameTime)
        {
            KeyboardState keyboard = Keyboard.GetState();
            for (int i = 0; i < keys.Length; i++)
            {
                VirtualGamePad.SetButton(buttons[i], keyboard.IsKeyDown(keys[i]));
            }
            Vector2 stick = Vector2.Zero;
            stick.X = (keyboard.IsKeyDown(Keys.Right) ? 1 : 0) - (keyboard.IsKeyDown(Keys.Left) ? 1 : 0);
            stick.Y = (keyboard.IsKeyDown(Keys.Up) ? 1 : 0) - (keyboard.IsKeyDown(Keys.Down) ? 1 : 0);
            VirtualGamePad.SetLeftStick(stick);
        }
    }
}
