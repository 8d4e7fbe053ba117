/*
 * Callback interface for a tutorial-stage event on any game entity, with its int.
 */
using Entitas;

public interface IAnyTutorialStageListener {
  void OnAnyTutorialStage(GameEntity entity, int value);
}
