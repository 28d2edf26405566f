/*
 * Starts Google Analytics tracking, sets the tracker ID and reports a single "Home Screen" view.
 */
using UnityEngine;

public class AnalyticsMe : MonoBehaviour {

    void Start()
    {
        AndroidGoogleAnalytics.instance.StartTracking();
        AndroidGoogleAnalytics.instance.SetTrackerID("UA-XXXXXXXX-X"); //insert your tracking ID

        AndroidGoogleAnalytics.instance.SendView("Home Screen");
    }
}
