/*
 * Sets up the app from its entry point. Several analytics backends implement ITracker, and
 * TrackingService passes each call on to all of them. AppController loads configs, views and audio
 * sources into the Entitas contexts, creates the static services and builds AppSystems. After
 * that, AppController does its work through Initialize, then Execute once per frame. Each backend
 * implements every ITracker method but leaves some empty, so one call may reach only some
 * backends. TrackingService also keeps the running interstitial count in the app context and turns
 * it into milestone events.
 */
using System.Threading;
using DG.Tweening;
using DesperateDevs.Logging;
using Entitas.Unity;
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// Sends tracking calls to Firebase Analytics. Ad shows and clicks all go out as the standard
/// view-item event and are told apart by their content-type parameter. Milestones, failures,
/// rating, sessions and level progress use their own event names. Rewarded video completion sends
/// nothing.
/// </summary>
public class FirebaseTracker : ITracker
{
    bool _consent;
    
    public void TrackInterstitials10()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("10_inters");
    }

    public void TrackInterstitial25()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("25_inters");
    }

    public void TrackInterstitials100()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("100_inters");
    }

    /// <summary>
    /// The trigger goes in the content parameter and the theme is added as a custom parameter; the
    /// total count is not sent.
    /// </summary>
    public void TrackInterstitialShow(string trigger, int total, string theme)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent(Firebase.Analytics.FirebaseAnalytics.EventViewItem,
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterContent,
                trigger
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterContentType,
                "inters"
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterCurrency,
                "USD"
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterValue,
                0.01f
            ),
            new Firebase.Analytics.Parameter(
                "theme",
                theme
            )
            
            
        );
    }

    public void TrackInterstitialClick(string trigger)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent(Firebase.Analytics.FirebaseAnalytics.EventViewItem,
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterContent,
                trigger
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterContentType,
                "interclick"
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterCurrency,
                "USD"
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterValue,
                0.1f
            )
        );
    }

    public void TrackInterstitialFail(string trigger)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("interstitial_fail",
            Firebase.Analytics.FirebaseAnalytics.ParameterContent,
            trigger);
    }

    public void TrackRewardedVideoShow(string trigger, string theme)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent(Firebase.Analytics.FirebaseAnalytics.EventViewItem,
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterContent,
                trigger
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterContentType,
                "rewarded_video"
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterCurrency,
                "USD"
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterValue,
                0.02f
            ),
            new Firebase.Analytics.Parameter(
                "theme",
                theme
            )
        );
    }

    public void TrackRewardedVideoComplete(string trigger)
    {
    }

    public void TrackRewardedVideoClick(string trigger)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent(Firebase.Analytics.FirebaseAnalytics.EventViewItem,
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterContent,
                trigger
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterContentType,
                "rewarded_video_click"
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterCurrency,
                "USD"
            ),
            new Firebase.Analytics.Parameter(
                Firebase.Analytics.FirebaseAnalytics.ParameterValue,
                0.1f
            )
        );
    }

    public void TrackRewardedVideoFail(string trigger)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("rewarded_video_fail", Firebase.Analytics.FirebaseAnalytics.ParameterContentType,
            trigger);
    }

    public void TrackRate()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("rate");
    }

    /// <summary>
    /// Turns Firebase Analytics collection on or off for all later events, instead of filtering
    /// single calls.
    /// </summary>
    public void SetGdprConsent(bool consent)
    {
        Firebase.Analytics.FirebaseAnalytics.SetAnalyticsCollectionEnabled(consent);
    }

    /// <summary>
    /// A session start is recorded as Firebase's standard login event.
    /// </summary>
    public void TrackSessionStart()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent(
            Firebase.Analytics.FirebaseAnalytics.EventLogin
        );
    }

    public void TrackSessionEnd(int duration)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("session_end",
            Firebase.Analytics.FirebaseAnalytics.ParameterValue, duration);
    }

    /// <summary>
    /// Records the Xpromo entry's name as the content type of the standard add-to-wishlist event.
    /// </summary>
    public void TrackXpromo(XpromoEntry entry)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent(Firebase.Analytics.FirebaseAnalytics.EventAddToWishlist,
            Firebase.Analytics.FirebaseAnalytics.ParameterContentType,
            entry.Name);
    }

    /// <summary>
    /// Each level event carries the level number under a parameter named level.
    /// </summary>
    public void TrackCompleteAllLevels(int level)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("Completed_all_levels", "level", level);
    }

    public void TrackLevelComplete(int level)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("level_complete", "level", level);
    }

    public void TrackRetry(int level)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("retry_level", "level", level);
    }

    public void TrackContinue(int level)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("skip_level", "level", level);
    }
}
/// <summary>
/// Sends some tracking calls to the Tenjin instance fetched in the constructor: the 25 and 100
/// interstitial milestones, interstitial and rewarded video clicks, consent, and session start.
/// Every other ITracker method here does nothing.
/// </summary>
public class TenjinTracker : ITracker
{
    /// <summary>
    /// Fetched by API key in the constructor and used for every event, consent and connect call.
    /// </summary>
    private readonly BaseTenjin _tracker;
    
    public void TrackInterstitials10()
    {
    }

    public void TrackInterstitial25()
    {
        _tracker.SendEvent("25_inters");
    }

    public void TrackInterstitials100()
    {
        _tracker.SendEvent("100_inters");
    }

    public void TrackInterstitialShow(string trigger, int total, string theme)
    {
    }

    public void TrackInterstitialClick(string trigger)
    {
        // Unlike the rewarded click, the interstitial click passes the trigger along with the
        // event name.
        _tracker.SendEvent("interclick", trigger);
    }

    public void TrackInterstitialFail(string trigger)
    {
    }

    public void TrackRewardedVideoShow(string trigger, string theme)
    {
    }

    public void TrackRewardedVideoComplete(string trigger)
    {
    }

    public void TrackRewardedVideoClick(string trigger)
    {
        _tracker.SendEvent("rewardedclick");
    }

    public void TrackRewardedVideoFail(string trigger)
    {
    }

    public void TrackRate()
    {
    }

   
    /// <summary>
    /// Consent maps to the SDK's opt-in or opt-out; no event is sent.
    /// </summary>
    public void SetGdprConsent(bool consent)
    {
        if (consent)
        {
            _tracker.OptIn();
        }
        else
        {
            _tracker.OptOut();
        }
    }

    /// <summary>
    /// Session start only calls Connect on the SDK.
    /// </summary>
    public void TrackSessionStart()
    {
        _tracker.Connect();
      
    }

    public void TrackSessionEnd(int duration)
    {
    }

    public TenjinTracker(string tenjinApiKey)
    {
        _tracker = Tenjin.getInstance(tenjinApiKey);
    }

    public void TrackXpromo(XpromoEntry entry)
    {
    }

    public void TrackCompleteAllLevels(int level)
    {
        
    }

    public void TrackLevelComplete(int level)
    {
        
    }

    public void TrackRetry(int level)
    {
        
    }

    public void TrackContinue(int level)
    {
        
    }
}
/// <summary>
/// Sends some tracking calls as Unity Analytics custom events: interstitial and rewarded video
/// shows and failures, rating, session start and end, and Xpromo. The milestone, click, completion
/// and level methods do nothing.
/// </summary>
public class UnityTracker : ITracker
{
    public void TrackInterstitials10()
    {
    }

    public void TrackInterstitial25()
    {
    }

    public void TrackInterstitials100()
    {
    }

    /// <summary>
    /// Only the theme is attached; the trigger and total are dropped.
    /// </summary>
    public void TrackInterstitialShow(string trigger, int total, string theme)
    {
        Analytics.CustomEvent("interstitial_show", new System.Collections.Generic.Dictionary<string, object>
        {
            {"theme", theme}
        });
    }

    public void TrackInterstitialClick(string trigger)
    {
    }

    /// <summary>
    /// Fail events carry no parameters, so the trigger is dropped here and in the rewarded video
    /// fail.
    /// </summary>
    public void TrackInterstitialFail(string trigger)
    {
        Analytics.CustomEvent("interstitial_fail");
    }

    public void TrackRewardedVideoShow(string trigger, string theme)
    {
        Analytics.CustomEvent("rewarded_video_show", new System.Collections.Generic.Dictionary<string, object>
        {
            {"theme", theme}    
        });
    }

    public void TrackRewardedVideoComplete(string trigger)
    {
    }

    public void TrackRewardedVideoClick(string trigger)
    {
    }

    public void TrackRewardedVideoFail(string trigger)
    {
        Analytics.CustomEvent("rewarded_video_fail");
    }

    public void TrackRate()
    {
        Analytics.CustomEvent("rate");
    }

   
    public void SetGdprConsent(bool consent)
    {
        //this can be used to tell unity that the user isn't consenting to analytics like data collection
        //it is also possible to call this with false and true to allow them to choose later.
        Analytics.enabled = consent;
        Analytics.deviceStatsEnabled = consent;
        // Tracking limits are the inverse of consent: with false, limitUserTracking turns on while
        // the other three settings turn off.
        Analytics.limitUserTracking = !consent;
        PerformanceReporting.enabled = consent;
    }

    public void TrackSessionStart()
    {
        Analytics.CustomEvent("session_start");
    }

    /// <summary>
    /// The duration is passed through unchanged as the event's only parameter.
    /// </summary>
    public void TrackSessionEnd(int duration)
    {
        Analytics.CustomEvent("session_end", new System.Collections.Generic.Dictionary<string, object>
        {
            {"duration", duration}
        });
    }

    public void TrackXpromo(XpromoEntry entry)
    {
        Analytics.CustomEvent("xpromo", new System.Collections.Generic.Dictionary<string, object>
        {
            {"xpromo", entry.Name}
        });
    }

    public void TrackCompleteAllLevels(int level)
    {
        
    }

    public void TrackLevelComplete(int level)
    {
        
    }

    public void TrackRetry(int level)
    {
        
    }

    public void TrackContinue(int level)
    {
        
    }
}



/// <summary>
/// Passes each tracking call on to every tracker given to the constructor, in array order. Only the
/// interstitial show adds logic of its own. The static Instance is set by AppController and read by
/// callers such as AppRating.
/// </summary>
public class TrackingService
{
    /// <summary>
    /// Assigned in AppController's constructor and null until then.
    /// </summary>
    public static TrackingService Instance;
    
    /// <summary>
    /// Used to read and store the interstitial counter in the app context.
    /// </summary>
    private readonly Contexts _contexts;
    /// <summary>
    /// Calls follow this array's order; AppController passes DebugTracker, TenjinTracker,
    /// FacebookTracker, FirebaseTracker, then UnityTracker.
    /// </summary>
    private readonly ITracker[] _trackers;

    /// <summary>
    /// Increments the stored count before reporting, so the first show reports a total of 1. When
    /// the new total is exactly 10, 25 or 100, a milestone goes to every tracker before the show
    /// event of the same call. For example, a stored 24 becomes 25: every tracker gets
    /// TrackInterstitial25, then TrackInterstitialShow with total 25. The checks use equality, so
    /// each milestone fires only on the show that reaches it.
    /// </summary>
    public void TrackInterstitialShow(string trigger)
    {
        // Reads the interstitialsSeen unique through its Value, so that component must be set in
        // the app context before the first show.
        var total = _contexts.app.interstitialsSeen.Value;
        total += 1;
        // Stores the new total so the next call counts on from it.
        _contexts.app.ReplaceInterstitialsSeen(total);
        
        if (total == 10)
        {
            foreach (var tracker in _trackers)
            {
                tracker.TrackInterstitials10();
            }
        }

        if (total == 25)
        {
            foreach (var tracker in _trackers)
            {
                tracker.TrackInterstitial25();
            }
        }

        if (total == 100)
        {
            foreach (var tracker in _trackers)
            {
                tracker.TrackInterstitials100();
            }
        }

        // The theme is read from Contexts.sharedInstance, not from _contexts, and the same value
        // goes to every tracker.
        var theme = Contexts.sharedInstance.config.theme.Id;
        
        foreach (var tracker in _trackers)
        {
            tracker.TrackInterstitialShow(trigger, total, theme);
        }
    }

    public void TrackInterstitialClick(string trigger)
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackInterstitialClick(trigger);
        }
    }

    public void TrackInterstitialFail(string trigger)
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackInterstitialFail(trigger);
        }
    }

    /// <summary>
    /// Looks up the current theme once per call and passes it to every tracker.
    /// </summary>
    public void TrackRewardedVideoShow(string trigger)
    {
        var theme = Contexts.sharedInstance.config.theme.Id;
        foreach (var tracker in _trackers)
        {
            tracker.TrackRewardedVideoShow(trigger, theme);
        }
    }

    public void TrackRewardedVideoComplete(string trigger)
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackRewardedVideoComplete(trigger);
        }
    }

    public void TrackRewardedVideoClick(string trigger)
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackRewardedVideoClick(trigger);
        }
    }

    public void TrackRewardedVideoFail(string trigger)
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackRewardedVideoFail(trigger);
        }
    }

    public void TrackRate()
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackRate();
        }
    }

    public void TrackSessionStart()
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackSessionStart();
        }
    }

    public void TrackSessionEnd(int duration)
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackSessionEnd(duration);
        }
    }

    /// <summary>
    /// Keeps the given tracker array; with params, callers can list the backends inline, as
    /// AppController does.
    /// </summary>
    public TrackingService(Contexts contexts, params ITracker[] trackers)
    {
        _contexts = contexts;
        _trackers = trackers;
    }

    public void SetGdprConsent(bool consent)
    {
        foreach (var tracker in _trackers)
        {
            tracker.SetGdprConsent(consent);
        }
    }

    public void TrackXpromo(XpromoEntry entry)
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackXpromo(entry);
        }
    }

    /// <summary>
    /// The level methods here are named differently from ITracker: this one calls
    /// TrackCompleteAllLevels, TrackContinueLevel calls TrackContinue and TrackRetryLevel calls
    /// TrackRetry.
    /// </summary>
    public void TrackAllLevelsCompleted(int level)
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackCompleteAllLevels(level);
        }
    }

    public void TrackLevelComplete(int level)
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackLevelComplete(level);
        }
    }

    public void TrackContinueLevel(int level)
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackContinue(level);
        }
    }

    public void TrackRetryLevel(int level)
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackRetry(level);
        }
    }
}

/// <summary>
/// The constructor seeds the contexts with configs, views and audio sources and creates the static
/// services. After that, Initialize, Execute and TearDown pass through to AppSystems, while Pause
/// and Resume only toggle a flag.
/// </summary>
public class AppController
{
    readonly Contexts _contexts;
    readonly AppSystems _appSystems;
        
    /// <summary>
    /// The order matters: configs, themes, camera, canvas, audio sources and all static services
    /// must exist before AppSystems is built, so its systems find them when they are created and
    /// initialized.
    /// </summary>
    public AppController(
        Contexts contexts,
        ISceneConfig sceneConfig,
        IAppConfig appConfig,
        IGameConfig gameConfig,
        IViewConfig viewConfig,
        IThemeConfig[] themeConfigs,
        IServiceConfig serviceConfig,
        MainCameraView mainCamera,
        IView appCanvas,
        AudioSource appAudioSource,
        AudioSource gameAudioSource,
        Thread mainThread,
        int appSeed,
        int viewSeed,
        ITimeProvider timeProvider)
    {
        _contexts = contexts;
            
        contexts.config.SetSceneConfig(sceneConfig);
        contexts.config.SetAppConfig(appConfig);
        contexts.config.SetGameConfig(gameConfig);
        contexts.config.SetViewConfig(viewConfig);
        // Each theme config becomes a separate app entity that holds its Id and the config itself.
        foreach (var themeConfig in themeConfigs)
        {
            contexts.app.CreateEntity().AddTheme(themeConfig.Id, themeConfig);
        }
        contexts.config.SetServiceConfig(serviceConfig);

        contexts.app.SetMainCamera(mainCamera);
            
        // The canvas view sits on a game entity flagged isAppCanvas, so it can be found by that
        // flag.
        var appCanvasEntity = contexts.game.CreateEntity();
        appCanvasEntity.isAppCanvas = true;
        appCanvasEntity.AddView(appCanvas);

        contexts.audio.SetAppAudioSource(appAudioSource);
        contexts.audio.SetGameAudioSource(gameAudioSource);

        var localeService = new LocaleService();
        LocaleService.Instance = localeService;

        // GDPR applies when the device's country needs consent or when a stored PlayerPrefs flag
        // equals 1. For example, with that flag set to 1 the user counts as affected even where
        // the country check returns false.
        var affected = localeService.NeedsGdprConsent(localeService.CountryCode());

        contexts.app.isUserAffectedByGdpr = affected || PlayerPrefs.GetInt("Gdpr.ForceGdprPopup", 0) == 1;
        
        // Separate seeds give app logic and views independent random streams.
        RandomService.App = new RandomService(appSeed);
        RandomService.View = new RandomService(viewSeed);
        TimeService.Instance = new TimeService(timeProvider);
        // This list fixes both which backends get events and the order in which they receive them.
        TrackingService.Instance = new TrackingService(contexts, new DebugTracker(), new TenjinTracker(serviceConfig.TenjinApiKey), new FacebookTracker(), new FirebaseTracker(), new UnityTracker());
        TapticFeedbackService.Instance = new TapticFeedbackService();
        AdService.Instance = new AdService(contexts,new MaxAdProvider(contexts));

        GameServices.Initialize(contexts);

        // mainThread is passed on to QueueOnMainThreadSystem inside AppSystems.
        _appSystems = new AppSystems(contexts, mainThread);
    }

    public void Initialize()
    {
        _appSystems.Initialize();
    }

    /// <summary>
    /// Each call runs all Execute systems and then all Cleanup systems. Entities destroyed at
    /// cleanup, such as audio requests, therefore last for just one call.
    /// </summary>
    public void Execute()
    {
        _appSystems.Execute();
        _appSystems.Cleanup();
    }

    /// <summary>
    /// Only sets the paused flag; systems react the next time Execute runs.
    /// </summary>
    public void Pause()
    {
        _contexts.app.isAppPaused = true;
    }
        
    public void Resume()
    {
        _contexts.app.isAppPaused = false;
    }

    public void TearDown()
    {
        _appSystems.TearDown();
    }
}
