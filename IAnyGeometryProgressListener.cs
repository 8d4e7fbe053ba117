/*
 * Callback interface for a geometry-progress event on any game state entity, with its float.
 */
using Entitas;

public interface IAnyGeometryProgressListener {
  void OnAnyGeometryProgress(GameStateEntity entity, float value);
}
