/*
 * Callback interface for an async-loading event on any app entity.
 */
using Entitas;

public interface IAnyAsyncLoadingListener {
  void OnAnyAsyncLoading(AppEntity entity);
}
