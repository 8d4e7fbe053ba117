/*
 * Callback interface for a pending-geometry-animation event on any game entity.
 */
using Entitas;

public interface IAnyPendingGeometryAnimationListener {
  void OnAnyPendingGeometryAnimation(GameEntity entity);
}
