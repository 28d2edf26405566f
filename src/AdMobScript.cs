/*
 * Sets up AdMob once through the Android controller and keeps a single persistent instance,
 * creating a bottom banner without hiding it. Each time an interstitial opens, the next one is
 * loaded, so ShowIntertitsal has no wait of its own and shows whenever ads are enabled.
 */
using UnityEngine;

public class AdMobScript : MonoBehaviour
{
    public bool IsShowAds;
    public static bool isInit;

    private GoogleMobileAdBanner banner;

    private string adUnitId = "INSERT_ANDROID_INTERSTITIAL_AD_UNIT_ID_HERE";

    public static AdMobScript _instanse = null;

    void Start()
    {
        IsShowAds = true;
        if (_instanse == null)
        {

            _instanse = this;

            DontDestroyOnLoad(_instanse);

        }
        else if (this != _instanse)
            Destroy(gameObject);

        // The flag is static and separate from AdMobIntegration's, so only this class's first
        // Start configures the controller.
        if (isInit)
        {
            return;
        }

        isInit = true;

        // Admob
        AndroidAdMobController.instance.Init("ADMOB_BANNER_AD_UNIT_ID");
        AndroidAdMobController.instance.SetInterstisialsUnitID("ADMOB_INTERSTITIAL_AD_UNIT_ID");
        AndroidAdMobController.instance.StartInterstitialAd();
        AndroidAdMobController.instance.LoadInterstitialAd();

        // Event Set
        AndroidAdMobController.instance.OnInterstitialOpened += OnInterstisialsOpen;


        banner = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.BANNER);

    }

    private void OnInterstisialsOpen()
    {
        // Loading here readies the next interstitial while the current one is open.
        AndroidAdMobController.instance.LoadInterstitialAd();
    }

    public void ShowIntertitsal()
    {
        Debug.Log("Show Ads ");

        if (IsShowAds)
        {
            AndroidAdMobController.instance.ShowInterstitialAd();   
        }
    }

    public void showBanner()
    {
        banner.Show();
    }

    public void HideBanner()
    {
        banner.Hide();
    }
  
}
