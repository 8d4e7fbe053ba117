/*
 * Informs all listeners in the app context's AnyVibrationEnabledListener group when an app entity
 * gains the VibrationEnabled flag. It pairs with the removal system, which watches the same flag
 * going off. Each listener gets only the entity.
 */
using Entitas;
using System.Collections.Generic;

public sealed class AnyVibrationEnabledEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyVibrationEnabledListener> _listenerBuffer;

    public AnyVibrationEnabledEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyVibrationEnabledListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyVibrationEnabledListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.VibrationEnabled.Added());
    }

    protected override bool Filter(AppEntity entity) {
        // If the flag was turned off again before Execute, this enable event is not sent.
        return entity.isVibrationEnabled;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // This snapshot lets callbacks change the listener list while it is being walked.
                _listenerBuffer.AddRange(listenerEntity.anyVibrationEnabledListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyVibrationEnabled(e);
                }
            }
        }
    }
}
