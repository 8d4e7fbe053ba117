/*
 * Callback interface for a top-modal event on a game entity.
 */
using Entitas;

public interface ITopModalListener {
  void OnTopModal(GameEntity entity);
}
