/*
 * Callback interface for top-modal being removed from a game entity.
 */
using Entitas;

public interface ITopModalRemovedListener {
  void OnTopModalRemoved(GameEntity entity);
}
