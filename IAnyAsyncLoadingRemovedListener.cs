/*
 * Callback interface for async-loading being removed from any app entity.
 */
using Entitas;

public interface IAnyAsyncLoadingRemovedListener {
  void OnAnyAsyncLoadingRemoved(AppEntity entity);
}
