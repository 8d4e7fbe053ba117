/*
 * Callback interface for a muted event on any audio entity.
 */
using Entitas;

public interface IAnyMutedListener {
  void OnAnyMuted(AudioEntity entity);
}
