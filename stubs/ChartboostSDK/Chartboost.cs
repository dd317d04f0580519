// Stand-in for the Chartboost SDK's interstitials: no ad server; an interstitial cached at a location
// is shown once, and showing prints whether one was cached there.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation GameScreen = new CBLocation("Game Screen");
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location) => cached.Add(location);

        public static void showInterstitial(CBLocation location) =>
            Console.WriteLine(cached.Remove(location) ? $"[chartboost] interstitial at {location}" : $"[chartboost] no interstitial cached at {location}");
    }
}
