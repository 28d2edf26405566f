// The start, in Unity's place: builds the scene, runs frames, asks for ads.
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Camera cam = new GameObject().AddComponent<Camera>();
        cam.aspect = 16f / 9f;
        NE_Repostion ne = new GameObject().AddComponent<NE_Repostion>();
        NW_Repostion nw = new GameObject().AddComponent<NW_Repostion>();
        SE_Repostion se = new GameObject().AddComponent<SE_Repostion>();
        SW_Repostion sw = new GameObject().AddComponent<SW_Repostion>();
        // The camera has to be set before the first RunFrame, since that call is where each
        // component's Start runs.
        ne.cam = nw.cam = se.cam = sw.cam = cam;
        new GameObject().AddComponent<AnalyticsMe>();
        new GameObject().AddComponent<AdMobIntegration>();
        AdMobScript adMobScript = new GameObject().AddComponent<AdMobScript>();
        // Runs the Start of each component added above, in the order added, then resumes
        // coroutines whose wait has ended by the 0.02-second clock.
        Engine.RunFrame(0.02f);
        Debug.Log($"NE {ne.transform.position} NW {nw.transform.position} SE {se.transform.position} SW {sw.transform.position}");
        AdMobIntegration.Instance.ShowInterstitialAd();
        AdMobIntegration.Instance.ShowInterstitialAd();
        // Moves the simulated clock on by 35 seconds, enough to resume a WaitForSeconds of up to
        // 35 seconds begun in the first frame.
        Engine.RunFrame(35f);
        AdMobIntegration.Instance.ShowInterstitialAd();
        adMobScript.ShowIntertitsal();
        adMobScript.showBanner();
        Debug.Log($"Shown: {AndroidAdMobController.instance.interstitialsShown}");
    }
}
