/*
 * Callback interface for rewarded-video-available being removed from any app entity.
 */
using Entitas;

public interface IAnyRewardedVideoAvailableRemovedListener {
  void OnAnyRewardedVideoAvailableRemoved(AppEntity entity);
}
