/*
 * Fires OnAnyLevelCompleteRemoved for game entities that lose the LevelComplete flag, notifying
 * each listener on each AnyLevelCompleteRemovedListener entity. Only the entity is passed, since a
 * flag carries no value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyLevelCompleteRemovedEventSystem : ReactiveSystem<GameEntity> {
	readonly IGroup<GameEntity> _listeners;
	readonly List<GameEntity> _entityBuffer;
	readonly List<IAnyLevelCompleteRemovedListener> _listenerBuffer;

	public AnyLevelCompleteRemovedEventSystem(Contexts contexts) : base(contexts.game) {
		_listeners = contexts.game.GetGroup(GameMatcher.AnyLevelCompleteRemovedListener);
		_entityBuffer = new List<GameEntity>();
		_listenerBuffer = new List<IAnyLevelCompleteRemovedListener>();
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		// Removed() collects an entity at the moment the flag is cleared.
		return context.CreateCollector(GameMatcher.LevelComplete.Removed());
	}

	protected override bool Filter(GameEntity entity) {
		// If the flag was set again before this system ran, the entity is skipped, so listeners
		// don't hear of a removal that no longer holds.
		return !entity.isLevelComplete;
	}

	protected override void Execute(List<GameEntity> entities) {
		foreach (var e in entities) {
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(listenerEntity.anyLevelCompleteRemovedListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyLevelCompleteRemoved(e);
				}
			}
		}
	}
}
