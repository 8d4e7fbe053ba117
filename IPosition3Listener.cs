/*
 * Callback interface receiving a game entity and its Vector3 position.
 */
using Entitas;
using UnityEngine;

public interface IPosition3Listener {
  void OnPosition3(GameEntity entity, Vector3 value);
}
