// Stand-in for the Chartboost ad SDK (not the SDK's code): no network; an interstitial caches at
// once, shows only once cached, and showing uses it up. Keeps what it showed for the tests.
using System.Collections.Generic;

namespace ChartboostSDK
{
    public sealed class CBLocation
    {
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public static readonly CBLocation MainMenu = new CBLocation("Main Menu");
        public static readonly CBLocation GameLoopEnd = new CBLocation("Game Loop End");
        public static readonly CBLocation Static = new CBLocation("Static");
        public override string ToString() => name;
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();
        /// <summary>Stand-in read-back: the locations shown, in order.</summary>
        public static readonly List<CBLocation> Shown = new List<CBLocation>();

        public static bool hasInterstitial(CBLocation location) => cached.Contains(location);
        public static void cacheInterstitial(CBLocation location) => cached.Add(location);
        public static void showInterstitial(CBLocation location)
        {
            if (cached.Remove(location)) Shown.Add(location);
        }
        internal static void Reset() { cached.Clear(); Shown.Clear(); }
    }
}
