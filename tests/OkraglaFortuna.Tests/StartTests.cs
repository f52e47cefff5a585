using System.IO;
using Xunit;

namespace OkraglaFortuna.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartShowsTheIntroThenTheNameScreen()
        {
            GameRun.OnGameThread(() =>
            {
                GameRun.NewHome();
                using (GameRun run = new GameRun())
                {
                    Assert.Equal(GameState.StateGame.Intro, GameState.stateGame);
                    Assert.Equal(720, run.Game.GraphicsDevice.Viewport.Width);
                    Assert.Equal(1280, run.Game.GraphicsDevice.Viewport.Height);
                    run.Until(() => GameState.stateGame != GameState.StateGame.Intro);
                    Assert.Equal(GameState.StateGame.SetAvatar, GameState.stateGame);
                }
            });
        }

        [Fact]
        public void NamedProfileStartsInTheMenu()
        {
            GameRun.OnGameThread(() =>
            {
                string documents = GameRun.NewHome();
                File.WriteAllText(Path.Combine(documents, "s_kf.sav"), "ANNA#3#1#7#0#0#0#0#0#0#0#1#0#1#1#en#0");
                using (GameRun run = new GameRun())
                {
                    run.Until(() => GameState.stateGame != GameState.StateGame.Intro);
                    Assert.Equal(GameState.StateGame.MainMenu, GameState.stateGame);
                }
            });
        }
    }
}
