/*
 * Callback interface for muted being removed from any audio entity.
 */
using Entitas;

public interface IAnyMutedRemovedListener {
  void OnAnyMutedRemoved(AudioEntity entity);
}
