/*
 * Callback interface receiving a game entity and its color index value.
 */
using Entitas;

public interface IColorIndexListener {
  void OnColorIndex(GameEntity entity, int value);
}
