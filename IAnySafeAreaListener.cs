/*
 * Callback interface for a safe-area event on any app entity, with top, bottom, left and right
 * ints.
 */
using Entitas;

public interface IAnySafeAreaListener {
  void OnAnySafeArea(AppEntity entity, int top, int bottom, int left, int right);
}
