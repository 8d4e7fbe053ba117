/*
 * Callback interface for a largest-geometry-color event on any game state entity, with its int.
 */
using Entitas;

public interface IAnyLargestGeometryColorListener {
  void OnAnyLargestGeometryColor(GameStateEntity entity, int value);
}
