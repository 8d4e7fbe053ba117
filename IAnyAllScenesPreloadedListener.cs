/*
 * Callback interface for an all-scenes-preloaded event on any app entity.
 */
using Entitas;

public interface IAnyAllScenesPreloadedListener {
  void OnAnyAllScenesPreloaded(AppEntity entity);
}
