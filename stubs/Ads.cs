// Stand-in for the ad SDKs (the AdsManager mediation plug-in, Heyzap and Unity Ads' ShowOptions):
// nothing is shown, each call only keeps what was asked, so the scripts' ad calls can be checked.
using System.Collections.Generic;

public class AdsManager
{
    static AdsManager shared;
    public string admobBannerID, admobIntertitialID, UnityAdsId;
    public bool showBannerAtTop, initialized, banner_showing;
    public readonly List<string> interstitials_asked = new List<string>();

    public static AdsManager SharedObject() { return shared ?? (shared = new AdsManager()); }

    internal static void reset()
    {
        shared = null;
        Heyzap.HeyzapAds.publisher_id = null;
        Heyzap.HeyzapAds.test_suite_shown = false;
        Heyzap.HZInterstitialAd.shown = 0;
        Heyzap.HZBannerAd.showing_at = null;
    }

    public void Initialize() { initialized = true; }
    public void ShowBanner() { banner_showing = true; }
    public void HideBanner() { banner_showing = false; }
    public void ShowAdmobInterstitial() { interstitials_asked.Add("admob"); }
    public void HideAdmobInterstitial() { interstitials_asked.Remove("admob"); }
    public void ShowHeyzapInterstitial() { interstitials_asked.Add("heyzap"); }
    public void ShowChartboostInterstitial() { interstitials_asked.Add("chartboost"); }
    public void ShowLeadboltInterstitial() { interstitials_asked.Add("leadbolt"); }
    public void ShowUnityADS() { interstitials_asked.Add("unity"); }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static string publisher_id;
        public static bool test_suite_shown;
        public static void Start(string publisher_id, int options) { HeyzapAds.publisher_id = publisher_id; }
        public static void ShowMediationTestSuite() { test_suite_shown = true; }
    }

    public static class HZInterstitialAd
    {
        public static int shown;
        public static void Show() { shown++; }
    }

    public class HZBannerShowOptions
    {
        public const string POSITION_TOP = "top";
        public string Position;
    }

    public static class HZBannerAd
    {
        public static string showing_at;
        public static void ShowWithOptions(HZBannerShowOptions options) { showing_at = options.Position; }
        public static void Hide() { showing_at = null; }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// Has no members in this stub, whereas Unity Ads' ShowOptions carries a resultCallback for the
    /// ad's outcome.
    /// </summary>
    public class ShowOptions { }
}
