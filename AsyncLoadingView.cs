/*
 * Shows a full-screen loading overlay while the app's async-loading entity exists. Link listens
 * for that loading's removal and applies theme colors. It then either fades in or appears at once,
 * depending on the entity's fade-in flag, and for cancelable loadings it reveals a close button
 * later. When its loading ends, the view marks its own game entity destroyed. OnDestroyed then
 * releases the listener entity, the tweens, the undo hook and the blur material cloned in Awake,
 * while Update spins the outer image every frame.
 */
using DG.Tweening;
using Entitas;
using Entitas.Unity;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UiElement))]
public class AsyncLoadingView : UnityView, IUiElementDelegate, IAnyAsyncLoadingRemovedListener
{
	public UiImage Inner;
	public UiImage Outer;
	public UiImageButton CloseButton;
	public UiBackground Background;
	public UiBackground BlurBackground;
	public Vector3 RotationVector;

	private Sequence _closeButtonTween;
	private Sequence _fadeInTween;
	private UiElement _uiElement;
	private AppEntity _listener;
	private AppEntity _asyncLoadingEntity;

	public UiElement UiElement => _uiElement ?? (_uiElement = GetComponent<UiElement>());

	public override void Link(Contexts contexts, GameEntity entity)
	{
		base.Link(contexts, entity);

		_listener = contexts.app.CreateEntity();
		_listener.AddAnyAsyncLoadingRemovedListener(this);
		_asyncLoadingEntity = _contexts.app.asyncLoadingEntity;

		CloseButton.AddClickListener(OnCloseButton);
		// Stays hidden until the delayed sequence in ShowCancelButton activates it.
		CloseButton.gameObject.SetActive(false);

		UpdateState();

		if (_contexts.app.asyncLoadingEntity.isAsyncLoadingFadeIn)
		{
			FadeIn();
		}
		else
		{
			ShowInstantly();
		}

		if (_contexts.app.asyncLoadingEntity.isCancelable)
		{
			ShowCancelButton();
		}

		// BlockUndo stays registered in undoActions for as long as the overlay lives and is
		// removed again in OnDestroyed.
		_contexts.app.undoActions.Value.Add(BlockUndo);
	}

	public void OnAnyAsyncLoadingRemoved(AppEntity entity)
	{
		// The overlay closes itself when the loading it was opened for ends, including from the
		// close button; one that ends in the frame the next starts leaves the next one's overlay.
		if (entity == _asyncLoadingEntity)
		{
			_linkedEntity.isDestroyed = true;
		}
	}

	public override void OnDestroyed(GameEntity entity)
	{
		base.OnDestroyed(entity);

		_listener.Destroy();
		CloseButton.RemoveAllClickListeners();
		_closeButtonTween?.Kill();
		_fadeInTween?.Kill();
		_contexts.app.undoActions.Value.Remove(BlockUndo);
		// Destroys the per-instance copy made in Awake; the shared original material is not
		// touched.
		Destroy(BlurBackground.Image.Image.material);
	}

	public void OnEnabledChanged(bool isEnabled)
	{
		UpdateState();
	}

	public void OnParentEnabledChanged(bool isEnabled)
	{
		UpdateState();
	}

	public void OnThemeChanged(IThemeConfig themeConfig)
	{
		UpdateState();
	}

	T IUiElementDelegate.GetComponent<T>()
	{
		return GetComponent<T>();
	}

	private void UpdateState()
	{
		if (UiElement.IsThemeable)
		{
			Inner.Color = UiElement.Theme.AsyncLoadingInnerColor;
			Outer.Color = UiElement.Theme.AsyncLoadingOuterColor;
		}
	}

	private void OnCloseButton(UiImageButton button)
	{
		// Clearing the flag ends the loading, which fires OnAnyAsyncLoadingRemoved for the
		// captured entity, so teardown goes through the listener rather than happening here.
		_contexts.app.isAsyncLoading = false;
	}

	private void Awake()
	{
		// Cloned so that animating "_Size" on this overlay's blur does not change a material
		// shared with other images.
		BlurBackground.Image.Image.material = Instantiate(BlurBackground.Image.Image.material);
	}

	private void Update()
	{
		// RotationVector is scaled by delta time, so it is in degrees per second; (0, 0, 180)
		// turns the image half a circle each second.
		Outer.transform.Rotate(RotationVector * TimeService.Instance.DeltaTime);
	}

	private void FadeIn()
	{
		// The spinner images stay hidden until the background has faded in.
		Inner.gameObject.SetActive(false);
		Outer.gameObject.SetActive(false);

		Color backgroundColor = UiElement.Theme.AsyncLoadingBackground.Color;
		backgroundColor.a = 0f;
		Background.Color = backgroundColor;
		// A zero-length tween that is completed at once sets the blur size to 0 immediately.
		BlurBackground.Image.Image.material.DOFloat(0f, "_Size", 0f).Complete();

		_fadeInTween?.Kill();

		float duration = UiElement.Theme.AsyncLoadingFadeInDuration;

		// Background alpha and blur rise together over the theme duration. The callback then shows
		// the spinner at alpha 0, and the joined tweens fade both images to full alpha over 0.5 s.
		// Their target colors are read now, after UpdateState has applied the theme colors.
		_fadeInTween = DOTween.Sequence()
			.Append(Background.Image.Image.DOColor(UiElement.Theme.AsyncLoadingBackground.Color, duration))
			.Join(BlurBackground.Image.Image.material.DOFloat(UiElement.Theme.PopupAnimationBlur, "_Size", duration))
			.AppendCallback(() =>
			{
				Inner.gameObject.SetActive(true);
				Outer.gameObject.SetActive(true);
				Inner.Color = Inner.Color.WithA(0f);
				Outer.Color = Outer.Color.WithA(0f);
			})
			.Join(Inner.Image.DOColor(Inner.Color.WithA(1f), 0.5f))
			.Join(Outer.Image.DOColor(Outer.Color.WithA(1f), 0.5f))
			.Play();
	}

	private void ShowInstantly()
	{
		Inner.gameObject.SetActive(true);
		Outer.gameObject.SetActive(true);

		Background.Color = UiElement.Theme.AsyncLoadingBackground.Color;
		// The same instant zero-length tween, but going straight to the theme's full blur.
		BlurBackground.Image.Image.material.DOFloat(UiElement.Theme.PopupAnimationBlur, "_Size", 0f).Complete();
	}

	private void ShowCancelButton()
	{
		Color destinationColor = UiElement.Theme.UiImageButton.UpColor;
		Color transparentColor = destinationColor;
		transparentColor.a = 0f;

		// Nothing shows for 7 s; then the button is activated fully transparent and fades to the
		// theme's up color over 1 s.
		_closeButtonTween = DOTween.Sequence()
			.SetDelay(7f)
			.AppendCallback(() =>
			{
				CloseButton.gameObject.SetActive(true);
				CloseButton.Image.Color = transparentColor;
			})
			.Append(DOTween.To(() => CloseButton.Image.Color, c => CloseButton.Image.Color = c, destinationColor, 1f))
			.Play();
	}

	private void BlockUndo()
	{

	}
}
