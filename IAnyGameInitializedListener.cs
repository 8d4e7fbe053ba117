/*
 * Callback interface for a game-initialized event on any app entity.
 */
using Entitas;

public interface IAnyGameInitializedListener {
  void OnAnyGameInitialized(AppEntity entity);
}
