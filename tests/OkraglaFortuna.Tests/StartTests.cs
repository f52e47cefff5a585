/*
 * Tests of the game's start-up and its phrase data, each run on the game thread through
 * GameRun.OnGameThread against a fresh home from GameRun.NewHome. The first two drive frames with
 * run.Until until the state leaves Intro, then check where start-up lands: the name screen without
 * a profile, the main menu with one. The third walks every listed language and checks each phrase
 * laid onto the board.
 */
using System.Linq;
using Microsoft.Xna.Framework.Media;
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
                    // The viewport is portrait, 720 wide by 1280 tall.
                    Assert.Equal(720, run.Game.GraphicsDevice.Viewport.Width);
                    Assert.Equal(1280, run.Game.GraphicsDevice.Viewport.Height);
                    // The logo fades in from black, then out again.
                    run.Until(() => run.Get<float>("mAlphaValue") == 0);
                    // When the alpha reads zero the state is still Intro; it changes only on a
                    // later frame.
                    Assert.Equal(GameState.StateGame.Intro, GameState.stateGame);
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
                GameRun.NewHome(GameRun.Profile());
                using (GameRun run = new GameRun())
                {
                    run.Until(() => GameState.stateGame != GameState.StateGame.Intro);
                    Assert.Equal(GameState.StateGame.MainMenu, GameState.stateGame);
                    // With a profile, music is already playing when the menu shows.
                    Assert.Equal(MediaState.Playing, MediaPlayer.State);
                }
            });
        }

        [Fact]
        public void EveryLanguagesPhrasesFitTheBoardAndUseItsKeyboard()
        {
            GameRun.OnGameThread(() =>
            {
                GameRun.NewHome(GameRun.Profile());
                using (GameRun run = new GameRun())
                {
                    foreach (string language in new[] { "pl", "bg", "cs", "da", "de", "el", "en", "es", "fi", "hr", "hu", "it", "pt", "ro", "ru", "sk", "tr" })
                    {
                        run.Set("language", language);
                        // Called after each language change, so the fields read below belong to
                        // that language.
                        run.Call("Lokalizacja");
                        string letters = run.Get<string>("spolgloski") + run.Get<string>("samogloski");
                        int count = run.Get<string[]>("alPytania").Length;
                        Assert.True(count >= 500, language);
                        for (int i = 0; i < count; i++)
                        {
                            Tools.HeroAttr hero = run.Get<Tools.HeroAttr>("heroAttr");
                            // Phrase i is chosen by changing ktHaslo and writing the attributes
                            // back with Set.
                            hero.ktHaslo = i;
                            run.Set("heroAttr", hero);
                            string[] rows = ((string)run.Call("GetTableFullText")).Split('|');
                            // Rows are split on '|', and '#' is padding. Rows one to three must be
                            // 11, 13 and 13 long. Row four is 11 long or only padding.
                            Assert.Equal(new[] { 11, 13, 13 }, rows.Take(3).Select(r => r.Length));
                            Assert.True(rows[3].Length == 11 || rows[3].Trim('#') == "");
                            string phrase = string.Concat(rows).Replace("#", "");
                            Assert.True(phrase.Length > 0 && phrase.All(c => letters.IndexOf(c) >= 0), language + " " + i + ": " + phrase);
                        }
                    }
                }
            });
        }
    }
}
