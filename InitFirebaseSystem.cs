/*
 * Starts Firebase once ContinueWithGdprConsent is set, whatever its value. Initialize registers a
 * PendingInitialization entity keyed to this system. Execute checks Firebase dependencies
 * asynchronously and, when they are available, keeps the default app and hooks up messaging.
 * Either way, it then destroys the pending entity on the main thread. Messaging callbacks also hop
 * to the main-thread dispatcher before touching the app context.
 */
using System.Collections.Generic;
using DesperateDevs.Logging;
using Entitas;
using UnityEngine;

public sealed class InitFirebaseSystem : ReactiveSystem<AppEntity>, IInitializeSystem
{
    Firebase.FirebaseApp _app;
    readonly Contexts _contexts;
    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(InitFirebaseSystem).FullName);

    public InitFirebaseSystem(Contexts contexts) : base(contexts.app)
    {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context)
    {
        return context.CreateCollector(AppMatcher.ContinueWithGdprConsent);
    }

    protected override bool Filter(AppEntity entity)
    {
        return entity.hasContinueWithGdprConsent;
    }

    public void Initialize()
    {
        // Created at startup so initialization counts as pending until Execute finishes its
        // dependency check.
        _contexts.app.CreateEntity().AddPendingInitialization(this);
    }

    protected override void Execute(List<AppEntity> entities)
    {
        _ = Firebase.FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task =>
        {
            // Reading task.Result on a faulted or canceled task would throw, so those cases map to
            // UnavailableOther.
            var dependencyStatus = task.IsFaulted || task.IsCanceled ? Firebase.DependencyStatus.UnavailableOther : task.Result;
            if (dependencyStatus == Firebase.DependencyStatus.Available)
            {
                _logger.Debug("Firebase initialized");
                _app = Firebase.FirebaseApp.DefaultInstance;
                InitializeCrashlytics();
                InitializeFirebaseMessaging();
            }
            else
            {
                _logger.Error(
                    $"Could not resolve all Firebase dependencies: {dependencyStatus}");
                _app = null;
            }

            // Looked up by this system instance; the continuation may run off the main thread, so
            // destruction is queued to the dispatcher, and a missing entity is skipped by the null
            // check.
            var pendingEntity = _contexts.app.GetEntityWithPendingInitialization(this);
            _contexts.app.mainThreadDispatcher.Value.Queue(() => pendingEntity?.Destroy());
        });
    }

    void InitializeCrashlytics()
    {
    }

    void InitializeFirebaseMessaging()
    {
        // Handlers are attached before token registration on init is enabled.
        Firebase.Messaging.FirebaseMessaging.TokenReceived += OnTokenReceived;
        Firebase.Messaging.FirebaseMessaging.MessageReceived += OnMessageReceived;
        Firebase.Messaging.FirebaseMessaging.TokenRegistrationOnInitEnabled = true;
    }

    void OnTokenReceived(object sender, Firebase.Messaging.TokenReceivedEventArgs args)
    {
        _contexts.app.mainThreadDispatcher.Value.Queue(
            () => _contexts.app.ReplaceFirebaseMessagingToken(args.Token));
    }

    void OnMessageReceived(object sender, Firebase.Messaging.MessageReceivedEventArgs args)
    {
        _contexts.app.mainThreadDispatcher.Value.Queue(() =>
            _contexts.app.CreateEntity().AddFirebaseMessagingMessage(args.Message));
    }
}
