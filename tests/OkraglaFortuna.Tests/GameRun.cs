// Test helper: runs the game as the start joins it (Program.Create) in a fresh HOME, steps its
// frames on the one thread MonoGame binds to, taps through the touch stand-in and reads the
// game's own fields.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OkraglaFortuna.Tests
{
    sealed class GameRun : IDisposable
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly MethodInfo pump = typeof(Game).Assembly.GetType("Microsoft.Xna.Framework.SdlGamePlatform")
            .GetMethod("SdlRunLoop", BindingFlags.Instance | BindingFlags.NonPublic);
        static readonly FieldInfo platform = typeof(Game).GetField("Platform", BindingFlags.Instance | BindingFlags.NonPublic);
        static readonly StringWriter output = new StringWriter();

        static GameRun()
        {
            Console.SetOut(TextWriter.Synchronized(output));
            Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            thread.Start();
        }

        /// <summary>Runs a test body on the game thread and rethrows what it threw.</summary>
        public static void OnGameThread(Action body)
        {
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); } catch (Exception e) { failure = e; }
                    done.Set();
                });
                done.Wait();
            }
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>A fresh HOME with Documents/, where the game keeps its files.</summary>
        public static string NewHome(string profile = null)
        {
            string home = Path.Combine(Path.GetTempPath(), "okf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", home);
            if (profile != null)
                File.WriteAllText(Path.Combine(home, "Documents", "s_kf.sav"), profile);
            return Path.Combine(home, "Documents");
        }

        /// <summary>A profile line of s_kf.sav with the given name, games played, world level and rating flags.</summary>
        public static string Profile(string name = "ANNA", int games = 0, int worldLevel = 0, int opinion = 0, int menuOpinion = 0) =>
            $"{name}#3#1#7#0#0#0#{games}#{opinion}#0#{worldLevel}#1#0#1#1#en#{menuOpinion}";

        /// <summary>The game started with a named profile, past the intro, in the menu.</summary>
        public static GameRun InMenu()
        {
            GameRun run = new GameRun();
            run.Until(() => GameState.stateGame == GameState.StateGame.MainMenu);
            run.Frame(2);
            return run;
        }

        public readonly OkraglaFortuna Game;
        readonly TouchScreen touch;
        readonly BackKey back;
        int outputStart;

        public GameRun()
        {
            GameState.stateGame = GameState.StateGame.Intro;
            Game = Program.Create();
            foreach (IGameComponent c in Game.Components)
            {
                if (c is TouchScreen t) touch = t;
                if (c is BackKey b) back = b;
            }
            outputStart = output.ToString().Length;
            Frame();
        }

        public object Level => typeof(OkraglaFortuna).GetField("gameLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Game);

        /// <summary>What the stand-ins wrote since the game started.</summary>
        public string Output => output.ToString().Substring(outputStart);

        public T Get<T>(string field) => (T)Member(field).GetValue(Level);

        public void Set(string field, object value) => Member(field).SetValue(Level, value);

        static FieldInfo Member(string field) => typeof(OkraglaFortuna).Assembly.GetType("OkraglaFortuna.GameLevel")
            .GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

        public object Call(string method, params object[] args) => typeof(OkraglaFortuna).Assembly.GetType("OkraglaFortuna.GameLevel")
            .GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Level, args);

        public void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                pump.Invoke(platform.GetValue(Game), null);
                Game.RunOneFrame();
            }
        }

        /// <summary>Steps frames until the condition holds; fails after the given seconds.</summary>
        public void Until(Func<bool> condition, double seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "the game did not get there in time");
                Frame();
            }
        }

        static MouseState Mouse(Vector2 p, ButtonState left) => new MouseState((int)p.X, (int)p.Y, 0, left, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);

        /// <summary>A finger's tap: pressed at p, then released there.</summary>
        public void Tap(Vector2 p, int framesAfter = 2)
        {
            touch.Feed(Mouse(p, ButtonState.Pressed));
            Frame(2);
            touch.Feed(Mouse(p, ButtonState.Released));
            Frame(framesAfter);
        }

        public void Tap(Rectangle r) => Tap(r.Center.ToVector2());

        /// <summary>Taps the point the game keeps in one of its position fields.</summary>
        public void Tap(string field) => Tap(Get<Vector2>(field));

        /// <summary>Taps the button drawn with bk4/bk5 at buttonAnuluj1 (forward, confirm, cancel).</summary>
        public void Forward() => Tap(Get<Vector2>("buttonAnuluj1") + new Vector2(100, 20));

        /// <summary>A finger pressed at one point, dragged to another and lifted.</summary>
        public void Swipe(Vector2 from, Vector2 to)
        {
            touch.Feed(Mouse(from, ButtonState.Pressed));
            Frame();
            for (int i = 1; i <= 4; i++)
            {
                touch.Feed(Mouse(Vector2.Lerp(from, to, i / 4f), ButtonState.Pressed));
                Frame();
            }
            touch.Feed(Mouse(to, ButtonState.Released));
            Frame(2);
        }

        /// <summary>The phone's Back key, pressed and let go.</summary>
        public void Back()
        {
            back.Press(true);
            Frame(2);
            back.Press(false);
            Frame(2);
        }

        static readonly FazaState.State[] spinning = { FazaState.State.WjazdKreciola, FazaState.State.Kreciol, FazaState.State.KreciolWynik, FazaState.State.Zakrecone, FazaState.State.ZjazdKreciola };

        /// <summary>Taps the spin button, swipes the wheel and waits until it has slid away.</summary>
        public void Spin()
        {
            Tap(Get<Vector2>("button2"));
            Until(() => FazaState.state == FazaState.State.Kreciol);
            Swipe(new Vector2(100, 1000), new Vector2(600, 1000));
            Until(() => Array.IndexOf(spinning, FazaState.state) < 0, 30);
        }

        /// <summary>Taps a letter on keyboard 1 (consonants), 2 (vowels) or 3 (the full one).</summary>
        public void Key(int keyboard, string letter)
        {
            foreach (object k in Get<System.Collections.ArrayList>("alKeys_" + keyboard))
            {
                if ((string)KeyField(k, "key") != letter) continue;
                Vector2 p = (Vector2)KeyField(k, "position");
                Tap(p + new Vector2((float)KeyField(k, "width"), (float)KeyField(k, "height")) / 2);
                return;
            }
            Assert.Fail("no key " + letter);
        }

        static object KeyField(object key, string name) => key.GetType().GetField(name).GetValue(key);

        /// <summary>The players of the game under way.</summary>
        public Tools.Gracz Player(int i) => (Tools.Gracz)Get<System.Collections.ArrayList>("telefonGracze")[i];

        /// <summary>The letters of the phrase still hidden on the board, in board order.</summary>
        public string Hidden()
        {
            string phrase = Get<string>("aktHaslo"), board = Get<string>("ukrHaslo"), hidden = "";
            for (int i = 0; i < phrase.Length; i++)
                if (board[i] == ' ') hidden += phrase[i];
            return hidden;
        }

        /// <summary>Makes every sector of the wheel in play pay, spins once and checks that the consonant keyboard shows.</summary>
        public void SpinForPoints()
        {
            int[] sectors = Get<int[]>("koloKasa");
            for (int i = 0; i < sectors.Length; i++)
                if (sectors[i] < 1) sectors[i] = 100;
            Spin();
            Assert.Equal(FazaState.State.Spolgloska, FazaState.state);
        }

        /// <summary>Solves by typing the hidden letters into the board and confirming.</summary>
        public void Solve()
        {
            Tap(Get<Vector2>("button3"));
            Assert.Equal(FazaState.State.Rozwiazanie, FazaState.state);
            foreach (char c in Hidden())
                Key(3, c.ToString());
            Tap(Get<Vector2>("buttonAnuluj1") + new Vector2(100, 20));
        }

        /// <summary>A consonant still hidden in the phrase, or one the phrase lacks.</summary>
        public string Consonant(bool inPhrase)
        {
            string phrase = Get<string>("aktHaslo"), chosen = Get<string>("wybraneLitery");
            return Get<string>("spolgloski").First(c => chosen.IndexOf(c) < 0 && (phrase.IndexOf(c) >= 0) == inPhrase).ToString();
        }

        /// <summary>Plays the user's turn through: points, a consonant of the phrase, the solution.</summary>
        public void WinRound()
        {
            SpinForPoints();
            Key(1, Consonant(true));
            Until(() => FazaState.state == FazaState.State.WyborAkcji);
            Solve();
        }

        static Process server;

        /// <summary>Points the connection check at the stand-in server, which answers 200.</summary>
        public static void Online()
        {
            if (server == null)
            {
                string root = AppContext.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "OkraglaFortuna.csproj"))) root = Path.GetDirectoryName(root);
                server = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "Internet", "server.py") + " 18642"));
                Thread.Sleep(1000);
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:18642");
        }

        /// <summary>Points the connection check at a closed port, as when there is no network.</summary>
        public static void Offline() => WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");

        public void Dispose()
        {
            Game.Dispose();
        }
    }
}
