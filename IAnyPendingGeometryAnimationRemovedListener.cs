/*
 * Callback interface for pending-geometry-animation being removed from any game entity.
 */
using Entitas;

public interface IAnyPendingGeometryAnimationRemovedListener {
  void OnAnyPendingGeometryAnimationRemoved(GameEntity entity);
}
