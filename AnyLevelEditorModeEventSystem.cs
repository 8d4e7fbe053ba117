/*
 * Tells registered listeners when an entity in the game context gains the LevelEditorMode flag. It
 * passes only the entity, and pairs with the system that reports removal of the same flag.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyLevelEditorModeEventSystem : ReactiveSystem<GameEntity> {
	readonly IGroup<GameEntity> _listeners;
	readonly List<GameEntity> _entityBuffer;
	readonly List<IAnyLevelEditorModeListener> _listenerBuffer;

	public AnyLevelEditorModeEventSystem(Contexts contexts) : base(contexts.game) {
		_listeners = contexts.game.GetGroup(GameMatcher.AnyLevelEditorModeListener);
		_entityBuffer = new List<GameEntity>();
		_listenerBuffer = new List<IAnyLevelEditorModeListener>();
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.LevelEditorMode.Added());
	}

	protected override bool Filter(GameEntity entity) {
		// The flag is checked again because it may have been cleared between collection and
		// execution; if so, no OnAnyLevelEditorMode call is made.
		return entity.isLevelEditorMode;
	}

	protected override void Execute(List<GameEntity> entities) {
		foreach (var e in entities) {
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(listenerEntity.anyLevelEditorModeListener.value);
				foreach (var listener in _listenerBuffer) {
					// Each listener entity's callbacks run before the next listener entity's
					// callbacks.
					listener.OnAnyLevelEditorMode(e);
				}
			}
		}
	}
}
