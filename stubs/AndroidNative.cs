// Stand-in for the Android Native plugin's AdMob and Analytics: no ad is served, nothing is sent.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GADBannerSize { BANNER }

public class GoogleMobileAdBanner
{
    public TextAnchor anchor;
    public bool visible = true;

    public void Show() => visible = true;

    public void Hide() => visible = false;
}

public class AndroidAdMobController
{
    public static AndroidAdMobController instance = new();
    public string bannerUnitId, interstitialUnitId;
    public bool interstitialLoaded;
    public int interstitialsShown;
    public readonly List<GoogleMobileAdBanner> banners = new();

    public event Action OnInterstitialOpened;

    public void Init(string adUnitId) => bannerUnitId = adUnitId;

    public void SetInterstisialsUnitID(string adUnitId) => interstitialUnitId = adUnitId;

    public void StartInterstitialAd() => LoadInterstitialAd();

    /// <summary>
    /// Here an ad counts as loaded at once, whereas the plugin loads one over the network and
    /// reports later.
    /// </summary>
    public void LoadInterstitialAd() => interstitialLoaded = true;

    public void ShowInterstitialAd()
    {
        if (interstitialLoaded)
        {
            interstitialLoaded = false;
            interstitialsShown++;
            OnInterstitialOpened?.Invoke();
        }
    }

    public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
    {
        banners.Add(new GoogleMobileAdBanner { anchor = anchor });
        return banners[banners.Count - 1];
    }
}

public class AndroidGoogleAnalytics
{
    public static AndroidGoogleAnalytics instance = new();
    public bool tracking;
    public string trackerId;
    public readonly List<string> views = new();

    public void StartTracking() => tracking = true;

    public void SetTrackerID(string trackingId) => trackerId = trackingId;

    public void SendView(string screenName) => views.Add(screenName);
}
