/*
 * Callback interface for a rewarded-video-available event on any app entity.
 */
using Entitas;

public interface IAnyRewardedVideoAvailableListener {
  void OnAnyRewardedVideoAvailable(AppEntity entity);
}
