/*
 * Callback interface for tutorial-stage being removed from any game entity.
 */
using Entitas;

public interface IAnyTutorialStageRemovedListener {
  void OnAnyTutorialStageRemoved(GameEntity entity);
}
