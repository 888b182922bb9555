// Stand-in for the StartApp ad SDK, which can't be had here: with no ad network it shows no ad,
// so it never takes the back key. Each call prints one line.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init() => Host.Log("StartApp init");

        public static void loadAd() => Host.Log("StartApp loadAd: no ad network");

        public static void showAd() => Host.Log("StartApp showAd: no ad shown");

        public static bool onBackPressed(string gameObjectName)
        {
            Host.Log("StartApp onBackPressed(" + gameObjectName + "): no ad to close");
            return false;
        }
    }
}
