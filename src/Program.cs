using AdMobBuddy;
using Microsoft.Xna.Framework;

namespace OkraglaFortuna
{
    /// <summary>
    /// The start: the game in a 720x1280 portrait window, with the stand-ins for what the phone
    /// gives it (ads, touch screen, Back key).
    /// </summary>
    public static class Program
    {
        public static OkraglaFortuna Create()
        {
            OkraglaFortuna game = new OkraglaFortuna();
            game.Services.AddService<IAdManager>(new AdManager());
            game.Components.Add(new TouchScreen(game));
            game.Components.Add(new BackKey(game));
            GraphicsDeviceManager graphics = (GraphicsDeviceManager)game.Services.GetService<IGraphicsDeviceManager>();
            graphics.IsFullScreen = false;
            graphics.PreferredBackBufferWidth = 720;
            graphics.PreferredBackBufferHeight = 1280;
            graphics.ApplyChanges();
            game.IsMouseVisible = true;
            return game;
        }

        static void Main()
        {
            using (OkraglaFortuna game = Create())
                game.Run();
        }
    }
}
