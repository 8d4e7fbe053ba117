/*
 * Callback interface for an off-beat event on any audio entity.
 */
using Entitas;

public interface IAnyOffBeatListener {
  void OnAnyOffBeat(AudioEntity entity);
}
