/*
 * Gates and paces banner, interstitial and rewarded-video ads over an IAdProvider, and keeps its
 * state in unique app-context components. As an Any-event listener, it follows app start, app
 * pause and the ads-disabled flag to show or destroy the banner and to pass the pause state on to
 * the provider. Every full-screen ad takes the same path: SetLoadingAd raises the loading overlay,
 * TransitionTo waits for it to fade in, and the provider shows the ad. The provider's callback is
 * then queued onto the main-thread dispatcher, where SetLoadingAdComplete and the caller's
 * callback run.
 */
using System;
using DesperateDevs.Logging;
using DG.Tweening;
using Entitas;

public class AdService : IAnyAppInitializedListener, IAnyAppPausedListener, IAnyAppPausedRemovedListener, IAnyAdsDisabledListener, IAnyAdsDisabledRemovedListener
	{
		private readonly Logger _logger = fabl.GetLogger(typeof (AdService).FullName);
		private readonly Contexts _contexts;
		private readonly IAdProvider _adProvider;
		public static AdService Instance;

		public AdService(Contexts contexts, IAdProvider adProvider)
		{
			_contexts = contexts;
			_adProvider = adProvider;

			// Set default
			_contexts.app.SetLastInterstitial(TimeService.Instance.UtcNow);
			_contexts.app.SetSkippedInterstitial(0);

			// One entity carries all five listener components, so the generated Any-event systems
			// call this service whenever those flags are added or removed.
			var entity = contexts.app.CreateEntity();
			entity.AddAnyAppInitializedListener(this);
			entity.AddAnyAppPausedListener(this);
			entity.AddAnyAppPausedRemovedListener(this);
			entity.AddAnyAdsDisabledListener(this);
			entity.AddAnyAdsDisabledRemovedListener(this);
		}

		// -------------------------------------
		// Listeners
		// -------------------------------------
		public void OnAnyAppInitialized(AppEntity entity)
		{
			 _logger.Debug($"OnAnyAppInitialized");
			ShowBanner();
		}

		public void OnAnyAppPaused(AppEntity entity)
		{
			_logger.Debug($"OnAnyAppPaused");
			_adProvider.OnApplicationPause(true);
		}

		public void OnAnyAppPausedRemoved(AppEntity entity)
		{
			_logger.Debug($"OnAnyAppPausedRemoved");
			_adProvider.OnApplicationPause(false);
		}

		public void OnAnyAdsDisabled(AppEntity entity)
		{
			_logger.Debug($"OnAnyAdsDisabled");
			DestroyBanner();
		}

		public void OnAnyAdsDisabledRemoved(AppEntity entity)
		{
			_logger.Debug($"OnAnyAdsDisabledRemoved");
			ShowBanner();
		}

		// Public API
		public void ShowBanner()
		{
			if (!_contexts.app.areAdsDisabled)
			{
				_logger.Debug("ShowBanner");
				_adProvider.ShowBanner();
			}
			else
			{
				_logger.Debug("ShowBanner - Ignore because ads are disabled");
			}
		}
	
		public void DestroyBanner()
		{
			_logger.Debug("DestroyBanner");
			_adProvider.DestroyBanner();
		}
	
		public void ForceShowInterstitial(string trigger, Action onComplete)
		{
			if (!_contexts.app.areAdsDisabled)
			{
				// Unlike ShowInterstitial, this skips the time and skip-count tests and leaves
				// lastInterstitial and skippedInterstitial unchanged, whatever the result.
				if (_adProvider.IsInterstitialReady)
				{
					_logger.Debug("ForceShowInterstitial");
					SetLoadingAd();

					TransitionTo(() =>
					{
						_adProvider.ShowInterstitial(trigger, success =>
						{
							_contexts.app.mainThreadDispatcher.Value.Queue(() =>
							{
								_logger.Debug("ForceShowInterstitial - onComplete");
								SetLoadingAdComplete();
								onComplete?.Invoke();
							});
						});
					});
				}
				else
				{
					_logger.Debug("ForceShowInterstitial - Ignore because not ready");
					onComplete?.Invoke();
				}
			}
			else 
			{
				_logger.Debug("ForceShowInterstitial - Ignore because ads are disabled");
				onComplete?.Invoke();
			}
		}

		public void ShowInterstitial(string trigger, Action onComplete)
		{
			if (!_contexts.app.areAdsDisabled)
			{
				if (_adProvider.IsInterstitialReady)
				{
					// Worked case with AdFreeSeconds 60 and AdFreeSkips 3: 45 s since the last ad
					// and 2 skips meets neither test. This call then only raises the skip count to
					// 3, and the next call shows the ad because the skip test now passes.
					var timeConditionMet = (TimeService.Instance.UtcNow - _contexts.app.lastInterstitial.Value).TotalSeconds
					                       >= _contexts.config.game.AdFreeSeconds;
					var skipConditionMet = _contexts.app.skippedInterstitial.Value
					                       >= _contexts.config.game.AdFreeSkips;
					if (timeConditionMet || skipConditionMet)
					{
						_logger.Debug("ShowInterstitial");
						SetLoadingAd();

						TransitionTo(() =>
						{
							_adProvider.ShowInterstitial(trigger, success =>
							{
								_contexts.app.mainThreadDispatcher.Value.Queue(() =>
								{
									_logger.Debug("ShowInterstitial - onComplete");

									// Only a successful show restarts pacing. A failed one leaves
									// the clock and the skip count as they were, so the next call
									// can try again as soon as the tests still hold.
									if (success)
									{
										_contexts.app.ReplaceLastInterstitial(TimeService.Instance.UtcNow);
										_contexts.app.ReplaceSkippedInterstitial(0);
									}

									SetLoadingAdComplete();
									onComplete?.Invoke();
								});
							});
						});
					}
					else
					{
						_logger.Debug($"ShowInterstitial - skip {_contexts.app.skippedInterstitial.Value}");
						_contexts.app.ReplaceSkippedInterstitial(_contexts.app.skippedInterstitial.Value + 1);
						onComplete?.Invoke();
					}
				}
				else
				{
					_logger.Debug("ShowInterstitial - Ignore because not ready");
					onComplete?.Invoke();
				}
			}
			else 
			{
				_logger.Debug("ShowInterstitial - Ignore because ads are disabled");
				onComplete?.Invoke();
			}
		}

		public void ShowRewardedVideo(string trigger, Action<bool> onRewardedVideo, Action onRewardedVideoFailed)
		{
			if (_adProvider.IsRewardedVideoReady)
			{
				_logger.Debug("ShowRewardedVideo");
				SetLoadingAd();

				TransitionTo(() =>
				{
					_adProvider.ShowRewardedVideo(trigger, success =>
					{
						_contexts.app.mainThreadDispatcher.Value.Queue(() =>
						{
							_logger.Debug("ShowRewardedVideo - onComplete " + success);

							if (success)
							{
								// Moves lastInterstitial so that at least AdFreeSeconds / 2
								// seconds remain before the time test passes. With AdFreeSeconds
								// 60, an elapsed 50 s becomes an effective 30 s, which leaves 30 s
								// instead of 10; at 30 s or less nothing changes.
								var elapsedSeconds = (int) (TimeService.Instance.UtcNow - _contexts.app.lastInterstitial.Value).TotalSeconds;
								var adFreeSecondsBonus = _contexts.config.game.AdFreeSeconds / 2;
								var fairBonus = elapsedSeconds > adFreeSecondsBonus;
								if (fairBonus)
								{
									_contexts.app.ReplaceLastInterstitial(TimeService.Instance.UtcNow.AddSeconds(-adFreeSecondsBonus));
								}
							}

							SetLoadingAdComplete();
							onRewardedVideo?.Invoke(success);
						});
					}, () =>
					{
						_contexts.app.mainThreadDispatcher.Value.Queue(() =>
						{
							_logger.Debug("ShowRewardedVideo - fail");
							SetLoadingAdComplete();
							onRewardedVideoFailed?.Invoke();
						});
					});
				});
			}
			else
			{
				_logger.Debug("ShowRewardedVideo - not ready");
				onRewardedVideoFailed?.Invoke();
			}
		}

		// Helper
		private void TransitionTo(TweenCallback action)
		{
			// The DOTween delayed call opens the ad only after the loading overlay has finished
			// fading in.
			DOVirtual.DelayedCall(_contexts.config.theme.AsyncLoadingFadeInDuration, action).Play();
		}

		/// <summary>
		/// Each call must be paired with SetLoadingAdComplete; every completion and failure path
		/// above does this inside its dispatcher callback.
		/// </summary>
		private void SetLoadingAd()
		{
			_contexts.app.isAsyncLoading = true;
			_contexts.app.asyncLoadingEntity.isAsyncLoadingFadeIn = true;
			_contexts.app.isShowingAd = true;
		}

		private void SetLoadingAdComplete()
		{
			_contexts.app.isAsyncLoading = false;
			if (_contexts.app.isShowingAd)
			{
				_contexts.app.showingAdEntity.isDestroyed = true;
			}
		}
	}
