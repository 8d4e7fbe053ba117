/*
 * Callback interface for vibration-enabled being removed from any app entity.
 */
using Entitas;

public interface IAnyVibrationEnabledRemovedListener {
  void OnAnyVibrationEnabledRemoved(AppEntity entity);
}
