/*
 * Animates a themed popup in and out with DOTween and manages its input and undo registration.
 * Show and Resume fade to full alpha and scale to one, and attach the back-button and delegate
 * listeners only when the animation completes. Hide and Suspend detach those listeners first, then
 * fade out and shrink to 0.8. Show and Hide also add and remove an undo action. The back button
 * and the undo action both mark the linked Entitas entity destroyed.
 */
using System;
using DG.Tweening;
using Entitas.Unity;
using UnityEngine;

[RequireComponent(typeof(UiElement))]
public class UiPopup : MonoBehaviour, IUiElementDelegate
{
    public UiImage Popup;
    public UiImageButton BackButton;

    IUiPopupDelegate _delegate;
    public CanvasGroup CanvasGroup;
    Sequence _showTween;
    Sequence _hideTween;
    Sequence _suspendTween;
    Sequence _resumeTween;
    UiElement _uiElement;

    /// <summary>
    /// The popup delegate is looked up once on the same object; when none exists, the listener
    /// calls are skipped.
    /// </summary>
    IUiPopupDelegate Delegate => _delegate ?? (_delegate = GetComponent<IUiPopupDelegate>());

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
        LinkedEntity.isDestroyed = true;
    }

    void UpdateState()
    {
        if (UiElement.IsThemeable)
        {
            Popup.Sprite = UiElement.Theme.PopupSprite;
            Popup.Color = UiElement.Theme.PopupColor;
        }
    }

    /// <summary>
    /// Undo is allowed only while the back button is active and the linked entity is enabled.
    /// </summary>
    public bool CanUndo => BackButton.gameObject.activeSelf && LinkedEntity.isEnabled;

    public Sequence ShowTween => _showTween;
    public Sequence HideTween => _hideTween;
    public Sequence SuspendTween => _suspendTween;
    public Sequence ResumeTween => _resumeTween;

    /// <summary>
    /// Starts in the same state Hide and Suspend end in, so the first Show animates from hidden.
    /// </summary>
    void Awake()
    {
        CanvasGroup.alpha = 0f;
        transform.localScale = new Vector3(0.8f, 0.8f, 1f);
    }
    
    public void Show(Action<UiPopup> onComplete = null)
    {
        // Kills every running animation first, so a killed tween's completion callback never runs
        // and cannot undo this one.
        KillTweens();
        
        if (CanUndo)
        {
            // CanUndo picks between registering Undo and registering an empty action.
            Contexts.sharedInstance.app.undoActions.Value.Add(Undo);
        }
        else
        {
            Contexts.sharedInstance.app.undoActions.Value.Add(BlockUndo);
        }

        _showTween = DOTween.Sequence()
            .Append(CanvasGroup.DOFade(1f, UiElement.Theme.PopupAnimationDuration))
            .Join(transform.DOScale(Vector3.one, UiElement.Theme.PopupAnimationDuration).SetEase(UiElement.Theme.PopupAnimationEase))
            .OnComplete(() =>
            {
                // Listeners are attached only after the animation finishes, so taps during the
                // fade-in are ignored.
                AddListeners();
                Delegate?.AddListeners();
                onComplete?.Invoke(this);
            }).Play();
    }

    public void Hide(Action<UiPopup> onComplete)
    {
        KillTweens();
        
        RemoveListeners();
        Delegate?.RemoveListeners();

        // CanUndo is evaluated again here, and its current result selects which action is removed.
        if (CanUndo)
        {
            Contexts.sharedInstance.app.undoActions.Value.Remove(Undo);
        }
        else
        {
            Contexts.sharedInstance.app.undoActions.Value.Remove(BlockUndo);
        }

        _hideTween = DOTween.Sequence()
            .Append(CanvasGroup.DOFade(0f, UiElement.Theme.PopupAnimationDuration))
            .Join(transform.DOScale(new Vector3(0.8f, 0.8f, 1f), UiElement.Theme.PopupAnimationDuration))
            .OnComplete(() =>
            {
                onComplete?.Invoke(this);
            }).Play();
    }

    /// <summary>
    /// Suspend only detaches listeners and hides the popup; it leaves the undo registration in
    /// place.
    /// </summary>
    public void Suspend(Action<UiPopup> onComplete)
    {
        KillTweens();

        RemoveListeners();
        Delegate?.RemoveListeners();

        _suspendTween = DOTween.Sequence()
            .Append(CanvasGroup.DOFade(0f, UiElement.Theme.PopupAnimationDuration))
            .Join(transform.DOScale(new Vector3(0.8f, 0.8f, 1f), UiElement.Theme.PopupAnimationDuration))
            .OnComplete(() =>
            {
                onComplete?.Invoke(this);
            }).Play();
    }

    public void Resume(Action<UiPopup> onComplete)
    {
        KillTweens();
        
        // Resume does not register an undo action; the one from Show is still present.
        _resumeTween = DOTween.Sequence()
            .Append(CanvasGroup.DOFade(1f, UiElement.Theme.PopupAnimationDuration))
            .Join(transform.DOScale(Vector3.one, UiElement.Theme.PopupAnimationDuration).SetEase(UiElement.Theme.PopupAnimationEase))
            .OnComplete(() =>
            {
                AddListeners();
                Delegate?.AddListeners();
                onComplete?.Invoke(this);
            }).Play();
    }

    void KillTweens()
    {
        _showTween?.Kill();
        _hideTween?.Kill();
        _suspendTween?.Kill();
        _resumeTween?.Kill();
    }

    public UiElement UiElement => _uiElement ?? (_uiElement = GetComponent<UiElement>());
    /// <summary>
    /// Reads the Entitas entity linked to this GameObject; the cast yields null when it is not a
    /// GameEntity.
    /// </summary>
    GameEntity LinkedEntity => gameObject.GetEntityLink().entity as GameEntity;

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

    T IUiElementDelegate.GetComponent<T>()
    {
        return GetComponent<T>();
    }

    public void OnThemeChanged(IThemeConfig themeConfig)
    {
        UpdateState();
    }

    void Undo()
    {
        LinkedEntity.isDestroyed = true;
    }

    /// <summary>
    /// Registered in place of Undo when CanUndo is false, so the popup still holds a slot in the
    /// undo list while an undo request does nothing.
    /// </summary>
    void BlockUndo()
    {
        
    }
}
