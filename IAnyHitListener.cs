/*
 * Callback interface for a hit on any game entity, given a Vector3 position and an IView.
 */
using Entitas;
using UnityEngine;

public interface IAnyHitListener {
  void OnAnyHit(GameEntity entity, Vector3 position, IView view);
}
