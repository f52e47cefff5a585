/*
 * Runs the MonoGame loop on Android by handing each step to a single GameLevel object. Initialize
 * builds that object and sets the starting global states. LoadContent then creates the sprite
 * batch and has the level load itself. Every Update and Draw frame is forwarded to the level. The
 * back button becomes a flag on the level, and reaching the Exit state ends both the game and the
 * Android process.
 */
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace OkraglaFortuna
{
    public class OkraglaFortuna : Game
    {
        readonly GraphicsDeviceManager _graphics;
        SpriteBatch _spriteBatch;
        SpriteRender _spriteRender;

        GameLevel gameLevel; //Obsługa całej gry.
        //Window dimensions.
        public const int maxWidth = 1280;
        public const int maxHeight = 720;

        /// <summary>
        /// Fullscreen portrait mode with the HiDef profile is requested here, before Initialize and
        /// LoadContent run.
        /// </summary>
        public OkraglaFortuna()
        {
            _graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            IsMouseVisible = false;

            _graphics.IsFullScreen = true;
            _graphics.SupportedOrientations = DisplayOrientation.Portrait;
            _graphics.GraphicsProfile = GraphicsProfile.HiDef;
            _graphics.ApplyChanges();

        }


        /**
         * Funkcja startowa.
         */
        void Startowe()
        {
            gameLevel = new GameLevel(this);
            gameLevel.cButtonBackPress = false;
            gameLevel.SetupScale();
            GameState.stateGame = GameState.StateGame.Intro;
            FazaState.state = FazaState.State.WyborAkcji;
        }
        
        protected override void Initialize()
        {
            // Startowe must come before base.Initialize, because the base call runs LoadContent,
            // which calls LoadLevel on gameLevel.
            Startowe();
            base.Initialize(); 
        }

        void UruchomGameLevel()
        {
            if (gameLevel != null) 
                gameLevel.Dispose();
            gameLevel = new GameLevel(this);
            GameState.stateGame = GameState.StateGame.MainMenu;
        }

        protected override void LoadContent()
        {
            _spriteBatch = new SpriteBatch(GraphicsDevice);
            _spriteRender = new SpriteRender(_spriteBatch);
            gameLevel.LoadLevel();
        }

        protected override void Update(GameTime gameTime)
        {
            // The back press is only recorded as a flag for the level to act on, and it is ignored
            // on the SetAvatar screen.
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed && GameState.stateGame != GameState.StateGame.SetAvatar)
            {
                gameLevel.cButtonBackPress = true;
            }

            if (GameState.stateGame == GameState.StateGame.Exit)
            {
                gameLevel = null;
                Exit();
                Android.OS.Process.KillProcess(Process.MyPid());
            }

            gameLevel.Update(gameTime);
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            gameLevel.Draw(_spriteBatch, _spriteRender, gameTime);                                
            base.Draw(gameTime);
        }
    }
}
