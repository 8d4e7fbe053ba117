/*
 * Notifies every registered any-listener in the game context whenever a CurrentLevelLayer
 * component is added to an entity, passing that entity and the component's Value. The collector
 * gathers entities between runs. Filter rechecks them, and Execute hands each one to every
 * listener held by each entity in the listener group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCurrentLevelLayerEventSystem : ReactiveSystem<GameEntity> {
	readonly IGroup<GameEntity> _listeners;
	readonly List<GameEntity> _entityBuffer;
	readonly List<IAnyCurrentLevelLayerListener> _listenerBuffer;

	public AnyCurrentLevelLayerEventSystem(Contexts contexts) : base(contexts.game) {
		_listeners = contexts.game.GetGroup(GameMatcher.AnyCurrentLevelLayerListener);
		_entityBuffer = new List<GameEntity>();
		_listenerBuffer = new List<IAnyCurrentLevelLayerListener>();
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.CurrentLevelLayer.Added());
	}

	protected override bool Filter(GameEntity entity) {
		// An entity can lose the component after being collected but before this runs; such
		// entities are skipped, since e.currentLevelLayer is read below.
		return entity.hasCurrentLevelLayer;
	}

	protected override void Execute(List<GameEntity> entities) {
		foreach (var e in entities) {
			var component = e.currentLevelLayer;
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(listenerEntity.anyCurrentLevelLayerListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyCurrentLevelLayer(e, component.Value);
				}
			}
		}
	}
}
