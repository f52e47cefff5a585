using System.Collections;
using System.IO;
using Microsoft.Xna.Framework;
using Xunit;

namespace OkraglaFortuna.Tests
{
    /// <summary>
    /// Each job played from the start with taps, swipes and the Back key, as a player plays it.
    /// </summary>
    public class JobTests
    {
        static bool Turn(GameRun run, int player) =>
            FazaState.state == FazaState.State.WyborAkcji && run.Get<int>("telefonKtGracz") == player;

        [Fact]
        public void TrainingIsFourRoundsAloneThenThePodium()
        {
            GameRun.OnGameThread(() =>
            {
                GameRun.NewHome(GameRun.Profile());
                GameRun.Online();
                using (GameRun run = GameRun.InMenu())
                {
                    run.Tap("button3");
                    Assert.Equal(GameState.StateGame.Turniej, GameState.stateGame);
                    Assert.Single(run.Get<ArrayList>("telefonGracze"));
                    for (int round = 0; round < 4; round++)
                    {
                        Assert.Equal(round, run.Get<int>("ktRunda"));
                        run.WinRound();
                        if (round < 3)
                            run.Until(() => Turn(run, 0) && run.Get<int>("ktRunda") == round + 1);
                    }
                    Assert.Equal(FazaState.State.Podium, FazaState.state);
                    Assert.True(run.Player(0).maxScore > 0);
                    run.Frame(2);
                    run.Forward();
                    Assert.Equal(GameState.StateGame.MainMenu, GameState.stateGame);
                }
            });
        }

        [Fact]
        public void TournamentComputersPlayTheirTurnsThemselves()
        {
            GameRun.OnGameThread(() =>
            {
                GameRun.NewHome(GameRun.Profile());
                GameRun.Online();
                using (GameRun run = GameRun.InMenu())
                {
                    run.Tap("button1");
                    Assert.Equal(3, run.Get<ArrayList>("telefonGracze").Count);
                    Assert.Equal(Tools.RodzajGracza.user, run.Player(0).gracz);
                    Assert.Equal(Tools.RodzajGracza.komputer, run.Player(1).gracz);
                    Assert.Equal(Tools.RodzajGracza.komputer, run.Player(2).gracz);

                    // The user gives the turn away with a consonant the phrase lacks (or a sector
                    // that takes the turn); both computers then play without a tap.
                    run.Spin();
                    if (FazaState.state == FazaState.State.Spolgloska)
                        run.Key(1, run.Consonant(false));
                    bool[] played = new bool[3];
                    run.Until(() =>
                    {
                        played[run.Get<int>("telefonKtGracz")] = true;
                        return Turn(run, 0);
                    }, 180);
                    Assert.True(played[1] && played[2]);
                }
            });
        }

        [Fact]
        public void HotSeatListAddsRefusesRemovesAndStarts()
        {
            GameRun.OnGameThread(() =>
            {
                string documents = GameRun.NewHome(GameRun.Profile());
                using (GameRun run = GameRun.InMenu())
                {
                    run.Tap("button4");
                    Assert.Equal(GameState.StateGame.WyborGraczy, GameState.stateGame);
                    run.Frame(2);
                    Assert.Equal("ANNA", run.Player(0).imie);

                    void Add(string name)
                    {
                        run.Tap(run.Get<Rectangle[]>("buttonWybGracz")[run.Get<ArrayList>("telefonGracze").Count]);
                        Assert.Equal(FazaState.State.WyborGraczy, FazaState.state);
                        run.Frame(2);
                        run.Tap("buttonTab2");
                        run.Tap(new Vector2(10 + 218 + 99, 380));
                        foreach (char c in name)
                            run.Key(3, c.ToString());
                        run.Forward();
                        run.Frame(2);
                    }

                    run.Tap(run.Get<Rectangle[]>("buttonWybGracz")[1]);
                    run.Frame(2);
                    run.Forward();
                    Assert.Equal(FazaState.State.WyborGraczy, FazaState.state);
                    Assert.Single(run.Get<ArrayList>("telefonGracze"));
                    foreach (char c in "BOB")
                        run.Key(3, c.ToString());
                    run.Forward();
                    run.Frame(2);
                    Add("CID");
                    Add("DAN");
                    Assert.Equal(4, run.Get<ArrayList>("telefonGracze").Count);
                    Assert.Equal("Cid", run.Player(2).imie);
                    Assert.Equal(2, run.Player(2).kt);
                    Assert.True(run.Player(2).mezczyzna);

                    run.Tap(run.Get<Rectangle[]>("buttonWybGracz")[1]);
                    Assert.Equal(new[] { "ANNA", "Cid", "Dan" }, new[] { run.Player(0).imie, run.Player(1).imie, run.Player(2).imie });
                    run.Frame(2);
                    run.Forward();
                    Assert.Equal(GameState.StateGame.Turniej, GameState.stateGame);
                    Assert.Equal("3#ANNA#3#k#Cid#2#m#Dan#2#m", File.ReadAllText(Path.Combine(documents, "s_gt.sav")));
                }
            });
        }
    }
}
