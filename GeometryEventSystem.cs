/*
 * Notifies the IGeometryListener instances stored on an entity whenever that same entity gains a
 * Geometry component, handing them its Value. The collector gathers additions, and Filter keeps
 * only entities that still hold both Geometry and a listener component.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GeometryEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IGeometryListener> _listenerBuffer;

    public GeometryEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGeometryListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Geometry.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasGeometry && entity.hasGeometryListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.geometry;
            _listenerBuffer.Clear();
            // Iterating a copy keeps the loop valid if a callback changes this entity's listener
            // list.
            _listenerBuffer.AddRange(e.geometryListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnGeometry(e, component.Value);
            }
        }
    }
}
