// Stand-in for Xamarin.Essentials' Browser: the phone's browser. It writes the address it was
// asked to open to standard output.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Console.WriteLine("Browser opens " + uri);
            return Task.CompletedTask;
        }
    }
}
