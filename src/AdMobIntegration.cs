/*
 * Keeps one persistent instance that sets up AdMob once through the Android controller, loading an
 * interstitial and creating a bottom banner that starts hidden. Interstitials show only while ads
 * are enabled and no 35-second wait is running. The wait ends by loading the next interstitial.
 */
using UnityEngine;
using System.Collections;

public class AdMobIntegration : MonoBehaviour
{
    public static bool isInit;
    private GoogleMobileAdBanner banner;
    public static AdMobIntegration Instance = null;
    public bool IsShowAds = true;
    /// <summary>
    /// False from the moment an interstitial is shown until the wait coroutine finishes, so calls
    /// in between do nothing.
    /// </summary>
    private bool isWaitOver = true;
    void Start()
    {
        IsShowAds = true;
        if (Instance == null)
        {
 
            Instance = this;

            DontDestroyOnLoad(Instance);

        }
        else if (this != Instance)
            Destroy(gameObject);

        // The flag is static, so only the first Start configures the controller, and every later
        // instance returns here.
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
        HideBanner();

    }

    private void OnInterstisialsOpen()
    {
    }

    public void ShowInterstitialAd()
    {
        Debug.Log("Show Ads ");

        if (IsShowAds && isWaitOver)
        {
            AndroidAdMobController.instance.ShowInterstitialAd();
            StartCoroutine(adsDisplayWait());
        }
    }

    IEnumerator adsDisplayWait()
    {

        isWaitOver = false;

        yield return new WaitForSeconds(35.0f);
        AndroidAdMobController.instance.LoadInterstitialAd();

        isWaitOver = true;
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
