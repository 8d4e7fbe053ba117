/*
 * ITracker that only writes each call to the debug log and sends or stores nothing, so tracking
 * calls can be exercised without an analytics backend.
 */
using DesperateDevs.Logging;

public class DebugTracker : ITracker
	{
		private readonly Logger _logger = fabl.GetLogger(typeof(DebugTracker).FullName);
		
		/// <summary>
		/// The milestone hooks take no count; the caller decides when 10, 25 or 100 is reached.
		/// </summary>
		public void TrackInterstitials10()
		{
			_logger.Debug("TrackInterstitials10");
		}

		public void TrackInterstitial25()
		{
			_logger.Debug("TrackInterstitial25");
		}

		public void TrackInterstitials100()
		{
			_logger.Debug("TrackInterstitials100");
		}

		/// <summary>
		/// Logs total and theme but not the trigger; most methods here leave their arguments out of
		/// the message.
		/// </summary>
		public void TrackInterstitialShow(string trigger, int total, string theme)
		{
			_logger.Debug($"TrackInterstitialShow - total: {total} - theme: {theme}");
		}

		public void TrackInterstitialClick(string trigger)
		{
			_logger.Debug("TrackInterstitialClick");
		}

		public void TrackInterstitialFail(string trigger)
		{
			_logger.Debug("TrackInterstitialFail");
		}

		public void TrackRewardedVideoShow(string trigger, string theme)
		{
			_logger.Debug("TrackRewardedVideoShow - theme: " + theme);
		}

		public void TrackRewardedVideoComplete(string trigger)
		{
			_logger.Debug("TrackRewardedVideoComplete");
		}

		public void TrackRewardedVideoClick(string trigger)
		{
			_logger.Debug("TrackRewardedVideoClick");
		}

		public void TrackRewardedVideoFail(string trigger)
		{
			_logger.Debug("TrackRewardedVideoFail");
		}

		public void TrackRate()
		{
			_logger.Debug("TrackRate");
		}

		/// <summary>
		/// Consent is only logged; unlike in FacebookTracker, no later call is gated by it.
		/// </summary>
		public void SetGdprConsent(bool consent)
		{
			_logger.Debug("SetGdprConsent - consent: " + consent);
		}

		public void TrackSessionStart()
		{
			_logger.Debug("TrackSessionStart");
		}

		/// <summary>
		/// Duration is logged as passed in; its unit is set by the caller.
		/// </summary>
		public void TrackSessionEnd(int duration)
		{
			_logger.Debug($"TrackSessionEnd - duration: {duration}");
		}

		/// <summary>
		/// Reads entry.Name, so a null entry throws here.
		/// </summary>
		public void TrackXpromo(XpromoEntry entry)
		{
			_logger.Debug("TrackXpromo " + entry.Name);
		}

		public void TrackCompleteAllLevels(int level)
		{
			_logger.Debug("TrackCompleteAllLevels : "+level);
		}

		public void TrackLevelComplete(int level)
		{
			_logger.Debug("TrackLevelComplete : "+level);
		}

		public void TrackRetry(int level)
		{
			_logger.Debug("TrackRetry : "+level);
		}

		public void TrackContinue(int level)
		{
			_logger.Debug("TrackContinue : "+level);
		}
	}
