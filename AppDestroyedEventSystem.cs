/*
 * Notifies an app entity's own listeners when that entity gets the Destroyed flag. Unlike the Any
 * systems, there is no listener group; the listeners live on the destroyed entity itself.
 */
using Entitas;
using System.Collections.Generic;

public sealed class AppDestroyedEventSystem : ReactiveSystem<AppEntity> {

    private readonly List<IAppDestroyedListener> _listenerBuffer;

    public AppDestroyedEventSystem(Contexts contexts) : base(contexts.app) {
        _listenerBuffer = new List<IAppDestroyedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.Destroyed.Added());
    }

    protected override bool Filter(AppEntity entity) {
        // Entities without an AppDestroyedListener component are skipped, as are ones whose
        // Destroyed flag was cleared before Execute.
        return entity.isDestroyed && entity.hasAppDestroyedListener;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.appDestroyedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDestroyed(e);
            }
        }
    }
}
