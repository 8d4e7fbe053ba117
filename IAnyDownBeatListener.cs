/*
 * Callback interface for a down-beat event on any audio entity.
 */
using Entitas;

public interface IAnyDownBeatListener {
  void OnAnyDownBeat(AudioEntity entity);
}
