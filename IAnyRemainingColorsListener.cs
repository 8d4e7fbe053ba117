/*
 * Callback interface for a remaining-colors event on any game state entity, with an int array.
 */
using Entitas;

public interface IAnyRemainingColorsListener {
  void OnAnyRemainingColors(GameStateEntity entity, int[] value);
}
