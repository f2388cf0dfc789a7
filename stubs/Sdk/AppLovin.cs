// Stand-in for the AppLovin ad SDK (not the SDK's code): no network; a preload is ready at once,
// an interstitial shows only once preloaded, and the events go to the listener object's
// onAppLovinEventReceived through SendMessage. Keeps what it showed for the tests.
using UnityEngine;

public static class AppLovin
{
    static string listener;
    static bool preloaded;
    /// <summary>Stand-in read-back.</summary>
    public static int Shown { get; private set; }
    public static string SdkKey { get; private set; }
    public static bool Initialized { get; private set; }

    public static void InitializeSdk() => Initialized = true;
    public static void SetSdkKey(string key) => SdkKey = key;
    public static void SetUnityAdListener(string gameObjectName) => listener = gameObjectName;
    public static bool HasPreloadedInterstitial() => preloaded;

    public static void PreloadInterstitial()
    {
        preloaded = true;
        Report("LOADEDINTER");
    }

    public static void ShowInterstitial()
    {
        if (!preloaded) return;
        preloaded = false;
        Shown++;
        Report("DISPLAYEDINTER");
        Report("HIDDENINTER");
    }

    static void Report(string ev)
    {
        GameObject target = listener == null ? null : GameObject.Find(listener);
        if (target != null) target.SendMessage("onAppLovinEventReceived", ev);
    }

    internal static void Reset() { listener = null; preloaded = false; Shown = 0; SdkKey = null; Initialized = false; }
}
