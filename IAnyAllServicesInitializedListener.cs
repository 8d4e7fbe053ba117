/*
 * Callback interface for an all-services-initialized event on any app entity.
 */
using Entitas;

public interface IAnyAllServicesInitializedListener {
  void OnAnyAllServicesInitialized(AppEntity entity);
}
