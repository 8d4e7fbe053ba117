/*
 * Reports the LevelEditorMode flag being cleared on a game entity by calling
 * OnAnyLevelEditorModeRemoved on every listener held by AnyLevelEditorModeRemovedListener
 * entities.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyLevelEditorModeRemovedEventSystem : ReactiveSystem<GameEntity> {
	readonly IGroup<GameEntity> _listeners;
	readonly List<GameEntity> _entityBuffer;
	readonly List<IAnyLevelEditorModeRemovedListener> _listenerBuffer;

	public AnyLevelEditorModeRemovedEventSystem(Contexts contexts) : base(contexts.game) {
		_listeners = contexts.game.GetGroup(GameMatcher.AnyLevelEditorModeRemovedListener);
		_entityBuffer = new List<GameEntity>();
		_listenerBuffer = new List<IAnyLevelEditorModeRemovedListener>();
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		// Collection happens on removal, the opposite of the added-mode system's trigger.
		return context.CreateCollector(GameMatcher.LevelEditorMode.Removed());
	}

	protected override bool Filter(GameEntity entity) {
		// An entity that was switched back into the mode before execution is skipped, so a quick
		// clear-and-set sends no removal call.
		return !entity.isLevelEditorMode;
	}

	protected override void Execute(List<GameEntity> entities) {
		foreach (var e in entities) {
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(listenerEntity.anyLevelEditorModeRemovedListener.value);
				foreach (var listener in _listenerBuffer) {
					// The entity no longer has the flag here, so listeners can't read it from e.
					listener.OnAnyLevelEditorModeRemoved(e);
				}
			}
		}
	}
}
