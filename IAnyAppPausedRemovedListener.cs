/*
 * Callback interface for app-paused being removed from any app entity.
 */
using Entitas;

public interface IAnyAppPausedRemovedListener {
  void OnAnyAppPausedRemoved(AppEntity entity);
}
