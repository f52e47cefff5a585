/*
 * Drives whole games through GameRun the way a player would, then checks the outcome in the game's
 * fields, in the static GameState.stateGame and FazaState.state, and in the files it saves. Each
 * test body runs inside GameRun.OnGameThread, because the game and those static states belong to
 * that one thread. A test first calls NewHome, which sets HOME and may write the profile, then
 * Online or Offline for the connection check, and only then starts the game with InMenu or
 * HotSeat. Tap positions are read from GameLevel fields that the draw code sets (as DrawOpcje
 * does), so a new screen gets a few frames before its buttons are tapped. Several GameRun objects
 * on one HOME act as successive starts of the program.
 */
using System.Collections;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace OkraglaFortuna.Tests
{
    /// <summary>
    /// Each job played from the start with taps, swipes and the Back key, as a player plays it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// True once the game waits for an action (spin, vowel, solve or pass) from the player at
        /// this index in telefonGracze; the loops below wait on it for a turn to come round.
        /// </summary>
        static bool Turn(GameRun run, int player) =>
            FazaState.state == FazaState.State.WyborAkcji && run.Get<int>("telefonKtGracz") == player;

        [Fact]
        public void TrainingIsFourRoundsAloneThenThePodium()
        {
            GameRun.OnGameThread(() =>
            {
                GameRun.NewHome(GameRun.Profile());
                // Online because after a round the game checks the connection and, when offline,
                // holds on a prompt, as BetweenRoundsOfflineAsksAgainOnlineShowsTheAd shows.
                GameRun.Online();
                using (GameRun run = GameRun.InMenu())
                {
                    // In the menu button3 starts training: one player and no opponents.
                    run.Tap("button3");
                    Assert.Equal(GameState.StateGame.Turniej, GameState.stateGame);
                    Assert.Single(run.Get<ArrayList>("telefonGracze"));
                    for (int round = 0; round < 4; round++)
                    {
                        // Rounds count from 0, so the fourth round is ktRunda 3.
                        Assert.Equal(round, run.Get<int>("ktRunda"));
                        run.WinRound();
                        // After the last round there is no next turn to wait for, because the
                        // solution goes straight to the podium.
                        if (round < 3)
                            run.Until(() => Turn(run, 0) && run.Get<int>("ktRunda") == round + 1);
                    }
                    Assert.Equal(FazaState.State.Podium, FazaState.state);
                    Assert.True(run.Player(0).maxScore > 0);
                    // Frames let the podium draw before its forward button at buttonAnuluj1 is
                    // tapped.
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
                    // button1 starts a tournament with the user at index 0 and two computer
                    // players.
                    run.Tap("button1");
                    Assert.Equal(3, run.Get<ArrayList>("telefonGracze").Count);
                    Assert.Equal(Tools.RodzajGracza.user, run.Player(0).gracz);
                    Assert.Equal(Tools.RodzajGracza.komputer, run.Player(1).gracz);
                    Assert.Equal(Tools.RodzajGracza.komputer, run.Player(2).gracz);

                    // The user gives the turn away with a consonant the phrase lacks (or a sector
                    // that takes the turn); both computers then play without a tap.
                    run.Spin();
                    // The spin ends in the consonant phase when the sector paid, or with the turn
                    // already gone; only in the first case does a consonant the phrase lacks have
                    // to be given to hand the turn on.
                    if (FazaState.state == FazaState.State.Spolgloska)
                        run.Key(1, run.Consonant(false));
                    // Indexed by telefonKtGracz, so three slots cover the user and both computers.
                    bool[] played = new bool[3];
                    run.Until(() =>
                    {
                        // Every frame marks whoever holds the turn; the wait ends when player 0 is
                        // back at the action choice, and 180 seconds leave time for both computer
                        // turns to play out frame by frame.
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
                    // button4 opens the hot-seat player list, which starts with the profile's
                    // player.
                    run.Tap("button4");
                    Assert.Equal(GameState.StateGame.WyborGraczy, GameState.stateGame);
                    run.Frame(2);
                    Assert.Equal("ANNA", run.Player(0).imie);

                    // Adds one human player by tapping the slot at the list's current count, which
                    // is the first empty one.
                    void Add(string name)
                    {
                        run.Tap(run.Get<Rectangle[]>("buttonWybGracz")[run.Get<ArrayList>("telefonGracze").Count]);
                        Assert.Equal(FazaState.State.WyborGraczy, FazaState.state);
                        run.Frame(2);
                        // buttonTab2 is DrawImie's second tab, the men's avatars.
                        run.Tap("buttonTab2");
                        // x 10 + 1 * 218 + 99 = 327 follows DrawImie's layout for box i = 1 in
                        // design units; the asserts below read the choice back as kt 2 and
                        // mezczyzna.
                        run.Tap(new Vector2(10 + 218 + 99, 380));
                        foreach (char c in name)
                            run.Key(3, c.ToString());
                        run.Forward();
                        run.Frame(2);
                    }

                    // Slot 1 with no name typed: Forward is refused, the screen stays and the list
                    // keeps one player.
                    run.Tap(run.Get<Rectangle[]>("buttonWybGracz")[1]);
                    run.Frame(2);
                    run.Forward();
                    Assert.Equal(FazaState.State.WyborGraczy, FazaState.state);
                    Assert.Single(run.Get<ArrayList>("telefonGracze"));
                    // Typed on the name screen opened above, BOB becomes the second player.
                    foreach (char c in "BOB")
                        run.Key(3, c.ToString());
                    run.Forward();
                    run.Frame(2);
                    Add("CID");
                    Add("DAN");
                    Assert.Equal(4, run.Get<ArrayList>("telefonGracze").Count);
                    // A typed name in capitals is kept with only its first letter capital (CID
                    // becomes Cid), while the profile's ANNA stays as saved.
                    Assert.Equal("Cid", run.Player(2).imie);
                    Assert.Equal(2, run.Player(2).kt);
                    Assert.True(run.Player(2).mezczyzna);

                    // Tapping a filled slot removes that player, so Bob at 1 goes and Cid and Dan
                    // move up.
                    run.Tap(run.Get<Rectangle[]>("buttonWybGracz")[1]);
                    Assert.Equal(new[] { "ANNA", "Cid", "Dan" }, new[] { run.Player(0).imie, run.Player(1).imie, run.Player(2).imie });
                    run.Frame(2);
                    run.Forward();
                    Assert.Equal(GameState.StateGame.Turniej, GameState.stateGame);
                    // The saved list holds the count, then the name, avatar number and k or m of
                    // each player; Cid and Dan carry the men's avatar 2 chosen above.
                    Assert.Equal("3#ANNA#3#k#Cid#2#m#Dan#2#m", File.ReadAllText(Path.Combine(documents, "s_gt.sav")));
                }
            });
        }

        [Fact]
        public void WorldTourPlaysTheCityOfYourLevelAndMovesOnAfterAWin()
        {
            GameRun.OnGameThread(() =>
            {
                // Profile with world level 9.
                string documents = GameRun.NewHome(GameRun.Profile(worldLevel: 9));
                GameRun.Online();
                using (GameRun run = GameRun.InMenu())
                {
                    run.Tap("button2");
                    Assert.Equal(GameState.StateGame.World, GameState.stateGame);
                    run.Frame(2);
                    // From level 9 on the map scrolls to the level's marker.
                    Assert.NotEqual(run.Get<float>("worldMaxPosY"), run.Get<float>("worldPosY"));
                    // worldButtonBack leaves the map for the menu; the map is then opened again
                    // before Go.
                    run.Tap(run.Get<Rectangle>("worldButtonBack"));
                    Assert.Equal(GameState.StateGame.MainMenu, GameState.stateGame);
                    run.Frame(2);
                    run.Tap("button2");
                    run.Frame(2);
                    // Go plays the city of the saved level, so ktCity is 9.
                    run.Tap(run.Get<Rectangle>("worldButtonGo"));
                    Assert.Equal(GameState.StateGame.Turniej, GameState.stateGame);
                    Assert.Equal(9, run.Get<int>("ktCity"));
                    Assert.Equal(Tools.RodzajGracza.komputer, run.Player(1).gracz);
                    Assert.Equal(Tools.RodzajGracza.komputer, run.Player(2).gracz);

                    // Plays player 0's turns until the podium, across all rounds; computer turns
                    // run by themselves during the 240-second wait.
                    while (true)
                    {
                        run.Until(() => Turn(run, 0) || FazaState.state == FazaState.State.Podium, 240);
                        if (FazaState.state == FazaState.State.Podium)
                            break;
                        run.Frame(2);
                        // Spins only while consonants remain and odgadnietaSpolgloska is still
                        // false; otherwise the turn goes straight to solving.
                        if (!run.Get<bool>("brakSpolglosek") && !run.Get<bool>("odgadnietaSpolgloska"))
                        {
                            run.Spin();
                            // A sector that took the turn leaves no consonant to give, so the loop
                            // waits for the next turn.
                            if (FazaState.state != FazaState.State.Spolgloska)
                                continue;
                            run.Key(1, run.Consonant(true));
                            // Waits out the pause and the consonant check before the solve button
                            // is tapped.
                            run.Until(() => FazaState.state != FazaState.State.Pauza && FazaState.state != FazaState.State.SprawdzSpolgloske);
                        }
                        run.Solve();
                    }
                    // Ties count as a win, since an equal maxScore still meets >=.
                    bool won = run.Player(0).maxScore >= run.Player(1).maxScore && run.Player(0).maxScore >= run.Player(2).maxScore;
                    run.Frame(2);
                    run.Forward();
                    Assert.Equal(GameState.StateGame.World, GameState.stateGame);
                    // A win raises the saved level from 9 to 10; a loss leaves it at 9.
                    Assert.Equal(won ? 10 : 9, Tools.LoadGame().sLevel);
                }

                // The Greek map of the third world names all its cities.
                GameRun.NewHome("ANNA#3#1#7#0#0#0#0#0#2#0#1#0#1#1#el#0");
                // The tenth field, 2, picks the third world and el the Greek texts; the test
                // passes when the map opens and draws its frames without throwing.
                using (GameRun run = GameRun.InMenu())
                {
                    run.Tap("button2");
                    run.Frame(2);
                    Assert.Equal(GameState.StateGame.World, GameState.stateGame);
                }
            });
        }

        /// <summary>Starts a hot-seat game of ANNA and BOB from the saved player list.</summary>
        static GameRun HotSeat()
        {
            // The list file is written after NewHome, so it lands in the fresh HOME's Documents.
            string documents = GameRun.NewHome(GameRun.Profile());
            // Two human players, so the turn alternates between index 0 and 1.
            File.WriteAllText(Path.Combine(documents, "s_gt.sav"), "2#ANNA#3#k#BOB#4#m");
            GameRun run = GameRun.InMenu();
            run.Tap("button4");
            run.Frame(2);
            // With the list already filled, Forward starts the game at once.
            run.Forward();
            run.Frame(2);
            Assert.Equal(GameState.StateGame.Turniej, GameState.stateGame);
            return run;
        }

        [Fact]
        public void AConsonantScoresPerHitAVowelIsRevealedAndAMissPassesTheTurn()
        {
            GameRun.OnGameThread(() =>
            {
                using (GameRun run = HotSeat())
                {
                    // A swipe spins the wheel; the sector it stops on is shown, then its points.
                    run.Tap("button2");
                    run.Until(() => FazaState.state == FazaState.State.Kreciol);
                    run.Swipe(new Vector2(100, 1000), new Vector2(600, 1000));
                    // kreciol above 0 shows that the swipe set the wheel turning.
                    Assert.True(run.Get<float>("kreciol") > 0);
                    // A tap while the wheel turns does not spin it again.
                    run.Until(() => run.Get<float>("kreciol") < 0.001f);
                    run.Tap(new Vector2(360, 300));
                    Assert.True(run.Get<float>("kreciol") < 0.001f);
                    run.Until(() => FazaState.state == FazaState.State.KreciolWynik, 30);
                    // KtoryWynik gives the sector under the pointer, and its koloKasa value is
                    // that sector's points.
                    int points = run.Get<int[]>("koloKasa")[(int)run.Call("KtoryWynik")];
                    run.Until(() => FazaState.state != FazaState.State.KreciolWynik && FazaState.state != FazaState.State.Zakrecone && FazaState.state != FazaState.State.ZjazdKreciola, 30);
                    // If the sector did not pay, the turn has passed; whoever holds it now spins
                    // again until a spin pays, and ktWhellPos then names the sector.
                    while (FazaState.state != FazaState.State.Spolgloska)
                    {
                        run.Until(() => FazaState.state == FazaState.State.WyborAkcji);
                        run.Frame(2);
                        run.Spin();
                        points = run.Get<int[]>("koloKasa")[run.Get<int>("ktWhellPos")];
                    }
                    int player = run.Get<int>("telefonKtGracz");
                    int before = run.Player(player).score;
                    string letter = run.Consonant(true);
                    // The number of pieces minus one is the letter's count: L in PILLOW splits it
                    // into 3 pieces, so 2 hits.
                    int hits = run.Get<string>("aktHaslo").Split(letter[0]).Length - 1;
                    run.Key(1, letter);
                    run.Until(() => FazaState.state == FazaState.State.WyborAkcji);
                    // Each hit pays the sector's points, for example 100 with 2 hits adds 200, and
                    // the turn stays with the same player.
                    Assert.Equal(before + points * hits, run.Player(player).score);
                    Assert.Equal(player, run.Get<int>("telefonKtGracz"));

                    string vowels = run.Get<string>("samogloski");
                    // FirstOrDefault gives the null character when no vowel is hidden, which the
                    // check below compares as a string.
                    string vowel = run.Hidden().FirstOrDefault(c => vowels.IndexOf(c) >= 0).ToString();
                    run.Frame(2);
                    run.Tap("button1");
                    // Buying a vowel is refused with under 200 points or with no hidden vowel, and
                    // the state stays at the action choice.
                    if (run.Player(player).score < 200 || vowel == "\0")
                    {
                        Assert.Equal(FazaState.State.WyborAkcji, FazaState.state);
                    }
                    else
                    {
                        int score = run.Player(player).score;
                        run.Key(2, vowel);
                        run.Until(() => FazaState.state == FazaState.State.WyborAkcji);
                        // A vowel costs a flat 200 whatever its count, and every place it fills is
                        // revealed.
                        Assert.Equal(score - 200, run.Player(player).score);
                        Assert.DoesNotContain(vowel[0], run.Hidden());
                    }

                    run.Frame(2);
                    run.SpinForPoints();
                    run.Key(1, run.Consonant(false));
                    run.Until(() => FazaState.state == FazaState.State.WyborAkcji);
                    // With two players, 1 - player is the other one.
                    Assert.Equal(1 - player, run.Get<int>("telefonKtGracz"));
                }
            });
        }

        [Fact]
        public void AWrongSolutionAndAPassHandTheTurnOn()
        {
            GameRun.OnGameThread(() =>
            {
                using (GameRun run = HotSeat())
                {
                    // buttonPass gives the turn to player 1 without a spin.
                    run.Tap("buttonPass");
                    run.Until(() => Turn(run, 1));
                    run.SpinForPoints();
                    run.Key(1, run.Consonant(true));
                    run.Until(() => FazaState.state == FazaState.State.WyborAkcji);
                    string board = run.Get<string>("ukrHaslo");
                    run.Frame(2);
                    run.Tap("button3");
                    // Consonant(false) gives the same absent consonant each time, so the typed
                    // solution is wrong in every hidden place.
                    foreach (char c in run.Hidden())
                        run.Key(3, run.Consonant(false));
                    run.Forward();
                    // A wrong solution reveals nothing, and the turn goes back to player 0.
                    Assert.Equal(board, run.Get<string>("ukrHaslo"));
                    run.Until(() => Turn(run, 0));
                }
            });
        }

        [Fact]
        public void SectorsTakeTheTurnOrThePoints()
        {
            GameRun.OnGameThread(() =>
            {
                using (GameRun run = HotSeat())
                {
                    // Sector values: -1 only takes the turn (1000 left), -2 takes all the points
                    // (0), -25 takes a quarter (1000 - 250 = 750) and -50 takes half (500).
                    foreach ((int value, int left) in new[] { (-1, 1000), (-2, 0), (-25, 750), (-50, 500) })
                    {
                        int player = run.Get<int>("telefonKtGracz");
                        ArrayList players = run.Get<ArrayList>("telefonGracze");
                        Tools.Gracz gracz = (Tools.Gracz)players[player];
                        // Each case starts from 1000 points for whoever holds the turn, which
                        // alternates from case to case.
                        gracz.score = 1000;
                        players[player] = gracz;
                        // Puts the tested value on the sector under the pointer and jumps to
                        // Zakrecone, the stopped wheel, without a spin.
                        run.Get<int[]>("koloKasa")[(int)run.Call("KtoryWynik")] = value;
                        FazaState.state = FazaState.State.Zakrecone;
                        run.Until(() => FazaState.state == FazaState.State.WyborAkcji);
                        Assert.Equal(left, run.Player(player).score);
                        Assert.Equal(1 - player, run.Get<int>("telefonKtGracz"));
                    }
                }
            });
        }

        [Fact]
        public void WithNoConsonantsLeftTheSpinIsRefusedAndSolvingIsOpen()
        {
            GameRun.OnGameThread(() =>
            {
                using (GameRun run = HotSeat())
                {
                    string phrase = run.Get<string>("aktHaslo"), vowels = run.Get<string>("samogloski"), board = "";
                    // A board with every vowel hidden and every other cell shown, so no consonant
                    // is left to guess.
                    foreach (char c in phrase)
                        board += vowels.IndexOf(c) >= 0 ? ' ' : c;
                    run.Set("ukrHaslo", board);
                    // Frames let the game see the new board before the taps.
                    run.Frame(2);
                    run.Tap("button2");
                    // The spin is refused, so the state stays at the action choice.
                    Assert.Equal(FazaState.State.WyborAkcji, FazaState.state);
                    run.Tap("button3");
                    Assert.Equal(FazaState.State.Rozwiazanie, FazaState.state);
                }
            });
        }

        [Fact]
        public void BetweenRoundsOfflineAsksAgainOnlineShowsTheAd()
        {
            GameRun.OnGameThread(() =>
            {
                GameRun.NewHome(GameRun.Profile());
                // Offline, so the connection check after the round fails.
                GameRun.Offline();
                using (GameRun run = GameRun.InMenu())
                {
                    run.Tap("button3");
                    run.WinRound();
                    // The prompt comes after the first round, once ktRunda has moved to 1.
                    run.Until(() => run.Get<bool>("cButtonInternet"));
                    Assert.Equal(1, run.Get<int>("ktRunda"));
                    // OK while still offline keeps the prompt and shows no ad.
                    run.Tap(run.Get<Rectangle>("buttonConfirmOk"));
                    Assert.True(run.Get<bool>("cButtonInternet"));
                    Assert.DoesNotContain("Interstitial", run.Output);

                    // Online, the same OK closes the prompt, AdManager writes its line and play
                    // goes on.
                    GameRun.Online();
                    run.Tap(run.Get<Rectangle>("buttonConfirmOk"));
                    Assert.False(run.Get<bool>("cButtonInternet"));
                    Assert.Contains("Interstitial ad shown", run.Output);
                    run.Until(() => Turn(run, 0));
                }
            });
        }

        [Fact]
        public void ALeftGameIsOfferedAgainAtTheNextStart()
        {
            GameRun.OnGameThread(() =>
            {
                GameRun.NewHome(GameRun.Profile());
                GameRun.Online();
                // Kept across the restarts below, which reuse the HOME that NewHome set.
                string phrase, board, letters;
                using (GameRun run = GameRun.InMenu())
                {
                    run.Tap("button1");
                    run.SpinForPoints();
                    run.Key(1, run.Consonant(true));
                    run.Until(() => FazaState.state == FazaState.State.WyborAkcji);
                    (phrase, board, letters) = (run.Get<string>("aktHaslo"), run.Get<string>("ukrHaslo"), run.Get<string>("wybraneLitery"));
                    // Back, then OK, leaves the game for the menu; the next start below still
                    // finds it saved.
                    run.Back();
                    run.Tap(run.Get<Rectangle>("buttonConfirmOk"));
                    Assert.Equal(GameState.StateGame.MainMenu, GameState.stateGame);
                }
                // A new GameRun on the same HOME is the program's next start.
                using (GameRun run = GameRun.InMenu())
                {
                    Assert.True(run.Get<bool>("cConfirmProgress"));
                    // No declines the saved game, so nothing is loaded and the menu stays.
                    run.Tap(run.Get<Rectangle>("buttonConfirmNo"));
                    Assert.False(run.Get<bool>("cConfirmProgress"));
                    Assert.Equal(GameState.StateGame.MainMenu, GameState.stateGame);
                    Assert.Null(run.Get<ArrayList>("telefonGracze"));
                }
                // The offer comes again on the start after a No.
                using (GameRun run = GameRun.InMenu())
                {
                    run.Tap(run.Get<Rectangle>("buttonConfirmOk"));
                    Assert.Equal(GameState.StateGame.Turniej, GameState.stateGame);
                    Assert.Equal(FazaState.State.WyborAkcji, FazaState.state);
                    // The game comes back as it was left: phrase, board and chosen letters.
                    Assert.Equal((phrase, board, letters), (run.Get<string>("aktHaslo"), run.Get<string>("ukrHaslo"), run.Get<string>("wybraneLitery")));
                    Assert.Equal(3, run.Get<ArrayList>("telefonGracze").Count);
                    Assert.Equal("ANNA", run.Player(0).imie);
                    Assert.Equal(Tools.RodzajGracza.komputer, run.Player(2).gracz);

                    // Left again as a new training game's second round begins.
                    run.Back();
                    run.Tap(run.Get<Rectangle>("buttonConfirmOk"));
                    // button3 starts a new training game, and phrase here is its first round's
                    // phrase.
                    run.Tap("button3");
                    phrase = run.Get<string>("aktHaslo");
                    run.WinRound();
                    run.Until(() => Turn(run, 0) && run.Get<int>("ktRunda") == 1);
                    run.Back();
                    run.Tap(run.Get<Rectangle>("buttonConfirmOk"));
                }
                using (GameRun run = GameRun.InMenu())
                {
                    // The saved second round loads with a phrase of its own, still partly hidden.
                    run.Tap(run.Get<Rectangle>("buttonConfirmOk"));
                    Assert.Equal(1, run.Get<int>("ktRunda"));
                    Assert.NotEqual(phrase, run.Get<string>("aktHaslo"));
                    Assert.Contains(" ", run.Get<string>("ukrHaslo"));
                }
            });
        }

        [Fact]
        public void BackAsksFirstReturnsToTheMenuAndFromThereEndsTheProgram()
        {
            GameRun.OnGameThread(() =>
            {
                GameRun.NewHome(GameRun.Profile());
                using (GameRun run = GameRun.InMenu())
                {
                    run.Tap("button3");
                    // During a game Back asks first, and No keeps the game going.
                    run.Back();
                    Assert.True(run.Get<bool>("cButtonBackPress"));
                    run.Tap(run.Get<Rectangle>("buttonConfirmNo"));
                    Assert.False(run.Get<bool>("cButtonBackPress"));
                    Assert.Equal(GameState.StateGame.Turniej, GameState.stateGame);
                    run.Back();
                    run.Tap(run.Get<Rectangle>("buttonConfirmOk"));
                    Assert.Equal(GameState.StateGame.MainMenu, GameState.stateGame);

                    // In the menu Back asks whether to leave the program; this prompt also holds
                    // buttonAli, which opens another game's store page.
                    run.Back();
                    Assert.True(run.Get<bool>("cButtonBackPress"));
                    run.Tap(run.Get<Rectangle>("buttonAli"));
                    Assert.Contains("Browser opens https://play.google.com/store/apps/details?id=com.QUARENEX.CoolWords", run.Output);
                    // The next frame would end this process: stop right after the tap is read.
                    run.Game.IsFixedTimeStep = false;
                    run.Tap(run.Get<Rectangle>("buttonConfirmOk").Center.ToVector2(), 1);
                    Assert.Equal(GameState.StateGame.Exit, GameState.stateGame);
                }
            });
        }

        /// <summary>
        /// A saved training game in its last round with a consonant guessed, so the next start
        /// offers it and the solution ends the game on the podium.
        /// </summary>
        static void LastRoundSaved()
        {
            Tools.SaveCont save = new Tools.SaveCont();
            save.zaladowac = 1;
            // ktRunda 3 is the fourth and last training round, so solving it ends the game.
            save.ktRunda = 3;
            // A consonant counts as guessed, with P and L in wybraneLitery, so Solve can follow
            // without a spin.
            save.odgadnietaSpolgloska = 1;
            // Rows are separated by | with # in the unused cells; PILLOW sits in the second row.
            save.aktHaslo = "###########|####PILLOW###|#############|#############";
            // A space marks a hidden letter: P, L and L are shown, so Hidden() gives IOW for Solve
            // to type.
            save.ukrHaslo = "###########|####P LL  ###|#############|#############";
            save.wybraneLitery = "PL";
            save.iloscGraczy = 1;
            save.g1.gracz = 1;
            save.g1.imie = "ANNA";
            save.g1.kt = 3;
            Tools.GameContinuationSave(save);
        }

        [Fact]
        public void RatePromptAfterFourGamesAndMenuButtonAfterSeven()
        {
            GameRun.OnGameThread(() =>
            {
                const string store = "Browser opens https://play.google.com/store/apps/details?id=com.OkraglaFortuna";
                GameRun.Online();
                // Both answers to the rate prompt are checked, each from a fresh HOME with four
                // games played.
                foreach (bool ok in new[] { false, true })
                {
                    GameRun.NewHome(GameRun.Profile(games: 4));
                    // Written after NewHome, so the save goes to the fresh HOME.
                    LastRoundSaved();
                    using (GameRun run = GameRun.InMenu())
                    {
                        // OK takes the offered saved game.
                        run.Tap(run.Get<Rectangle>("buttonConfirmOk"));
                        run.Frame(2);
                        run.Solve();
                        Assert.Equal(FazaState.State.Podium, FazaState.state);
                        Assert.True(run.Get<bool>("cButtonRate"));
                        run.Frame(2);
                        run.Tap(run.Get<Rectangle>(ok ? "buttonConfirmOk" : "buttonConfirmNo"));
                        Assert.False(run.Get<bool>("cButtonRate"));
                        // Either answer sets cOpinia to 1 in the saved profile.
                        Assert.Equal(1, Tools.LoadGame().cOpinia);
                        // Only OK opens the store page.
                        Assert.Equal(ok, run.Output.Contains(store));
                    }
                }

                // With eight games played the rate button is in the menu.
                GameRun.NewHome(GameRun.Profile(games: 8));
                using (GameRun run = GameRun.InMenu())
                {
                    // buttonRate holds a point; the tap lands 100 right of it and 30 below it, on
                    // the button.
                    run.Tap(run.Get<Vector2>("buttonRate") + new Vector2(100, 30));
                    Assert.Contains(store, run.Output);
                    Assert.Equal(1, Tools.LoadGame().dOpinia);
                }
            });
        }
    }
}
