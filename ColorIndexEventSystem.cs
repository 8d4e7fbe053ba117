/*
 * Calls the listeners attached to an entity itself whenever that entity gains a ColorIndex,
 * passing the new Value. Unlike the Any systems, it uses no listener group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ColorIndexEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IColorIndexListener> _listenerBuffer;

    public ColorIndexEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IColorIndexListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ColorIndex.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Execute reads colorIndexListener, so entities without it are excluded, along with those
        // that lost ColorIndex after collection.
        return entity.hasColorIndex && entity.hasColorIndexListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.colorIndex;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.colorIndexListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnColorIndex(e, component.Value);
            }
        }
    }
}
