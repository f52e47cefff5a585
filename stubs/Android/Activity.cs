// Stand-in for Android MonoGame's Game.Activity and the phone's asset manager: Assets.Open(name)
// reads Assets/<name> beside the program, where the APK would hold its assets.
using System;
using System.IO;

namespace Android.App
{
    public class Activity
    {
        public Content.Res.AssetManager Assets { get; } = new Content.Res.AssetManager();
    }
}

namespace Android.Content.Res
{
    public class AssetManager
    {
        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
        }
    }
}

namespace Microsoft.Xna.Framework
{
    public static class GameActivity
    {
        static readonly Android.App.Activity activity = new Android.App.Activity();

        extension(Game)
        {
            public static Android.App.Activity Activity => activity;
        }
    }
}
