/*
 * Relays LevelLayers additions in the game context to the listeners on every
 * AnyLevelLayersListener entity, calling OnAnyLevelLayers with the changed entity and its Value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyLevelLayersEventSystem : ReactiveSystem<GameEntity> {
	readonly IGroup<GameEntity> _listeners;
	readonly List<GameEntity> _entityBuffer;
	readonly List<IAnyLevelLayersListener> _listenerBuffer;

	public AnyLevelLayersEventSystem(Contexts contexts) : base(contexts.game) {
		_listeners = contexts.game.GetGroup(GameMatcher.AnyLevelLayersListener);
		_entityBuffer = new List<GameEntity>();
		_listenerBuffer = new List<IAnyLevelLayersListener>();
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.LevelLayers.Added());
	}

	protected override bool Filter(GameEntity entity) {
		// Entities that lost LevelLayers before execution are skipped, so e.levelLayers below is
		// always present.
		return entity.hasLevelLayers;
	}

	protected override void Execute(List<GameEntity> entities) {
		foreach (var e in entities) {
			var component = e.levelLayers;
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// The listeners are copied into the reused buffer before calling them, so a
				// callback that edits this entity's listener list leaves the current loop
				// unaffected.
				_listenerBuffer.AddRange(listenerEntity.anyLevelLayersListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyLevelLayers(e, component.Value);
				}
			}
		}
	}
}
