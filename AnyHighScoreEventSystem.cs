/*
 * Forwards HighScore additions on the gameState context to the registered any-listeners, giving
 * each OnAnyHighScore call the entity and its Value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyHighScoreEventSystem : ReactiveSystem<GameStateEntity> {
	readonly IGroup<GameStateEntity> _listeners;
	readonly List<GameStateEntity> _entityBuffer;
	readonly List<IAnyHighScoreListener> _listenerBuffer;

	public AnyHighScoreEventSystem(Contexts contexts) : base(contexts.gameState) {
		_listeners = contexts.gameState.GetGroup(GameStateMatcher.AnyHighScoreListener);
		_entityBuffer = new List<GameStateEntity>();
		_listenerBuffer = new List<IAnyHighScoreListener>();
	}

	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
		return context.CreateCollector(GameStateMatcher.HighScore.Added());
	}

	protected override bool Filter(GameStateEntity entity) {
		// Drops entities whose HighScore was removed after collection, because reading e.highScore
		// below depends on the component being present.
		return entity.hasHighScore;
	}

	protected override void Execute(List<GameStateEntity> entities) {
		foreach (var e in entities) {
			// Read once per changed entity, so every listener gets the same Value.
			var component = e.highScore;
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(listenerEntity.anyHighScoreListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyHighScore(e, component.Value);
				}
			}
		}
	}
}
