/*
 * IAdProvider that shows no ads: both ad types always report ready and banners only log. Each show
 * records a tracking event, then reports success after a one-second DOTween delay.
 */
using System;
using DesperateDevs.Logging;
using DG.Tweening;

public class DebugAdProvider : IAdProvider
	{
		private readonly Logger _logger = fabl.GetLogger(typeof(DebugAdProvider).FullName);
		private readonly Contexts _contexts;
		public void ShowBanner()
		{
			_logger.Debug("ShowBanner");
		}

		public void DestroyBanner()
		{
			_logger.Debug("DestroyBanner");
		}

		public DebugAdProvider(Contexts contexts)
		{
			_contexts = contexts;
			_contexts.app.isRewardedVideoAvailable = true;
		}

		public bool IsInterstitialReady => true;

		public void ShowInterstitial(string trigger, Action<bool> onComplete)
		{
			_logger.Debug("ShowInterstitial " + trigger);
			TrackingService.Instance.TrackInterstitialShow(trigger);
			DOVirtual.DelayedCall(1f, () =>
			{
				onComplete?.Invoke(true);
			}).Play();
		}

		public bool IsRewardedVideoReady => true;

		/// <summary>
		/// onRewardedVideoFailed is never called here, so only the success path can be exercised.
		/// </summary>
		public void ShowRewardedVideo(string trigger, Action<bool> onRewardedVideo, Action onRewardedVideoFailed)
		{
			_logger.Debug("ShowRewardedVideo " + trigger);
			TrackingService.Instance.TrackRewardedVideoShow(trigger);
			DOVirtual.DelayedCall(1f, () =>
			{
				onRewardedVideo?.Invoke(true);
			}).Play();

			// Simulate Rewarded Video Loading
			_contexts.app.isRewardedVideoAvailable = false;
			// The availability flag comes back after three seconds, while IsRewardedVideoReady
			// stays true the whole time.
			DOVirtual.DelayedCall(3f, () =>
			{
				_contexts.app.isRewardedVideoAvailable = true;
			}).Play();
		}

		public void OnApplicationPause(bool pauseStatus)
		{
			_logger.Debug($"OnApplicationPause: {pauseStatus}");
		}
	}
