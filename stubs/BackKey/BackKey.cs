// Stand-in for the phone's Back key: Escape held is the Back button of a virtual SDL game
// controller, which MonoGame's GamePad reports as Buttons.Back.
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace OkraglaFortuna
{
    public class BackKey : GameComponent
    {
        const string sdl = "libSDL2-2.0.so.0";
        const int gameControllerType = 1, sdlButtonBack = 4;

        [DllImport(sdl)]
        static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        [DllImport(sdl)]
        static extern IntPtr SDL_JoystickOpen(int deviceIndex);

        [DllImport(sdl)]
        static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        IntPtr joystick;
        bool escape;

        public BackKey(Game game) : base(game)
        {
        }

        public override void Initialize()
        {
            joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(gameControllerType, 6, 15, 0));
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            bool down = Keyboard.GetState().IsKeyDown(Keys.Escape);
            if (down != escape)
            {
                escape = down;
                Press(down);
            }
        }

        /// <summary>
        /// Holds the Back button down, or lets it go.
        /// </summary>
        public void Press(bool down)
        {
            SDL_JoystickSetVirtualButton(joystick, sdlButtonBack, (byte)(down ? 1 : 0));
        }
    }
}
