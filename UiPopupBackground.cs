/*
 * Shows a tinted, blurred backdrop behind whichever popup is on top. It subscribes to modal stack
 * changes through an app entity and reacts only to the popup category: an empty stack fades it
 * out, otherwise it moves beneath the top popup and fades in. Each instance owns a copy of the
 * image material, so tweening the blur "_Size" changes only its own copy. _isShowing stops
 * repeated stack changes from restarting the fade.
 */
using System.Linq;
using DG.Tweening;
using Entitas.Unity;
using UnityEngine;
using UnityEngine.UI;

public class UiPopupBackground : MonoBehaviour, IUiElementDelegate, IAnyModalStackListener
{
    public UiBackground Background;

    AppEntity _listener;
    bool _isShowing;
    Sequence _tween;
    UiElement _uiElement;

    public UiElement UiElement => _uiElement ?? (_uiElement = GetComponent<UiElement>());

    void Awake()
    {
        _listener = Contexts.sharedInstance.app.CreateEntity();
        _listener.AddAnyModalStackListener(this);

        // Copying the material keeps blur tweens off the shared asset; OnDestroy destroys the copy
        // and the listener entity.
        Background.Image.Image.material = Instantiate(Background.Image.Image.material);

        var color = UiElement.Theme.PopupBackground.Color;
        color.a = 0;
        Background.Color = color;

        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        _listener.Destroy();
        Destroy(Background.Image.Image.material);
    }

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

    void UpdateState()
    {
        if (UiElement.IsThemeable)
        {
            Background.Sprite = UiElement.Theme.PopupBackground.Sprite;
        }
    }

    public void OnAnyModalStack(AppEntity entity, ModalCategory category, System.Collections.Generic.List<GameEntity> value)
    {
        if (category == ModalCategory.Popup)
        {
            if (value.Count == 0)
            {
                Hide();
                return;
            }

            // Last() is the top of the stack; Show runs on each non-empty change so the backdrop
            // follows the new top popup.
            Show(value.Last());
        }
    }

    void Show(GameEntity top)
    {
        // Placed directly below the top popup so it draws behind it, also when a newer popup comes
        // on top, or the top one closes, while showing.
        var topIndex = top.view.Value.gameObject.transform.GetSiblingIndex();
        // Moving a lower child up shifts the others down by one: with the backdrop at 2 and the
        // top at 5, index 4 lands it just below the top; with the backdrop at 6, index 5 pushes
        // the top to 6.
        gameObject.transform.SetSiblingIndex(gameObject.transform.GetSiblingIndex() < topIndex ? topIndex - 1 : topIndex);

        if (!_isShowing)
        {
            _isShowing = true;

            gameObject.SetActive(true);

            // Killing the tween also stops a running Hide, so its pending deactivation never
            // fires.
            _tween?.Kill();

            // The fade-in is faster than the fade-out: a duration of 0.3 gives 0.2 seconds here.
            var time = UiElement.Theme.PopupAnimationDuration / 1.5f;
            _tween = DOTween.Sequence()
                            .Append(Background.Image.Image.DOColor(UiElement.Theme.PopupBackground.Color, time))
                            .Join(Background.Image.Image.material.DOFloat(UiElement.Theme.PopupAnimationBlur, "_Size", time))
                            .Play();
        }
    }

    void Hide()
    {
        if (_isShowing)
        {
            _isShowing = false;

            var color = UiElement.Theme.PopupBackground.Color;
            color.a = 0;

            var material = Background.Image.Image.material;

            _tween?.Kill();
            _tween = DOTween.Sequence()
                            .Append(Background.Image.Image.DOColor(color, UiElement.Theme.PopupAnimationDuration))
                            .Join(material.DOFloat(0, "_Size", UiElement.Theme.PopupAnimationDuration))
                            .OnComplete(() =>
                            {
                                // Deactivated only once fully faded; Show activates it again.
                                gameObject.SetActive(false);
                            })
                            .Play();
        }
    }

    T IUiElementDelegate.GetComponent<T>() => GetComponent<T>();
}
