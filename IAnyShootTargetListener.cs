/*
 * Callback interface for a shoot-target event on any game entity, given a Vector3 position and an
 * IView.
 */
using Entitas;
using UnityEngine;

public interface IAnyShootTargetListener {
  void OnAnyShootTarget(GameEntity entity, Vector3 position, IView view);
}
