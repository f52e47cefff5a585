// Stand-in for the AdMobBuddy ad service: IAdManager as GameLevel calls it, and an ad manager
// that writes that an interstitial was shown instead of showing one.
using System;

namespace AdMobBuddy
{
    public interface IAdManager
    {
        void DisplayInterstitialAd();
    }

    public class AdManager : IAdManager
    {
        public void DisplayInterstitialAd()
        {
            Console.WriteLine("Interstitial ad shown");
        }
    }
}
