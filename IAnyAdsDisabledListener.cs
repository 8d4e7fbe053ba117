/*
 * Callback interface for an ads-disabled event on any app entity.
 */
using Entitas;

public interface IAnyAdsDisabledListener {
  void OnAnyAdsDisabled(AppEntity entity);
}
