/*
 * Callback interface receiving an app entity when it is destroyed.
 */
using Entitas;

public interface IAppDestroyedListener {
  void OnDestroyed(AppEntity entity);
}
