/*
 * Callback interface receiving a game entity and its rotation as a Vector3.
 */
using Entitas;
using UnityEngine;

public interface IRotationListener {
  void OnRotation(GameEntity entity, Vector3 value);
}
