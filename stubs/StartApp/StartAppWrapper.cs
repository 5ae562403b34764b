// Stand-in for the StartApp Unity SDK: there is no ad network, so an ad is loaded and shown only on the console.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool ready, loaded;

        public static void init()
        {
            ready = true;
            Console.WriteLine("StartApp: initialised");
        }

        public static void loadAd()
        {
            loaded = ready;
            Console.WriteLine(ready ? "StartApp: ad loaded" : "StartApp: not initialised, no ad loaded");
        }

        public static void showAd()
        {
            Console.WriteLine(loaded ? "StartApp: ad shown" : "StartApp: no ad loaded to show");
            loaded = false;
        }
    }
}
