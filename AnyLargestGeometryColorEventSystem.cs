/*
 * Watches the gameState context for an added LargestGeometryColor component and relays it to the
 * listeners on every AnyLargestGeometryColorListener entity, passing the entity and its Value.
 * Notification happens once per collected entity, in the order the collector returns them.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyLargestGeometryColorEventSystem : ReactiveSystem<GameStateEntity> {
	readonly IGroup<GameStateEntity> _listeners;
	readonly List<GameStateEntity> _entityBuffer;
	readonly List<IAnyLargestGeometryColorListener> _listenerBuffer;

	public AnyLargestGeometryColorEventSystem(Contexts contexts) : base(contexts.gameState) {
		_listeners = contexts.gameState.GetGroup(GameStateMatcher.AnyLargestGeometryColorListener);
		_entityBuffer = new List<GameStateEntity>();
		_listenerBuffer = new List<IAnyLargestGeometryColorListener>();
	}

	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
		return context.CreateCollector(GameStateMatcher.LargestGeometryColor.Added());
	}

	protected override bool Filter(GameStateEntity entity) {
		// Keeps only entities that still carry the component at execution time.
		return entity.hasLargestGeometryColor;
	}

	protected override void Execute(List<GameStateEntity> entities) {
		foreach (var e in entities) {
			var component = e.largestGeometryColor;
			// Listener entities are fetched into the shared buffer on each pass, so both buffers
			// belong to this system and are overwritten every time.
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// The snapshot protects this loop if a callback changes the listener list on
				// listenerEntity.
				_listenerBuffer.AddRange(listenerEntity.anyLargestGeometryColorListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyLargestGeometryColor(e, component.Value);
				}
			}
		}
	}
}
