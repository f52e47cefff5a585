// Stand-in for the phone's touch screen: the left mouse button is one finger. DesktopGL never
// fills TouchPanel, so a press, a drag and a release go in as Pressed, Moved and Released through
// TouchPanel's internal AddEvent, as the phone's touch events do.
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace OkraglaFortuna
{
    public class TouchScreen : GameComponent
    {
        static readonly MethodInfo addEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.Static | BindingFlags.NonPublic,
            new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) });

        MouseState polled, finger;
        int id;

        public TouchScreen(Game game) : base(game)
        {
        }

        public override void Update(GameTime gameTime)
        {
            MouseState mouse = Mouse.GetState();
            if (mouse != polled)
            {
                polled = mouse;
                Feed(mouse);
            }
        }

        /// <summary>
        /// Turns a change of the mouse into the finger's touch event.
        /// </summary>
        public void Feed(MouseState mouse)
        {
            Vector2 position = new Vector2(mouse.X, mouse.Y);
            bool down = mouse.LeftButton == ButtonState.Pressed;
            bool wasDown = finger.LeftButton == ButtonState.Pressed;
            if (down && !wasDown)
                Add(++id, TouchLocationState.Pressed, position);
            else if (down && mouse.Position != finger.Position)
                Add(id, TouchLocationState.Moved, position);
            else if (!down && wasDown)
                Add(id, TouchLocationState.Released, position);
            finger = mouse;
        }

        static void Add(int touchId, TouchLocationState state, Vector2 position)
        {
            addEvent.Invoke(null, new object[] { touchId, state, position });
        }
    }
}
