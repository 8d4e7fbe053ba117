/*
 * Builds the app's system pipeline in run order: startup and service systems, then scenes and
 * initialization, then views, the generated event systems, audio and cleanup. Two empty named
 * Features serve as barriers at fixed points. They are stored in the app context, so systems added
 * to them elsewhere run at those points.
 */
using System.Threading;
using DG.Tweening;
using Entitas;

public sealed class AppSystems : Feature
{
    public AppSystems(Contexts contexts, Thread mainThread)
    {
        Add(new InitializeGameControllerSystem(contexts));
        Add(new LoggingSystem(contexts));
        Add(new LocalizationSystems(contexts));
        Add(new ThemeUserDataSystem(contexts));
        Add(new AppRatingUserDataSystem(contexts));
        Add(new AdsFeature(contexts));
        Add(new VibrationUserDataSystem(contexts));
        Add(new UndoSystem(contexts));
        Add(new GdprFeature(contexts));
        Add(new AsyncLoadingSystem(contexts));
        Add(new InitFacebookSystem(contexts));
        Add(new InitFirebaseSystem(contexts));
        Add(new TrackingSystem(contexts));
        Add(new SessionFeature(contexts));
        Add(new QueueOnMainThreadSystem(contexts, mainThread));
        Add(new AllServicesInitializedSystem(contexts));
        Add(new SceneFeature(contexts));
        Add(new AppInitializedSystem(contexts));
        Add(new SafeAreaSystem(contexts));

        // Placed after the startup systems and before the modal, view and event systems.
        var viewBarrier = new Feature("ViewBarrier");
        contexts.app.SetAppSystemsViewBarrier(viewBarrier);
        Add(viewBarrier);
        Add(new ModalSystems(contexts));
        Add(new AddViewFromResourcesSystem(contexts));
        Add(new AppEventSystems(contexts));
        Add(new ConfigEventSystems(contexts));
        Add(new GameEventSystems(contexts));
        Add(new AudioEventSystems(contexts));
        Add(new AudioSystems(contexts));
        Add(new TapticFeedbackSystem(contexts));
        Add(new AppCleanupSystems(contexts));
        Add(new GameCleanupSystems(contexts));
        Add(new AudioCleanupSystems(contexts));

        // Last in the list, so whatever it holds runs after the events, audio and cleanup systems.
        var afterEventsBarrier = new Feature("AfterEventsBarrier");
        contexts.app.SetAppSystemsAfterEventsBarrier(afterEventsBarrier);
        Add(afterEventsBarrier);
    }
}
