// Stand-in for the Chartboost ad SDK (not the SDK): each cache or show call is only logged, and
// no ad is ever shown.
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        readonly string name;
        CBLocation(string name) { this.name = name; }

        public static readonly CBLocation Default = new CBLocation("Default");
        public override string ToString() => name;
    }

    public class Chartboost : MonoBehaviour
    {
        static void Ad(string call, CBLocation location) => Debug.Log("Chartboost: " + call + " " + location);

        public static void showInterstitial(CBLocation location) => Ad("showInterstitial", location);
        public static void cacheInterstitial(CBLocation location) => Ad("cacheInterstitial", location);
        public static void showMoreApps(CBLocation location) => Ad("showMoreApps", location);
        public static void cacheMoreApps(CBLocation location) => Ad("cacheMoreApps", location);
        public static void showRewardedVideo(CBLocation location) => Ad("showRewardedVideo", location);
        public static void cacheRewardedVideo(CBLocation location) => Ad("cacheRewardedVideo", location);
    }
}
