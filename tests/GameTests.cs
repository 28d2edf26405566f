/*
 * Tests the game scripts on the stub engine and ad plugin: each test adds components on new
 * GameObjects, calls Engine.RunFrame to run their Start methods and due coroutines, then checks
 * positions or what the plugin singletons recorded. xUnit makes a new GameTests per test, so the
 * field initializer and constructor run before each one, putting in a fresh AndroidAdMobController
 * and clearing the scripts' singletons and init flags.
 */
using UnityEngine;
using Xunit;

// One class, run in turn: the scripts and stand-ins keep static state.
public class GameTests
{
    /// <summary>
    /// ads and AndroidAdMobController.instance are one object for the whole test, starting with no
    /// banners, nothing loaded and zero shows.
    /// </summary>
    readonly AndroidAdMobController ads = AndroidAdMobController.instance = new();

    public GameTests()
    {
        AdMobIntegration.isInit = AdMobScript.isInit = false;
        AdMobIntegration.Instance = null;
        AdMobScript._instanse = null;
    }

    static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    [Fact]
    public void CornerScriptsPinToTheCameraCorners()
    {
        Camera cam = Add<Camera>();
        cam.transform.position = new Vector3(10, 20, -10);
        cam.aspect = 2;
        NE_Repostion ne = Add<NE_Repostion>();
        NW_Repostion nw = Add<NW_Repostion>();
        SE_Repostion se = Add<SE_Repostion>();
        SW_Repostion sw = Add<SW_Repostion>();
        ne.cam = nw.cam = se.cam = sw.cam = cam;
        ne.zPos = nw.zPos = se.zPos = sw.zPos = 3;
        Engine.RunFrame(1);
        // Expected from the stub camera with size 5 and aspect 2: viewport x 1 and 0 give 10 ± 5·2
        // = 20 and 0, y 1 and 0 give 20 ± 5 = 25 and 15, and z is -10 + zPos 3 = -7.
        Assert.Equal(new Vector3(20, 25, -7), ne.transform.position);
        Assert.Equal(new Vector3(0, 25, -7), nw.transform.position);
        Assert.Equal(new Vector3(20, 15, -7), se.transform.position);
        Assert.Equal(new Vector3(0, 15, -7), sw.transform.position);
    }

    [Fact]
    public void AdMobIntegrationSetsUpOnceWithAHiddenBanner()
    {
        AdMobIntegration first = Add<AdMobIntegration>();
        AdMobIntegration copy = Add<AdMobIntegration>();
        Engine.RunFrame(1);
        Assert.Same(first, AdMobIntegration.Instance);
        Assert.True(copy.gameObject.destroyed);
        Assert.Equal("ADMOB_BANNER_AD_UNIT_ID", ads.bannerUnitId);
        Assert.Equal("ADMOB_INTERSTITIAL_AD_UNIT_ID", ads.interstitialUnitId);
        Assert.True(ads.interstitialLoaded);
        GoogleMobileAdBanner banner = Assert.Single(ads.banners);
        Assert.Equal(TextAnchor.LowerCenter, banner.anchor);
        // Stub banners start visible, so false here means Start hid it.
        Assert.False(banner.visible);
        first.showBanner();
        Assert.True(banner.visible);
        first.HideBanner();
        Assert.False(banner.visible);
    }

    [Fact]
    public void AdMobIntegrationShowsAnInterstitialAtMostEvery35Seconds()
    {
        AdMobIntegration script = Add<AdMobIntegration>();
        Engine.RunFrame(1);
        script.ShowInterstitialAd();
        Engine.RunFrame(34);
        Assert.False(ads.interstitialLoaded);
        Engine.RunFrame(1);
        script.ShowInterstitialAd();
        ads.LoadInterstitialAd();
        // With the ad loaded by hand, only the script's 35-second gap can keep the count at 2.
        script.ShowInterstitialAd();
        Assert.Equal(2, ads.interstitialsShown);
        Engine.RunFrame(35);
        script.IsShowAds = false;
        // The ad loaded above is still unshown and 35 more seconds have passed, leaving IsShowAds
        // = false to keep the count at 2.
        script.ShowInterstitialAd();
        Assert.Equal(2, ads.interstitialsShown);
    }

    [Fact]
    public void AdMobScriptSetsUpOnceWithABannerThatHidesAndShows()
    {
        AdMobScript script = Add<AdMobScript>();
        Add<AdMobScript>();
        Engine.RunFrame(1);
        GoogleMobileAdBanner banner = Assert.Single(ads.banners);
        Assert.True(banner.visible);
        script.HideBanner();
        Assert.False(banner.visible);
        script.showBanner();
        Assert.True(banner.visible);
    }

    [Fact]
    public void AdMobScriptShowsAnInterstitialEachCall()
    {
        AdMobScript script = Add<AdMobScript>();
        Engine.RunFrame(1);
        script.ShowIntertitsal();
        // The stub clears the loaded flag on each show, so this second show needs a reload in
        // between.
        script.ShowIntertitsal();
        Assert.Equal(2, ads.interstitialsShown);
        script.IsShowAds = false;
        script.ShowIntertitsal();
        Assert.Equal(2, ads.interstitialsShown);
    }

    [Fact]
    public void AnalyticsMeSendsTheHomeScreenView()
    {
        AndroidGoogleAnalytics analytics = AndroidGoogleAnalytics.instance;
        Add<AnalyticsMe>();
        Engine.RunFrame(1);
        Assert.True(analytics.tracking);
        Assert.Equal("UA-XXXXXXXX-X", analytics.trackerId);
        Assert.Equal(new[] { "Home Screen" }, analytics.views);
    }
}
