/*
 * Callback interface for an app-initialized event on any app entity.
 */
using Entitas;

public interface IAnyAppInitializedListener {
  void OnAnyAppInitialized(AppEntity entity);
}
