/*
 * Callback interface for an app-paused event on any app entity.
 */
using Entitas;

public interface IAnyAppPausedListener {
  void OnAnyAppPaused(AppEntity entity);
}
