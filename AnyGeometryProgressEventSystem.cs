/*
 * Runs on the gameState context rather than game. When a GeometryProgress component is added to an
 * entity, each listener stored on each AnyGeometryProgressListener entity receives that entity and
 * the new Value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyGeometryProgressEventSystem : ReactiveSystem<GameStateEntity> {
	readonly IGroup<GameStateEntity> _listeners;
	readonly List<GameStateEntity> _entityBuffer;
	readonly List<IAnyGeometryProgressListener> _listenerBuffer;

	public AnyGeometryProgressEventSystem(Contexts contexts) : base(contexts.gameState) {
		_listeners = contexts.gameState.GetGroup(GameStateMatcher.AnyGeometryProgressListener);
		_entityBuffer = new List<GameStateEntity>();
		_listenerBuffer = new List<IAnyGeometryProgressListener>();
	}

	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
		return context.CreateCollector(GameStateMatcher.GeometryProgress.Added());
	}

	protected override bool Filter(GameStateEntity entity) {
		return entity.hasGeometryProgress;
	}

	protected override void Execute(List<GameStateEntity> entities) {
		foreach (var e in entities) {
			var component = e.geometryProgress;
			// The group is re-read for every changed entity, so the set of listener entities can
			// differ between iterations of the outer loop.
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
				// Copying into a reused buffer lets a callback add or remove listeners on this
				// entity without disturbing the loop, and avoids a new list per call.
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(listenerEntity.anyGeometryProgressListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyGeometryProgress(e, component.Value);
				}
			}
		}
	}
}
