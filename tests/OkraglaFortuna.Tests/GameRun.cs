// Test helper: runs the game as the start joins it (Program.Create) in a fresh HOME, steps its
// frames on the one thread MonoGame binds to, taps through the touch stand-in and reads the
// game's own fields.
using System;
using System.Collections.Concurrent;
using System.IO;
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
        public static string NewHome()
        {
            string home = Path.Combine(Path.GetTempPath(), "okf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", home);
            return Path.Combine(home, "Documents");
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

        /// <summary>Steps frames for about the given seconds.</summary>
        public void Wait(double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
                Frame();
        }

        static MouseState Mouse(Vector2 p, ButtonState left) => new MouseState((int)p.X, (int)p.Y, 0, left, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);

        /// <summary>A finger's tap: pressed at p, then released there.</summary>
        public void Tap(Vector2 p)
        {
            touch.Feed(Mouse(p, ButtonState.Pressed));
            Frame(2);
            touch.Feed(Mouse(p, ButtonState.Released));
            Frame(2);
        }

        public void Tap(Rectangle r) => Tap(r.Center.ToVector2());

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

        public void Dispose()
        {
            Game.Dispose();
        }
    }
}
