/*
 * Drives the options, language and avatar screens of a running game as a player would. Each test
 * runs on the game thread, prepares a HOME with or without a saved profile, taps at positions read
 * from the game's own fields, and then checks those fields and the profile that Tools.LoadGame
 * returns. Only the avatar grid tap uses fixed coordinates.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace OkraglaFortuna.Tests
{
    /// <summary>
    /// The options, language and name/avatar screens, tapped where they draw their buttons.
    /// </summary>
    public class ScreenTests
    {
        /// <summary>
        /// Taps the point (20, 20) past the position held in the named Vector2 field, so tests name
        /// a button instead of giving coordinates.
        /// </summary>
        static void Tap(GameRun run, string button) => run.Tap(run.Get<Vector2>(button) + new Vector2(20, 20));

        [Fact]
        public void OptionsToggleSoundEffectsAndMusicAndSaveThem()
        {
            GameRun.OnGameThread(() =>
            {
                GameRun.NewHome(GameRun.Profile());
                using (GameRun run = GameRun.InMenu())
                {
                    Tap(run, "buttonOpc");
                    Assert.True(run.Get<bool>("cOpcje"));
                    // Each toggle is saved at once, so the profile reflects it before the screen
                    // is left; the second music tap turns music back on without touching sfx.
                    Tap(run, "buttonSfx");
                    Assert.Equal(0, Tools.LoadGame().sfx);
                    Tap(run, "buttonMus");
                    Assert.Equal(0, Tools.LoadGame().music);
                    Tap(run, "buttonMus");
                    Assert.Equal(1, Tools.LoadGame().music);
                    Assert.Equal(0, Tools.LoadGame().sfx);
                    Tap(run, "buttonOpExit");
                    Assert.False(run.Get<bool>("cOpcje"));
                }
            });
        }

        [Fact]
        public void ALanguageButtonSwitchesTheTextsAndIsSaved()
        {
            GameRun.OnGameThread(() =>
            {
                GameRun.NewHome(GameRun.Profile());
                using (GameRun run = GameRun.InMenu())
                {
                    string english = run.Get<string>("lng_trening");
                    Tap(run, "buttonOpc");
                    Tap(run, "buttonLang");
                    Assert.True(run.Get<bool>("cLanguage"));
                    run.Frame(2);
                    // The German button is found by its js code and tapped 10 pixels in from its x
                    // and y.
                    GameLevelButton german = System.Array.Find(Buttons(run), b => b.Js == "de");
                    run.Tap(new Vector2(german.X + 10, german.Y + 10));
                    Assert.Equal("de", Tools.LoadGame().language);
                    // The texts switch to German at once, and the game is back on the options
                    // screen.
                    Assert.NotEqual(english, run.Get<string>("lng_trening"));
                    Assert.True(run.Get<bool>("cOpcje"));
                }
            });
        }

        record GameLevelButton(float X, float Y, string Js);

        /// <summary>
        /// Reads the fields x, y and js of each element of buttonChLang by reflection, so only
        /// their names are needed; x and y must be float and js a string, or the casts throw.
        /// </summary>
        static GameLevelButton[] Buttons(GameRun run)
        {
            System.Array buttons = run.Get<System.Array>("buttonChLang");
            GameLevelButton[] result = new GameLevelButton[buttons.Length];
            for (int i = 0; i < buttons.Length; i++)
            {
                object b = buttons.GetValue(i);
                result[i] = new GameLevelButton((float)b.GetType().GetField("x").GetValue(b), (float)b.GetType().GetField("y").GetValue(b), (string)b.GetType().GetField("js").GetValue(b));
            }
            return result;
        }

        [Fact]
        public void TheAvatarScreenSavesNameAvatarAndSexOnlyWithAName()
        {
            GameRun.OnGameThread(() =>
            {
                // No profile is saved, so the game opens on the avatar screen, and Forward without
                // a name leaves it there.
                GameRun.NewHome();
                using (GameRun run = new GameRun())
                {
                    run.Until(() => GameState.stateGame == GameState.StateGame.SetAvatar);
                    run.Frame(2);
                    run.Forward();
                    Assert.Equal(GameState.StateGame.SetAvatar, GameState.stateGame);

                    Tap(run, "buttonTab2");
                    Assert.Equal(1, run.Get<int>("setAvatarTab"));
                    // Taps slot 2 of a row whose x starts at 10 and steps 218; the saved profile
                    // later shows ktAv 3.
                    run.Tap(new Vector2(10 + 2 * 218 + 99, 380));
                    foreach (char c in "EWA")
                        run.Key(3, c.ToString());
                    // After E, W and A the name is EWA, and '<' followed by 'A' leaves it at EWA
                    // again.
                    run.Key(3, "<");
                    run.Key(3, "A");
                    Assert.Equal("EWA", run.Get<string>("setAvatarName"));
                    run.Forward();
                    Assert.Equal(GameState.StateGame.MainMenu, GameState.stateGame);
                    Tools.HeroAttr hero = Tools.LoadGame();
                    // The name typed as EWA is saved as Ewa, and choosing tab 1 saves sexAv 0.
                    Assert.Equal(("Ewa", 3, 0), (hero.name, hero.ktAv, hero.sexAv));

                    // The options' nick button opens the screen on the tab of the saved sex.
                    run.Frame(2);
                    Tap(run, "buttonOpc");
                    Tap(run, "buttonNick");
                    Assert.Equal(GameState.StateGame.SetAvatar, GameState.stateGame);
                    // A saved sexAv of 0 opens the screen on tab 1 again.
                    Assert.Equal(1, run.Get<int>("setAvatarTab"));
                }
            });
        }
    }
}
