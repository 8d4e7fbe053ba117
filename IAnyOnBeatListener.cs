/*
 * Callback interface for an on-beat event on any audio entity.
 */
using Entitas;

public interface IAnyOnBeatListener {
  void OnAnyOnBeat(AudioEntity entity);
}
