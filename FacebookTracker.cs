/*
 * Sends ITracker events to the Facebook SDK as app events, but only once consent has been granted
 * through SetGdprConsent. Every public method wraps its LogAppEvent call in Track. Track drops the
 * event while consent is false; otherwise it initializes the SDK on first use and runs the event
 * in the Init callback. Calls made before consent are not queued and are lost.
 */
using System;
using Facebook.Unity;

public class FacebookTracker : ITracker
	{
		/// <summary>
		/// Stays false until SetGdprConsent(true). It is checked on each Track call, so revoking
		/// consent stops later events.
		/// </summary>
		private bool _consent;

		/// <summary>
		/// Milestone events reuse standard Facebook event names and carry the milestone in fb_level
		/// or fb_description.
		/// </summary>
		public void TrackInterstitials10()
		{
			Track(() =>
			{
				// Arguments are the event name, valueToSum and a parameter dictionary.
				FB.LogAppEvent(
					"fb_mobile_level_achieved",
					null,
					new System.Collections.Generic.Dictionary<string, object>()
					{
							{ "fb_level", "10_inters" },
					});
			});
		}

		public void TrackInterstitial25()
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"fb_mobile_achievement_unlocked",
						null,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "fb_description", "25_inters" }
						});
			});
		}

		public void TrackInterstitials100()
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"fb_mobile_complete_registration",
						null,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "fb_description", "100_inters" }
						});
			});
		}

		/// <summary>
		/// Sends two events per show, each through its own Track call: a content view carrying
		/// trigger and theme, and an AdImpression tagged inters.
		/// </summary>
		public void TrackInterstitialShow(string trigger, int total, string theme)
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"fb_mobile_content_view",
						0.01f,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "fb_content_type", trigger },
								{ "fb_content_id", "inters" },
								{ "fb_currency", "USD" },
								{ "theme", theme }
						});
			});

			Track(() =>
			{
				FB.LogAppEvent(
						"AdImpression",
						0.01f,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "ad_type", "inters" },
						});
			});
		}

		/// <summary>
		/// Mirrors TrackInterstitialShow: a content view with id interclick, plus an AdClick event.
		/// </summary>
		public void TrackInterstitialClick(string trigger)
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"fb_mobile_content_view",
						0.1f,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "fb_content_type", trigger},
								{ "fb_content_id", "interclick" },
								{ "fb_currency", "USD" }
						});
			});

			Track(() =>
			{
				FB.LogAppEvent(
						"AdClick",
						0.1f,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "ad_type", "inters" },
						});
			});
		}

		public void TrackInterstitialFail(string trigger)
		{
			Track(() =>
			{
				// Logged with only a name; the trigger is not sent.
				FB.LogAppEvent("interstitial_fail");
			});
		}

		/// <summary>
		/// Sends the same pair of events as TrackInterstitialShow, tagged rewarded_video and with a
		/// different valueToSum.
		/// </summary>
		public void TrackRewardedVideoShow(string trigger, string theme)
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"fb_mobile_content_view",
						0.02f,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "fb_content_type", trigger },
								{ "fb_content_id", "rewarded_video" },
								{ "fb_currency", "USD" },
								{ "theme", theme }
						});
			});

			Track(() =>
			{
				FB.LogAppEvent(
						"AdImpression",
						0.02f,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "ad_type", "rewarded_video" },
						});
			});
		}

		public void TrackRewardedVideoComplete(string trigger)
		{
		
		}

		public void TrackRewardedVideoClick(string trigger)
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"AdClick",
						0.1f,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "ad_type", "rewarded_video" },
								{ "fb_content_type", trigger }
						});
			});
		}

		public void TrackRewardedVideoFail(string trigger)
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"rewarded_video_fail",
						null,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "fb_content_type", trigger }
						});
			});
		}

		public void TrackRate()
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"rate",
						null,
						null
				);
			});
		}

		public void SetGdprConsent(bool consent)
		{
			_consent = consent;
			// With no action, Track only starts SDK initialization when consent is true; nothing
			// is logged.
			Track();
		}

		private void Track(Action trackAction = null)
		{
			if (_consent)
			{
				// If several events arrive before initialization finishes, each one calls FB.Init
				// with its own callback.
				if (!FB.IsInitialized)
				{
					// The lambdas capture the method arguments, so events deferred until init
					// still carry the values from the original call.
					FB.Init(() =>
					{
						trackAction?.Invoke();
					});
				}
				else
				{
					trackAction?.Invoke();
				}
			}
		}

		public void TrackSessionStart()
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"session_start",
						null,
						null
				);
			});
		}

		public void TrackSessionEnd(int duration)
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"session_end",
						null,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "duration", duration }
						});
			});
		}

		/// <summary>
		/// entry.Name is read inside the deferred action, so it is evaluated when the event is
		/// actually logged, which may be after SDK init.
		/// </summary>
		public void TrackXpromo(XpromoEntry entry)
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"fb_mobile_add_to_wishlist",
						null,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "fb_content_id", "xpromo" },
								{ "fb_content_type", entry.Name }
						});
			});
		}

		/// <summary>
		/// Level numbers are sent as strings, while TrackSessionEnd sends its duration as an int.
		/// </summary>
		public void TrackCompleteAllLevels(int level)
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"Completed_all_levels",
						null,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "level", level.ToString()}
						});
			});
		}

		public void TrackLevelComplete(int level)
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"level_complete",
						null,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "level", level.ToString()}
						});
			});
		}

		public void TrackRetry(int level)
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"retry_level",
						null,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "level", level.ToString()}
						});
			});
		}

		public void TrackContinue(int level)
		{
			Track(() =>
			{
				FB.LogAppEvent(
						"skip_level",
						null,
						new System.Collections.Generic.Dictionary<string, object>()
						{
								{ "level",  level.ToString()}
						});
			});
		}
	}
