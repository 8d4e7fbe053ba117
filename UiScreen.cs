/*
 * Slides a full-size screen by tweening its anchors one parent-width at a time: right of the
 * parent is hidden, centred is shown, left is suspended. Every transition first kills all tweens.
 * Back-button and delegate listeners are attached only once a screen has settled centred, and are
 * removed whenever it starts leaving or being dragged. Show and Hide add and remove an undo entry
 * in the app's undoActions. Drag scrubs one lazily built tween that any transition discards.
 */
using System;
using DG.Tweening;
using Entitas.Unity;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UiElement))]
public class UiScreen : MonoBehaviour, IUiElementDelegate
{
    public UiImageButton BackButton;

    IUiScreenDelegate _delegate;
    Sequence _showTween;
    Sequence _hideTween;
    Sequence _suspendTween;
    Sequence _resumeTween;
    Sequence _dragTween;
    UiElement _uiElement;

    /// <summary>
    /// Looked up once and cached; null when no IUiScreenDelegate component is present, hence the
    /// null-conditional calls.
    /// </summary>
    IUiScreenDelegate Delegate => _delegate ?? (_delegate = GetComponent<IUiScreenDelegate>());

    void AddListeners()
    {
        BackButton.AddClickListener(OnBackButtonClicked);
    }

    void RemoveListeners()
    {
        BackButton.RemoveAllClickListeners();
    }

    void OnBackButtonClicked(UiImageButton button)
    {
        // Marks the linked entity destroyed.
        LinkedEntity.isDestroyed = true;
    }

    void UpdateState()
    {
        if (UiElement.IsThemeable)
        {
        }
    }

    /// <summary>
    /// Going back needs a visible back button and an enabled linked entity.
    /// </summary>
    public bool CanUndo => BackButton.gameObject.activeSelf && LinkedEntity.isEnabled;

    public Sequence ShowTween => _showTween;
    public Sequence HideTween => _hideTween;
    public Sequence SuspendTween => _suspendTween;
    public Sequence ResumeTween => _resumeTween;
    public Sequence DragTween => _dragTween;

    void Awake()
    {
        var rectTransform = GetComponent<RectTransform>();
        rectTransform.anchorMin = new Vector2(1, 0);
        // Anchors 1..2 place the screen one parent-width to the right, off-screen, so Show always
        // slides in from the right.
        rectTransform.anchorMax = new Vector2(2, 1);
    }

    public void Show(Action<UiScreen> onComplete)
    {
        KillTweens();

        // The check runs at show time, so a screen whose back button is inactive then gets no undo
        // entry.
        if (CanUndo)
        {
            Contexts.sharedInstance.app.undoActions.Value.Add(Undo);
        }

        var rectTransform = GetComponent<RectTransform>();
        _showTween = DOTween.Sequence()
                            .Append(rectTransform.DOAnchorMin(new Vector2(0, 0), UiElement.Theme.ScreenAnimationDuration, false).SetEase(UiElement.Theme.ScreenAnimationEase))
                            .Join(rectTransform.DOAnchorMax(new Vector2(1, 1), UiElement.Theme.ScreenAnimationDuration, false).SetEase(UiElement.Theme.ScreenAnimationEase))
                            .OnComplete(() =>
                            {
                                // Listeners are attached only after the slide finishes, so the
                                // back button cannot fire mid-animation.
                                AddListeners();
                                Delegate?.AddListeners();

                                onComplete?.Invoke(this);
                            })
                            .Play();
    }

    public void Hide(Action<UiScreen> onComplete)
    {
        // A killed sequence does not run its OnComplete, so an interrupted Show never attaches
        // listeners or calls back.
        KillTweens();

        RemoveListeners();
        Delegate?.RemoveListeners();

        // Delegates compare equal by target and method, so this removes the entry Show added; when
        // none was added, nothing changes.
        Contexts.sharedInstance.app.undoActions.Value.Remove(Undo);

        var rectTransform = GetComponent<RectTransform>();
        _hideTween = DOTween.Sequence()
                            .Append(rectTransform.DOAnchorMin(new Vector2(1, 0), UiElement.Theme.ScreenAnimationDuration, false).SetEase(UiElement.Theme.ScreenAnimationEase))
                            .Join(rectTransform.DOAnchorMax(new Vector2(2, 1), UiElement.Theme.ScreenAnimationDuration, false).SetEase(UiElement.Theme.ScreenAnimationEase))
                            .OnComplete(() =>
                            {
                                onComplete?.Invoke(this);
                            })
                            .Play();
    }

    public void Suspend(Action<UiScreen> onComplete)
    {
        KillTweens();

        RemoveListeners();
        Delegate?.RemoveListeners();

        var rectTransform = GetComponent<RectTransform>();
        // Anchors -1..0 park the screen one width to the left, behind the screen that covers it.
        _suspendTween = DOTween.Sequence()
                               .Append(rectTransform.DOAnchorMin(new Vector2(-1, 0), UiElement.Theme.ScreenAnimationDuration, false).SetEase(UiElement.Theme.ScreenAnimationEase))
                               .Join(rectTransform.DOAnchorMax(new Vector2(0, 1), UiElement.Theme.ScreenAnimationDuration, false).SetEase(UiElement.Theme.ScreenAnimationEase))
                               .OnComplete(() =>
                               {
                                   onComplete?.Invoke(this);
                               })
                               .Play();
    }

    public void Resume(Action<UiScreen> onComplete)
    {
        KillTweens();

        var rectTransform = GetComponent<RectTransform>();
        _resumeTween = DOTween.Sequence()
                              .Append(rectTransform.DOAnchorMin(new Vector2(0, 0), UiElement.Theme.ScreenAnimationDuration, false).SetEase(UiElement.Theme.ScreenAnimationEase))
                              .Join(rectTransform.DOAnchorMax(new Vector2(1, 1), UiElement.Theme.ScreenAnimationDuration, false).SetEase(UiElement.Theme.ScreenAnimationEase))
                              .OnComplete(() =>
                              {
                                  AddListeners();
                                  Delegate?.AddListeners();

                                  onComplete?.Invoke(this);
                              })
                              .Play();
    }

    /// <summary>
    /// Builds a paused 1-second linear tween once and scrubs it with Goto, so x in 0..1 maps to
    /// progress. For example, x = 0.5 sets anchors halfway. A screen in Suspend state moves toward
    /// on-screen, and one in any other state (the top screen) moves toward off-screen right.
    /// </summary>
    public void Drag(float x, ModalState state)
    {
        var rectTransform = GetComponent<RectTransform>();
        // The tween is built once per gesture and reused by every later Drag call until KillTweens
        // clears it.
        if (_dragTween == null)
        {
            // Listeners stay off while dragging; Resume adds them back if the gesture snaps back.
            RemoveListeners();
            Delegate?.RemoveListeners();
            if (state != ModalState.Suspend)
            {
                _dragTween = DOTween.Sequence()
                                    .Append(rectTransform.DOAnchorMin(new Vector2(1, 0), 1, false).SetEase(Ease.Linear))
                                    .Join(rectTransform.DOAnchorMax(new Vector2(2, 1), 1, false).SetEase(Ease.Linear));
            }
            else if (state == ModalState.Suspend)
            {
                _dragTween = DOTween.Sequence()
                                    .Append(rectTransform.DOAnchorMin(new Vector2(0, 0), 1, false).SetEase(Ease.Linear))
                                    .Join(rectTransform.DOAnchorMax(new Vector2(1, 1), 1, false).SetEase(Ease.Linear));
            }
        }

        // The sequence lasts 1 second, so Goto(x) moves it to progress x; values above 1 stop at
        // the end.
        _dragTween.Goto(x, false);
    }

    void KillTweens()
    {
        _showTween?.Kill();
        _hideTween?.Kill();
        _suspendTween?.Kill();
        _resumeTween?.Kill();
        _dragTween?.Kill();

        // Cleared so the next gesture builds a fresh tween from the current anchors.
        _dragTween = null;
    }

    public UiElement UiElement => _uiElement ?? (_uiElement = GetComponent<UiElement>());

    /// <summary>
    /// The Entitas entity linked to this GameObject, cast to GameEntity.
    /// </summary>
    GameEntity LinkedEntity => (GameEntity)gameObject.GetEntityLink().entity;

    void OnEnable()
    {
        UpdateState();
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

    void Undo()
    {
        // Registered in undoActions by Show; it closes the screen the same way the back button
        // does.
        LinkedEntity.isDestroyed = true;
    }

    T IUiElementDelegate.GetComponent<T>() => GetComponent<T>();
}
