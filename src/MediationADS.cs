/*
 * Starts Heyzap and configures the shared AdsManager with AdMob banner, AdMob interstitial and
 * Unity Ads IDs when the component starts, then calls Initialize. The public methods show or hide
 * ads either directly through Heyzap's classes or through AdsManager.SharedObject().
 */
using UnityEngine; using UnityEngine.SceneManagement; using System.Collections; using Heyzap;

public class MediationADS : MonoBehaviour
{
private  AdsManager manager;
  void Start(){
    HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",HeyzapAds.FLAG_NO_OPTIONS);
    // The shared instance is stored here only for setup; the methods below call
    // AdsManager.SharedObject() again instead of using this field.
    manager=AdsManager.SharedObject();
    //Admob ID
    manager.admobBannerID = "ca-app-pub-0000000000000000/0000000000";
    manager.showBannerAtTop=true;

    manager.admobIntertitialID = "ca-app-pub-0000000000000000/0000000001";

    //Unity ADS ID
    manager.UnityAdsId="YOUR_UNITY_ADS_GAME_ID";

    // Make sure to initialize the Ads Manager  
    manager.Initialize();

  }
	// Update is called once per frame
	void Update () 
    {
}
public void MediationAD()
    {
        HeyzapAds.ShowMediationTestSuite();
    }
public void InterstitialAD()
    {
        HZInterstitialAd.Show();
    }
public void Mediationbanner()
    {
        // This Heyzap banner sets its own top position, apart from the AdMob banner's
        // showBannerAtTop setting.
        HZBannerAd.ShowWithOptions(new HZBannerShowOptions {
          Position = HZBannerShowOptions.POSITION_TOP
        });
    }
  public void HideMediationbanner()
  {
    HZBannerAd.Hide();
  }

public void AdmobInterstital()
    {
        // AdsManager calls rely on the IDs and Initialize from Start.
        AdsManager.SharedObject().ShowAdmobInterstitial();
    }
  public void HideAdmobInterstitial(){
    AdsManager.SharedObject().HideAdmobInterstitial();
  }

  public void Admobbanner()
  {
    AdsManager.SharedObject().ShowBanner();
  }
public void HideAdmobbanner(){
  AdsManager.SharedObject().HideBanner();
}
public void ChartboostInterstital()
    {
        AdsManager.SharedObject().ShowChartboostInterstitial();
    }
  public void LeadboltInterstital()
  {
    AdsManager.SharedObject().ShowLeadboltInterstitial();
  }
public void HeyzapInterstital()
    {
        AdsManager.SharedObject().ShowHeyzapInterstitial();
    }
    public void unityAd()
    {
      AdsManager.SharedObject().ShowUnityADS();
   }
}
