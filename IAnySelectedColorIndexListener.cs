/*
 * Callback interface for a selected-color-index event on any game entity, with its int.
 */
using Entitas;

public interface IAnySelectedColorIndexListener {
  void OnAnySelectedColorIndex(GameEntity entity, int value);
}
