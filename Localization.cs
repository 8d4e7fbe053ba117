/*
 * Holds the UI text for one language as a unique App component, built from two key/value texts: a
 * required base set and an optional language set. Every lookup goes through the indexer, which
 * prefers the language text, then the base text, then the key itself. A missing translation
 * therefore shows the base text, and an unknown key shows its raw name. Named properties wrap
 * fixed keys, and the methods with parameters fill ${name} placeholders by plain string
 * replacement. No member changes the loaded text after construction, so switching language means
 * building a new instance and replacing the component.
 */
using DesperateDevs.Serialization;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// App and Unique make this a single component on the app context. Event with EventTarget.Any
/// generates listeners that are notified when the component is added or replaced, which is how a
/// new language reaches anything displaying text.
/// </summary>
[App, Unique, Event(EventTarget.Any)] public class Localization
{
	/// <summary>
	/// A key absent from both sets comes back unchanged, so missing entries show in the UI as their
	/// key name rather than as blank text.
	/// </summary>
	public string this[string key]
	{
		get
		{
			// The language set is checked first and the base set second. Example: the language
			// text holds Settings.Title, and the base holds Settings.Title and Ads.Title.
			// Settings.Title then reads the language value, Ads.Title reads the base value, and
			// Foo.Bar returns "Foo.Bar".
			return _properties.HasKey(key) ? _properties[key] : _baseProperties.HasKey(key) ? _baseProperties[key] : key;
		}
	}
	/// <summary>
	/// Key constants exist for entries without placeholders, and the properties below read them
	/// through the indexer. Keys that carry ${...} placeholders have no constant and are written
	/// inline in their methods: Gdpr.Text, MainMenu.Highscore, Ads.ShowInterstitialButton.Info,
	/// Iap.Success, GameMenu.Level, GameMenu.RemainingShots and LevelFail.Text.
	/// </summary>
	public const string KeyGdprTitle = "Gdpr.Title";
	public const string KeyGdprOptInButton = "Gdpr.OptInButton";
	public const string KeyGdprSettingsButton = "Gdpr.SettingsButton";
	public const string KeyGdprDataTitle = "Gdpr.Data.Title";
	public const string KeyGdprDataSubtitle = "Gdpr.Data.Subtitle";
	public const string KeyGdprDataShareDataSwitch = "Gdpr.Data.ShareDataSwitch";
	public const string KeyGdprDataDeleteDataButton = "Gdpr.Data.DeleteDataButton";
	public const string KeyGdprDataPartners = "Gdpr.Data.Partners";
	public const string KeyGdprDataSaveButton = "Gdpr.Data.SaveButton";
	public const string KeyGdprDataCancelButton = "Gdpr.Data.CancelButton";
	/// <summary>
	/// The indexer looks up the whole string. As far as this class is concerned, the dots are part
	/// of one flat key name, not a nested path, so the text entry must match the full string
	/// exactly.
	/// </summary>
	public const string KeyGdprDataOptOutConfirmationTitle = "Gdpr.Data.OptOut.Confirmation.Title";
	public const string KeyGdprDataOptOutConfirmationText = "Gdpr.Data.OptOut.Confirmation.Text";
	public const string KeyGdprDataOptOutConfirmationGoBackButton = "Gdpr.Data.OptOut.Confirmation.GoBackButton";
	public const string KeyGdprDataOptOutConfirmationConfirmButton = "Gdpr.Data.OptOut.Confirmation.ConfirmButton";
	public const string KeyGdprDataOptOutBannerButton = "Gdpr.Data.OptOut.BannerButton";
	public const string KeyGdprRestartTitle = "Gdpr.Restart.Title";
	public const string KeyGdprRestartText = "Gdpr.Restart.Text";
	public const string KeyGdprReminderButton = "Gdpr.Reminder.Button";
	public const string KeyMainMenuNoAdsButton = "MainMenu.NoAdsButton";
	public const string KeyMainMenuNoAdsButtonBadge = "MainMenu.NoAdsButtonBadge";
	public const string KeyMainMenuXpromoButton = "MainMenu.Xpromo.Button";
	public const string KeySettingsTitle = "Settings.Title";
	public const string KeySettingsSoundButton = "Settings.SoundButton";
	public const string KeySettingsVibrationButton = "Settings.VibrationButton";
	public const string KeySettingsDarkThemeButton = "Settings.DarkThemeButton";
	public const string KeySettingsRestorePurchasesButton = "Settings.RestorePurchasesButton";
	public const string KeySettingsRateButton = "Settings.RateButton";
	public const string KeySettingsGdprOptOutButton = "Settings.GdprOptOutButton";
	public const string KeyGameKitTitle = "GameKit.Title";
	public const string KeyAdsTitle = "Ads.Title";
	public const string KeyAdsShowBannerButton = "Ads.ShowBannerButton";
	public const string KeyAdsDestroyBannerButton = "Ads.DestroyBannerButton";
	public const string KeyAdsShowInterstitialButton = "Ads.ShowInterstitialButton";
	public const string KeyAdsForceShowInterstitialButton = "Ads.ForceShowInterstitialButton";
	public const string KeyAdsShowRewardedVideoButton = "Ads.ShowRewardedVideoButton";
	public const string KeyAppRatingTitle = "AppRating.Title";
	public const string KeyAppRatingRateButton = "AppRating.RateButton";
	public const string KeyAsyncLoadingTitle = "AsyncLoading.Title";
	public const string KeyAsyncLoadingLoadButton = "AsyncLoading.LoadButton";
	public const string KeyAsyncLoadingLoadFailButton = "AsyncLoading.LoadFailButton";
	public const string KeyAsyncLoadingFadeInButton = "AsyncLoading.FadeInButton";
	public const string KeyAsyncLoadingLabel = "AsyncLoading.Label";
	public const string KeyAudioTitle = "Audio.Title";
	public const string KeyAudioSoundButton = "Audio.SoundButton";
	public const string KeyAudioSoundWithVolumeButton = "Audio.SoundWithVolumeButton";
	public const string KeyAudioSimulateSoundFromEventPhaseButton = "Audio.SimulateSoundFromEventPhaseButton";
	public const string KeyAudioPlayMusicButton = "Audio.PlayMusicButton";
	public const string KeyAudioStopMusicButton = "Audio.StopMusicButton";
	/// <summary>
	/// Gdpr.OptOutButton is a separate entry from Settings.GdprOptOutButton, so the two texts can
	/// differ and each must be present to avoid falling back to its key.
	/// </summary>
	public const string KeyGdprOptOutButton = "Gdpr.OptOutButton";
	public const string KeyGdprNotRequiredButton = "Gdpr.NotRequiredButton";
	public const string KeyGdprRequiredButton = "Gdpr.RequiredButton";
	public const string KeyIapTitle = "Iap.Title";
	public const string KeyIapBuyConsumableButton = "Iap.BuyConsumableButton";
	public const string KeyIapFail = "Iap.Fail";
	public const string KeyLocaleTitle = "Locale.Title";
	public const string KeyLocalizationTitle = "Localization.Title";
	public const string KeyLocalizationBaseButton = "Localization.BaseButton";
	public const string KeyLocalizationGermanButton = "Localization.GermanButton";
	public const string KeyLocalizationLabel = "Localization.Label";
	public const string KeyMainMenuTitle = "MainMenu.Title";
	public const string KeyMainMenuOpenMainMenuButton = "MainMenu.OpenMainMenuButton";
	public const string KeyModalTitle = "Modal.Title";
	public const string KeyModalOpenPopupButton = "Modal.OpenPopupButton";
	public const string KeyModalPopupTitle = "Modal.Popup.Title";
	public const string KeyModalPopupOpenButton = "Modal.Popup.OpenButton";
	public const string KeyModalPopupCloseButton = "Modal.Popup.CloseButton";
	public const string KeySettingsOpenSettingsButton = "Settings.OpenSettingsButton";
	public const string KeyTapticFeedbackTitle = "TapticFeedback.Title";
	public const string KeyTapticFeedbackLightImpactButton = "TapticFeedback.LightImpactButton";
	public const string KeyTapticFeedbackMediumImpactButton = "TapticFeedback.MediumImpactButton";
	public const string KeyTapticFeedbackHeavyImpactButton = "TapticFeedback.HeavyImpactButton";
	public const string KeyTapticFeedbackSuccessNotificationButton = "TapticFeedback.SuccessNotificationButton";
	public const string KeyTapticFeedbackWarningNotificationButton = "TapticFeedback.WarningNotificationButton";
	public const string KeyTapticFeedbackErrorNotificationButton = "TapticFeedback.ErrorNotificationButton";
	public const string KeyTapticFeedbackSelectionButton = "TapticFeedback.SelectionButton";
	public const string KeyTapticFeedbackDebugButton = "TapticFeedback.DebugButton";
	public const string KeyThemeTitle = "Theme.Title";
	public const string KeyThemeDefaultThemeButton = "Theme.DefaultThemeButton";
	public const string KeyThemeDarkThemeButton = "Theme.DarkThemeButton";
	public const string KeyUiTitle = "Ui.Title";
	public const string KeyUiDummyButton = "Ui.DummyButton";
	public const string KeyUserDataTitle = "User.Data.Title";
	public const string KeyUserDataDeleteUserDataButton = "User.Data.DeleteUserDataButton";
	/// <summary>
	/// Fallback set. Every lookup that misses the language set lands here before the raw key is
	/// returned.
	/// </summary>
	private readonly Properties _baseProperties;
	/// <summary>
	/// Language-specific set. It is empty when no language text was supplied, so every lookup then
	/// falls through to the base set.
	/// </summary>
	private readonly Properties _properties;
	/// <summary>
	/// Lists only the base keys, so a key present solely in the language text is not included here
	/// even though the indexer can still find it.
	/// </summary>
	public string[] Keys { get { return _baseProperties.keys; } }
	/// <summary>
	/// baseStrings is the fallback text; strings is the language text and may be null when the
	/// chosen language has no text of its own.
	/// </summary>
	public Localization(string baseStrings, string strings)
	{
		_baseProperties = new Properties(baseStrings);
		// A null language text becomes an empty string, which yields an empty set rather than a
		// null field. The indexer can then call HasKey on it without a null check.
		_properties = new Properties(strings ?? string.Empty);
	}
	/// <summary>
	/// Each plain property re-runs the indexer on every read. Nothing is cached, since the loaded
	/// text cannot change after construction anyway.
	/// </summary>
	public string GdprTitle { get { return this[KeyGdprTitle]; } }
	/// <summary>
	/// Lookup happens before substitution, so the placeholder must appear in whichever text wins.
	/// If Gdpr.Text is missing everywhere, the result is just "Gdpr.Text". Example: "${productName}
	/// uses data" with productName "Foo" gives "Foo uses data".
	/// </summary>
	public string GdprText(string productName) { return this["Gdpr.Text"].Replace("${productName}", productName); }
	public string GdprOptInButton { get { return this[KeyGdprOptInButton]; } }
	public string GdprSettingsButton { get { return this[KeyGdprSettingsButton]; } }
	public string GdprDataTitle { get { return this[KeyGdprDataTitle]; } }
	public string GdprDataSubtitle { get { return this[KeyGdprDataSubtitle]; } }
	public string GdprDataShareDataSwitch { get { return this[KeyGdprDataShareDataSwitch]; } }
	public string GdprDataDeleteDataButton { get { return this[KeyGdprDataDeleteDataButton]; } }
	public string GdprDataPartners { get { return this[KeyGdprDataPartners]; } }
	public string GdprDataSaveButton { get { return this[KeyGdprDataSaveButton]; } }
	public string GdprDataCancelButton { get { return this[KeyGdprDataCancelButton]; } }
	public string GdprDataOptOutConfirmationTitle { get { return this[KeyGdprDataOptOutConfirmationTitle]; } }
	public string GdprDataOptOutConfirmationText { get { return this[KeyGdprDataOptOutConfirmationText]; } }
	public string GdprDataOptOutConfirmationGoBackButton { get { return this[KeyGdprDataOptOutConfirmationGoBackButton]; } }
	public string GdprDataOptOutConfirmationConfirmButton { get { return this[KeyGdprDataOptOutConfirmationConfirmButton]; } }
	public string GdprDataOptOutBannerButton { get { return this[KeyGdprDataOptOutBannerButton]; } }
	public string GdprRestartTitle { get { return this[KeyGdprRestartTitle]; } }
	public string GdprRestartText { get { return this[KeyGdprRestartText]; } }
	public string GdprReminderButton { get { return this[KeyGdprReminderButton]; } }
	/// <summary>
	/// Every occurrence of ${highscore} is replaced, not only the first. Passing null removes the
	/// placeholder, because string.Replace treats a null new value as empty.
	/// </summary>
	public string MainMenuHighscore(string highscore) { return this["MainMenu.Highscore"].Replace("${highscore}", highscore); }
	public string MainMenuNoAdsButton { get { return this[KeyMainMenuNoAdsButton]; } }
	public string MainMenuNoAdsButtonBadge { get { return this[KeyMainMenuNoAdsButtonBadge]; } }
	public string MainMenuXpromoButton { get { return this[KeyMainMenuXpromoButton]; } }
	public string SettingsTitle { get { return this[KeySettingsTitle]; } }
	public string SettingsSoundButton { get { return this[KeySettingsSoundButton]; } }
	public string SettingsVibrationButton { get { return this[KeySettingsVibrationButton]; } }
	public string SettingsDarkThemeButton { get { return this[KeySettingsDarkThemeButton]; } }
	public string SettingsRestorePurchasesButton { get { return this[KeySettingsRestorePurchasesButton]; } }
	public string SettingsRateButton { get { return this[KeySettingsRateButton]; } }
	public string SettingsGdprOptOutButton { get { return this[KeySettingsGdprOptOutButton]; } }
	public string GameKitTitle { get { return this[KeyGameKitTitle]; } }
	public string AdsTitle { get { return this[KeyAdsTitle]; } }
	public string AdsShowBannerButton { get { return this[KeyAdsShowBannerButton]; } }
	public string AdsDestroyBannerButton { get { return this[KeyAdsDestroyBannerButton]; } }
	public string AdsShowInterstitialButton { get { return this[KeyAdsShowInterstitialButton]; } }
	/// <summary>
	/// Two replacements run in order. Example: "Skipped ${skippedInterstitials}, last
	/// ${lastInterstitial}" with "3" and "12s" gives "Skipped 3, last 12s". A skippedInterstitials
	/// value that itself contains ${lastInterstitial} would be replaced again by the second call.
	/// </summary>
	public string AdsShowInterstitialButtonInfo(string skippedInterstitials, string lastInterstitial) { return this["Ads.ShowInterstitialButton.Info"].Replace("${skippedInterstitials}", skippedInterstitials).Replace("${lastInterstitial}", lastInterstitial); }
	public string AdsForceShowInterstitialButton { get { return this[KeyAdsForceShowInterstitialButton]; } }
	public string AdsShowRewardedVideoButton { get { return this[KeyAdsShowRewardedVideoButton]; } }
	public string AppRatingTitle { get { return this[KeyAppRatingTitle]; } }
	public string AppRatingRateButton { get { return this[KeyAppRatingRateButton]; } }
	public string AsyncLoadingTitle { get { return this[KeyAsyncLoadingTitle]; } }
	public string AsyncLoadingLoadButton { get { return this[KeyAsyncLoadingLoadButton]; } }
	public string AsyncLoadingLoadFailButton { get { return this[KeyAsyncLoadingLoadFailButton]; } }
	public string AsyncLoadingFadeInButton { get { return this[KeyAsyncLoadingFadeInButton]; } }
	public string AsyncLoadingLabel { get { return this[KeyAsyncLoadingLabel]; } }
	public string AudioTitle { get { return this[KeyAudioTitle]; } }
	public string AudioSoundButton { get { return this[KeyAudioSoundButton]; } }
	public string AudioSoundWithVolumeButton { get { return this[KeyAudioSoundWithVolumeButton]; } }
	public string AudioSimulateSoundFromEventPhaseButton { get { return this[KeyAudioSimulateSoundFromEventPhaseButton]; } }
	public string AudioPlayMusicButton { get { return this[KeyAudioPlayMusicButton]; } }
	public string AudioStopMusicButton { get { return this[KeyAudioStopMusicButton]; } }
	public string GdprOptOutButton { get { return this[KeyGdprOptOutButton]; } }
	public string GdprNotRequiredButton { get { return this[KeyGdprNotRequiredButton]; } }
	public string GdprRequiredButton { get { return this[KeyGdprRequiredButton]; } }
	public string IapTitle { get { return this[KeyIapTitle]; } }
	public string IapBuyConsumableButton { get { return this[KeyIapBuyConsumableButton]; } }
	/// <summary>
	/// buyCount arrives as a string, so any number formatting happens before the call. Example:
	/// "Bought ${buyCount}" with "2" reads "Bought 2".
	/// </summary>
	public string IapSuccess(string buyCount) { return this["Iap.Success"].Replace("${buyCount}", buyCount); }
	public string IapFail { get { return this[KeyIapFail]; } }
	public string LocaleTitle { get { return this[KeyLocaleTitle]; } }
	public string LocalizationTitle { get { return this[KeyLocalizationTitle]; } }
	public string LocalizationBaseButton { get { return this[KeyLocalizationBaseButton]; } }
	public string LocalizationGermanButton { get { return this[KeyLocalizationGermanButton]; } }
	public string LocalizationLabel { get { return this[KeyLocalizationLabel]; } }
	public string MainMenuTitle { get { return this[KeyMainMenuTitle]; } }
	public string MainMenuOpenMainMenuButton { get { return this[KeyMainMenuOpenMainMenuButton]; } }
	public string ModalTitle { get { return this[KeyModalTitle]; } }
	public string ModalOpenPopupButton { get { return this[KeyModalOpenPopupButton]; } }
	public string ModalPopupTitle { get { return this[KeyModalPopupTitle]; } }
	public string ModalPopupOpenButton { get { return this[KeyModalPopupOpenButton]; } }
	public string ModalPopupCloseButton { get { return this[KeyModalPopupCloseButton]; } }
	public string SettingsOpenSettingsButton { get { return this[KeySettingsOpenSettingsButton]; } }
	public string TapticFeedbackTitle { get { return this[KeyTapticFeedbackTitle]; } }
	public string TapticFeedbackLightImpactButton { get { return this[KeyTapticFeedbackLightImpactButton]; } }
	public string TapticFeedbackMediumImpactButton { get { return this[KeyTapticFeedbackMediumImpactButton]; } }
	public string TapticFeedbackHeavyImpactButton { get { return this[KeyTapticFeedbackHeavyImpactButton]; } }
	public string TapticFeedbackSuccessNotificationButton { get { return this[KeyTapticFeedbackSuccessNotificationButton]; } }
	public string TapticFeedbackWarningNotificationButton { get { return this[KeyTapticFeedbackWarningNotificationButton]; } }
	public string TapticFeedbackErrorNotificationButton { get { return this[KeyTapticFeedbackErrorNotificationButton]; } }
	public string TapticFeedbackSelectionButton { get { return this[KeyTapticFeedbackSelectionButton]; } }
	public string TapticFeedbackDebugButton { get { return this[KeyTapticFeedbackDebugButton]; } }
	public string ThemeTitle { get { return this[KeyThemeTitle]; } }
	public string ThemeDefaultThemeButton { get { return this[KeyThemeDefaultThemeButton]; } }
	public string ThemeDarkThemeButton { get { return this[KeyThemeDarkThemeButton]; } }
	public string UiTitle { get { return this[KeyUiTitle]; } }
	public string UiDummyButton { get { return this[KeyUiDummyButton]; } }
	public string UserDataTitle { get { return this[KeyUserDataTitle]; } }
	public string UserDataDeleteUserDataButton { get { return this[KeyUserDataDeleteUserDataButton]; } }
	/// <summary>
	/// Same pattern as the keys above: plain entries get a constant, and placeholder entries are
	/// written inline in their methods further down.
	/// </summary>
	public const string KeyMainMenuLevels = "MainMenu.Levels";
	public const string KeyGameMenuRestart = "GameMenu.Restart";
	public const string KeyLevelCompleteTitles = "LevelComplete.Titles";
	public const string KeyLevelCompleteContinue = "LevelComplete.Continue";
	/// <summary>
	/// The constant and its property both use the name AllLevelsCompleteTile, so the text entry
	/// must be named AllLevelsComplete.Tile to be found.
	/// </summary>
	public const string KeyAllLevelsCompleteTile = "AllLevelsComplete.Tile";
	public const string KeyAllLevelsCompleteContinue = "AllLevelsComplete.Continue";
	public const string KeyLevelFailTitle = "LevelFail.Title";
	public const string KeyLevelFailContinue = "LevelFail.Continue";
	public const string KeyLevelFailRestart = "LevelFail.Restart";
	public const string KeyLevelSelectorTitle = "LevelSelector.Title";
	public const string KeyComingSoon = "ComingSoon";
	public const string KeyNoAdsTitle = "NoAds.Title";
	public const string KeyNoAdsDescription = "NoAds.Description";
	public const string KeyTutorialSelect = "Tutorial.Select";
	public const string KeyTutorialTap = "Tutorial.Tap";
	public string MainMenuLevels { get { return this[KeyMainMenuLevels]; } }
	/// <summary>
	/// The level arrives as text. Example: "Level ${level}" with "5" gives "Level 5".
	/// </summary>
	public string GameMenuLevel(string level) { return this["GameMenu.Level"].Replace("${level}", level); }
	public string GameMenuRestart { get { return this[KeyGameMenuRestart]; } }
	/// <summary>
	/// GameMenu.RemainingShots and LevelFail.Text share the ${shots} placeholder name but are
	/// separate entries, each filled only by its own method.
	/// </summary>
	public string GameMenuRemainingShots(string shots) { return this["GameMenu.RemainingShots"].Replace("${shots}", shots); }
	public string LevelCompleteTitles { get { return this[KeyLevelCompleteTitles]; } }
	public string LevelCompleteContinue { get { return this[KeyLevelCompleteContinue]; } }
	public string AllLevelsCompleteTile { get { return this[KeyAllLevelsCompleteTile]; } }
	public string AllLevelsCompleteContinue { get { return this[KeyAllLevelsCompleteContinue]; } }
	public string LevelFailTitle { get { return this[KeyLevelFailTitle]; } }
	public string LevelFailText(string shots) { return this["LevelFail.Text"].Replace("${shots}", shots); }
	public string LevelFailContinue { get { return this[KeyLevelFailContinue]; } }
	public string LevelFailRestart { get { return this[KeyLevelFailRestart]; } }
	public string LevelSelectorTitle { get { return this[KeyLevelSelectorTitle]; } }
	/// <summary>
	/// ComingSoon is a top-level key without a dotted prefix, and the indexer treats it like any
	/// other key.
	/// </summary>
	public string ComingSoon { get { return this[KeyComingSoon]; } }
	public string NoAdsTitle { get { return this[KeyNoAdsTitle]; } }
	public string NoAdsDescription { get { return this[KeyNoAdsDescription]; } }
	public string TutorialSelect { get { return this[KeyTutorialSelect]; } }
	public string TutorialTap { get { return this[KeyTutorialTap]; } }
}
