// Stand-in for the Appodeal Unity SDK: there is no ad network, so no ad is loaded unless a test's own call makes one available.
using System;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        static int adTypes;

        public static void disableNetwork(string network) => Console.WriteLine("Appodeal: network " + network + " disabled");

        public static void disableLocationPermissionCheck() => Console.WriteLine("Appodeal: location permission check disabled");

        public static void initialize(string appKey, int adTypes)
        {
            Appodeal.adTypes = adTypes;
            Console.WriteLine("Appodeal: initialised for ad types " + adTypes);
        }

        public static bool isLoaded(int adTypes) => (Common.AdNetwork.available & adTypes & Appodeal.adTypes) != 0;

        public static bool show(int adTypes)
        {
            int shown = Common.AdNetwork.available & adTypes & Appodeal.adTypes;
            Common.AdNetwork.available &= ~shown;
            Console.WriteLine(shown != 0 ? "Appodeal: ad shown, types " + shown : "Appodeal: no ad loaded to show");
            return shown != 0;
        }
    }
}

namespace AppodealAds.Unity.Common
{
    public static class AdNetwork
    {
        public static int available;
    }
}
