/*
 * Modal settings screen with switches for sound, vibration and dark theme, plus restore, rate and
 * GDPR buttons. Link creates listener entities in the audio, app and config contexts and sets each
 * switch from the current state. Clicks only flip context state, and the switches follow through
 * the listener callbacks, so a change made anywhere shows here. Show slides the buttons in from
 * the right one after another.
 */
using System;
using DG.Tweening;
using Entitas.Unity;
using UnityEngine;

public class SettingsScreenView : ModalUiScreen, 
    IUiScreenDelegate,
    IAnyMutedListener, IAnyMutedRemovedListener,
    IAnyVibrationEnabledListener, IAnyVibrationEnabledRemovedListener,
    IAnyThemeConfigListener
{
	public UiButton SoundButton;
	public UiSwitch SoundSwitch;
	
	public UiButton VibrationButton;
	public UiSwitch VibrationSwitch;
	
	public UiButton DarkThemeButton;
	public UiSwitch DarkThemeSwitch;

	public UiButton RestorePurchasesButton;
	public UiButton RateButton;
	public UiButton GdprButton;
	
	private AudioEntity _audioListener;
	private AppEntity _appListener;
	private ConfigEntity _configListener;

	private UiButton[] _animatedButtons;
	
	private void Awake()
	{
		// The array order sets the stagger order in Show.
		_animatedButtons = new[]
		{
			SoundButton, VibrationButton, DarkThemeButton, RestorePurchasesButton, RateButton, GdprButton
		};
	}

	public override void Link(Contexts contexts, GameEntity entity)
	{
		base.Link(contexts, entity);

		_audioListener = _contexts.audio.CreateEntity();
		_audioListener.AddAnyMutedListener(this);
		_audioListener.AddAnyMutedRemovedListener(this);
		
		_appListener = _contexts.app.CreateEntity();
		_appListener.AddAnyVibrationEnabledListener(this);
		_appListener.AddAnyVibrationEnabledRemovedListener(this);
		
		_configListener = _contexts.config.CreateEntity();
		_configListener.AddAnyThemeConfigListener(this);

		// The switch shows sound on, so it is the inverse of the muted flag.
		SoundSwitch.SetIsToggled(!contexts.audio.isMuted, false);
		VibrationSwitch.SetIsToggled(contexts.app.isVibrationEnabled, false);
		// Any theme whose Id is not "Default" counts as dark.
		DarkThemeSwitch.SetIsToggled(contexts.config.theme.Id != "Default", false);
		GdprButton.gameObject.SetActive(contexts.app.isUserAffectedByGdpr);
	}

	public void AddListeners()
	{
		SoundButton.AddClickListener(button => { _contexts.audio.isMuted = !_contexts.audio.isMuted; });
		VibrationButton.AddClickListener(button =>
		{
			_contexts.app.isVibrationEnabled = !_contexts.app.isVibrationEnabled;
			// Plays a medium haptic only when this click has just turned vibration on.
			if (_contexts.app.isVibrationEnabled)
			{
				_contexts.app.CreateEntity().AddTapticImpactFeedback(ImpactFeedback.Medium);
			}
		});
		DarkThemeButton.AddClickListener(button =>
		{
			// Switches from Default to the Dark theme entity, and from any other theme back to
			// Default.
			_contexts.config.ReplaceThemeConfig(_contexts.config.theme.Id == "Default" ? _contexts.app.GetEntityWithTheme("Dark").theme.Value : _contexts.app.GetEntityWithTheme("Default").theme.Value);
		});
		RestorePurchasesButton.AddClickListener(button => { IapService.Instance.RestorePurchases(); });
		RateButton.AddClickListener(button => { AppRating.Rate(); });
		GdprButton.AddClickListener(button => { _contexts.game.CreateGamePopup("GdprOptOutPopup"); });
	}

	public void RemoveListeners()
	{
		SoundButton.RemoveAllClickListeners();
		VibrationButton.RemoveAllClickListeners();
		DarkThemeButton.RemoveAllClickListeners();
		RestorePurchasesButton.RemoveAllClickListeners();
		RateButton.RemoveAllClickListeners();
		GdprButton.RemoveAllClickListeners();
	}

	public override void Show(Action<ModalUnityView> onComplete)
	{
		base.Show(onComplete);
		
		for (int i = 0; i < _animatedButtons.Length; i++)
		{
			RectTransform rectTransform = _animatedButtons[i].GetComponent<RectTransform>();
			var anchorMin = rectTransform.anchorMin;
			var anchorMax = rectTransform.anchorMax;

			// An anchor x of 1.5 puts the button past the right edge; the tweens bring it to 0.5,
			// the center.
			rectTransform.anchorMin = new Vector2(1.5f, anchorMin.y);
			rectTransform.anchorMax = new Vector2(1.5f, anchorMax.y);

			// Button i starts at i × 0.03 s, so the sixth begins 0.15 s after the first. Min and
			// max anchors move together with an overshooting ease.
			UiScreen.ShowTween
				.Insert(i * 0.03f, rectTransform.DOAnchorMin(new Vector2(0.5f, anchorMin.y), 0.5f).SetEase(Ease.OutBack))
				.Join(rectTransform.DOAnchorMax(new Vector2(0.5f, anchorMax.y), 0.5f).SetEase(Ease.OutBack));
		}
	}

	public void OnAnyMuted(AudioEntity entity)
	{
		// These callbacks keep each switch in step with its flag, whoever changed it.
		SoundSwitch.SetIsToggled(false);
	}

	public void OnAnyMutedRemoved(AudioEntity entity)
	{
		SoundSwitch.SetIsToggled(true);
	}

	public void OnAnyVibrationEnabled(AppEntity entity)
	{
		VibrationSwitch.SetIsToggled(true);
	}

	public void OnAnyVibrationEnabledRemoved(AppEntity entity)
	{
		VibrationSwitch.SetIsToggled(false);
	}

	public void OnAnyThemeConfig(ConfigEntity entity, IThemeConfig value)
	{
		DarkThemeSwitch.SetIsToggled(value.Id != "Default");
	}

	public override void OnDestroyed(GameEntity entity)
	{
		base.OnDestroyed(entity);

		_audioListener.Destroy();
		_appListener.Destroy();
		_configListener.Destroy();
	}
}
