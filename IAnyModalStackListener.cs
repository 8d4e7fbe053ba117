/*
 * Callback interface for a modal-stack event on any app entity, given a ModalCategory and its
 * game-entity list.
 */
using System.Collections.Generic;
using Entitas;

public interface IAnyModalStackListener {
  void OnAnyModalStack(AppEntity entity, ModalCategory category,
                       List<GameEntity> value);
}
