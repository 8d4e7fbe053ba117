/*
 * Reports Hit additions in the game context to everything registered on AnyHitListener entities.
 * Each call passes the hit entity together with the component's Position and View.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyHitEventSystem : ReactiveSystem<GameEntity> {
	readonly IGroup<GameEntity> _listeners;
	readonly List<GameEntity> _entityBuffer;
	readonly List<IAnyHitListener> _listenerBuffer;

	public AnyHitEventSystem(Contexts contexts) : base(contexts.game) {
		_listeners = contexts.game.GetGroup(GameMatcher.AnyHitListener);
		_entityBuffer = new List<GameEntity>();
		_listenerBuffer = new List<IAnyHitListener>();
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.Hit.Added());
	}

	protected override bool Filter(GameEntity entity) {
		// Rechecks presence, because the hit may have been removed before this system executed.
		return entity.hasHit;
	}

	protected override void Execute(List<GameEntity> entities) {
		foreach (var e in entities) {
			var component = e.hit;
			// With no listener entities the inner loops do nothing, and the collected hits produce
			// no calls.
			foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(listenerEntity.anyHitListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyHit(e, component.Position, component.View);
				}
			}
		}
	}
}
