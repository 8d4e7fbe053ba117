/*
 * Callback interface for a beat-pattern event on any audio entity.
 */
using Entitas;

public interface IAnyBeatPatternListener {
  void OnAnyBeatPattern(AudioEntity entity);
}
