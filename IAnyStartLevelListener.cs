/*
 * Callback interface for a start-level event on any input entity, with its int.
 */
using Entitas;

public interface IAnyStartLevelListener {
  void OnAnyStartLevel(InputEntity entity, int value);
}
