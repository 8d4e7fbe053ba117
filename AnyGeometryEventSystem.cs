/*
 * Broadcasts Geometry additions in the game context to every entity carrying an
 * AnyGeometryListener component, calling OnAnyGeometry with the changed entity and its Value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyGeometryEventSystem : ReactiveSystem<GameEntity> {
	readonly IGroup<GameEntity> _listeners;
	readonly List<GameEntity> _entityBuffer;
	readonly List<IAnyGeometryListener> _listenerBuffer;

	public AnyGeometryEventSystem(Contexts contexts) : base(contexts.game) {
		_listeners = contexts.game.GetGroup(GameMatcher.AnyGeometryListener);
		_entityBuffer = new List<GameEntity>();
		_listenerBuffer = new List<IAnyGeometryListener>();
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.Geometry.Added());
	}

	protected override bool Filter(GameEntity entity) {
		// Skips entities whose Geometry was removed again before this system executed.
		return entity.hasGeometry;
	}

	protected override void Execute(List<GameEntity> entities) {
		foreach (var e in entities) {
			var component = e.geometry;
			// The number of calls is changed entities times listeners: two entities gaining
			// Geometry, with one listener entity holding three listeners, gives six calls.
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(listenerEntity.anyGeometryListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyGeometry(e, component.Value);
				}
			}
		}
	}
}
