/*
 * Callback interface for ads-disabled being removed from any app entity.
 */
using Entitas;

public interface IAnyAdsDisabledRemovedListener {
  void OnAnyAdsDisabledRemoved(AppEntity entity);
}
