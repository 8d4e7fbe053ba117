/*
 * Modal main menu. Awake records the resting layout of the no-ads button, GDPR reminder and
 * cross-promo panel. Link subscribes to ads-disabled, round-start and unpause events, sets button
 * visibility and starts a looping pulse on the play button. ShowAnimation then moves each element
 * off its spot and tweens it back. Pressing play either unpauses or starts a round, and both
 * events destroy the menu. OnDestroyed kills every tween and listener entity.
 */
using DG.Tweening;
using Entitas.Unity;
using UnityEngine;

public class MainMenuView : ModalUiScreen, IUiScreenDelegate, IAnyStartRoundListener, IAnyPauseRemovedListener, IAnyAdsDisabledListener
{
	public UiImageButton PlayButton, SettingsButton, RateButton;
	public UiButton NoAdsButton;
	public UiButton GdprReminderButton;
	public UiLabel HighScoreLabel;
	public XpromoView Xpromo;

	private AppEntity _appStateListener;
	private GameStateEntity _gameStateListener;
	private Tweener _playButtonTween;

	private Vector2 _initialNoAdsButtonPosition;
	private Tweener _noAdsButtonTween;

	private Vector2 _initialGdprReminderButtonPosition;
	private Tweener _gdprReminderButtonTween;

	private Vector3 _initialXpromoPosition, _initialXpromoRotation;
	private Sequence _xpromoTween;

	private void Awake()
	{
		RectTransform noAdsButtonRectTransform = NoAdsButton.GetComponent<RectTransform>();
		// Captured before ShowAnimation moves anything, so the tweens know where each element
		// belongs.
		_initialNoAdsButtonPosition = noAdsButtonRectTransform.anchoredPosition;

		RectTransform gdprReminderButtonRectTransform = GdprReminderButton.GetComponent<RectTransform>();
		_initialGdprReminderButtonPosition = gdprReminderButtonRectTransform.anchoredPosition;

		RectTransform xpromoRectTransform = Xpromo.GetComponent<RectTransform>();
		_initialXpromoPosition = xpromoRectTransform.anchoredPosition;
		_initialXpromoRotation = xpromoRectTransform.localRotation.eulerAngles;
	}

	public override void Link(Contexts contexts, GameEntity entity)
	{
		base.Link(contexts, entity);

		_appStateListener = contexts.app.CreateEntity();
		_appStateListener.AddAnyAdsDisabledListener(this);

		_gameStateListener = contexts.gameState.CreateEntity();
		_gameStateListener.AddAnyStartRoundListener(this);
		_gameStateListener.AddAnyPauseRemovedListener(this);
		
		NoAdsButton.gameObject.SetActive(!_contexts.app.areAdsDisabled);
		// The GDPR reminder shows only when consent is OptOut and ads are still on.
		GdprReminderButton.gameObject.SetActive(_contexts.app.gdpr.Value == GdprConsent.OptOut && !_contexts.app.areAdsDisabled);

		PlayButton.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
		// Scales 0.95 → 1 over 0.6 s and back; -1 loops with Yoyo repeats forever, giving one full
		// pulse every 1.2 s.
		_playButtonTween = PlayButton.transform.DOScale(Vector3.one, 0.6f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutSine).Play();

		ShowAnimation();
	}
	
	private void ShowAnimation()
	{
		// NoAdsButton
		RectTransform noAdsButtonRectTransform = NoAdsButton.GetComponent<RectTransform>();
		// Starts below the bottom safe area; with a zero inset the y is the physical height for
		// -180. After 1 s it slides up over 0.5 s.
		noAdsButtonRectTransform.anchoredPosition = new Vector2(_initialNoAdsButtonPosition.x, SafeAreaUtil.CalculatePhysicalHeight(-_contexts.app.safeArea.Bottom - 180));
		_noAdsButtonTween = noAdsButtonRectTransform.DOAnchorPos(_initialNoAdsButtonPosition, 0.5f).SetEase(Ease.OutExpo).SetDelay(1f).Play();

		// GdprReminderButton
		RectTransform gdprReminderButtonRectTransform = GdprReminderButton.GetComponent<RectTransform>();
		// Starts at the top safe-area height and eases back over 2 s after a 3 s delay.
		gdprReminderButtonRectTransform.anchoredPosition = new Vector2(_initialGdprReminderButtonPosition.x, SafeAreaUtil.CalculatePhysicalHeight(_contexts.app.safeArea.Top));
		_gdprReminderButtonTween = gdprReminderButtonRectTransform.DOAnchorPos(_initialGdprReminderButtonPosition, 2f).SetEase(Ease.OutQuad).SetDelay(3f).Play();

		// Xpromo
		RectTransform xpromoRectTransform = Xpromo.GetComponent<RectTransform>();
		// Starts 600 right and 400 down, turned -180° and invisible. All three tweens begin 0.15 s
		// into the sequence; move and turn take 0.8 s, the fade 0.3 s.
		xpromoRectTransform.anchoredPosition = new Vector2(_initialXpromoPosition.x + 600, _initialXpromoPosition.y - 400f);
		xpromoRectTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180f));
		CanvasGroup xpromoCanvasGroup = Xpromo.GetComponent<CanvasGroup>();
		xpromoCanvasGroup.alpha = 0f;

		_xpromoTween = DOTween.Sequence()
			.Insert(0.15f, xpromoRectTransform.DOAnchorPos(_initialXpromoPosition, 800f / 1000f).SetEase(Ease.OutExpo))
			.Insert(0.15f, xpromoRectTransform.DOLocalRotate(_initialXpromoRotation, 800f / 1000f).SetEase(Ease.OutExpo))
			.Insert(0.15f, xpromoCanvasGroup.DOFade(1f, 0.3f))
			.Play();
	}

	public void AddListeners()
	{
		PlayButton.AddClickListener(button =>
		{
			// Either branch fires an event (pause removed or start round) that destroys this menu.
			if (_contexts.gameState.isPause)
			{
				_contexts.gameState.isPause = false;
			}
			else
			{
				_contexts.gameState.isStartRound = true;
			}
		});
		
		SettingsButton.AddClickListener(button => { _contexts.game.CreateGameScreen("SettingsScreen"); });
		RateButton.AddClickListener(button => { AppRating.Rate(); });
		// Once areAdsDisabled becomes true, OnAnyAdsDisabled hides this button.
		NoAdsButton.AddClickListener(button => { IapService.Instance.BuyProduct(NoAdsIapProduct.ProductId); });
		GdprReminderButton.AddClickListener(button => { _contexts.game.CreateGamePopup("GdprOptOutPopup"); });
	}

	public void RemoveListeners()
	{
		PlayButton.RemoveAllClickListeners();
		SettingsButton.RemoveAllClickListeners();
		RateButton.RemoveAllClickListeners();
		NoAdsButton.RemoveAllClickListeners();
		GdprReminderButton.RemoveAllClickListeners();
	}

	public void OnAnyStartRound(GameStateEntity entity)
	{
		_linkedEntity.isDestroyed = true;
	}

	public void OnAnyPauseRemoved(GameStateEntity entity)
	{
		_linkedEntity.isDestroyed = true;
	}

	public void OnAnyAdsDisabled(AppEntity entity)
	{
		NoAdsButton.gameObject.SetActive(false);
		// The reminder goes too, because it is only shown while ads are enabled.
		GdprReminderButton.gameObject.SetActive(false);
	}

	public override void OnDestroyed(GameEntity entity)
	{
		base.OnDestroyed(entity);

		_appStateListener.Destroy();
		_gameStateListener.Destroy();
		_playButtonTween.Kill();
		_noAdsButtonTween.Kill();
		_gdprReminderButtonTween.Kill();
		_xpromoTween.Kill();
	}
}
