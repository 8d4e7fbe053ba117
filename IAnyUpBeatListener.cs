/*
 * Callback interface for an up-beat event on any audio entity.
 */
using Entitas;

public interface IAnyUpBeatListener {
  void OnAnyUpBeat(AudioEntity entity);
}
