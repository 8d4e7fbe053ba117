/*
 * Callback interface for a progress event on any app entity, with its float.
 */
using Entitas;

public interface IAnyProgressListener {
  void OnAnyProgress(AppEntity entity, float value);
}
