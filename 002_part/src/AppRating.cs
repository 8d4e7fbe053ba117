using UnityEngine;

public static class AppRating
{
    /// <summary>
    /// The flag is set after opening the store page whether or not the user actually rates.
    /// </summary>
    public static void Rate()
    {
        var tracker = TrackingService.Instance;
        tracker.TrackRate();
        var context = Contexts.sharedInstance;
        Application.OpenURL("market://details?id=" + Application.identifier);
        context.app.isAppRated = true; 
    }
}
