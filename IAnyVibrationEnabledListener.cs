/*
 * Callback interface for a vibration-enabled event on any app entity.
 */
using Entitas;

public interface IAnyVibrationEnabledListener {
  void OnAnyVibrationEnabled(AppEntity entity);
}
