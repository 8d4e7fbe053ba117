/*
 * Tracks the rating, opens the store page for this app's identifier, then marks the app as rated.
 */
using UnityEngine;

public static class AppRating
{
    public static void Rate()
    {
        TrackingService.Instance.TrackRate();
        Application.OpenURL("market://details?id=" + Application.identifier);
        Contexts.sharedInstance.app.isAppRated = true; 
    }
}
