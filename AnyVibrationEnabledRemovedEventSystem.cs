/*
 * Informs all listeners in the AnyVibrationEnabledRemovedListener group when an app entity loses
 * the VibrationEnabled flag, the counterpart of the enable system. The collector fires on removal,
 * and Filter confirms the flag is still off at Execute time.
 */
using Entitas;
using System.Collections.Generic;

public sealed class AnyVibrationEnabledRemovedEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyVibrationEnabledRemovedListener> _listenerBuffer;

    public AnyVibrationEnabledRemovedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyVibrationEnabledRemovedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyVibrationEnabledRemovedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.VibrationEnabled.Removed());
    }

    protected override bool Filter(AppEntity entity) {
        // An entity that was disabled and then re-enabled before Execute ran fails this check, so
        // no removal is reported.
        return !entity.isVibrationEnabled;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The listeners are copied so they can unsubscribe during the callback.
                _listenerBuffer.AddRange(listenerEntity.anyVibrationEnabledRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyVibrationEnabledRemoved(e);
                }
            }
        }
    }
}
