/*
 * A toggle switch that slides its knob between two positions and recolours its inner track from
 * the theme. SetIsToggled stores the value and the animated flag, refreshes visuals, plays sound
 * and haptic feedback when animated, and notifies listeners. UpdateState reads _isAnimated to
 * choose tween or snap, then resets it, so enable or theme refreshes always snap. A tap toggles on
 * click, and dragging off the switch after pressing also toggles.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

[RequireComponent(typeof(UiElement))]
public class UiSwitch : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerExitHandler, IUiElementDelegate
{
    public delegate void UiSwitchClickDelegate(UiSwitch s);
    public UiImage Outer;
    public UiImage Inner;
    public UiImage Knob;

    public float ToggleDuration;
    public Vector2 ToggleOnPosition;
    public Vector2 ToggleOffPosition;

    UiSwitchClickDelegate _onToggle;

    /// <summary>
    /// Starts toggled on until SetIsToggled is called.
    /// </summary>
    bool _isToggled = true;
    public bool IsToggled => _isToggled;

    bool _isPointerDown;
    bool _isAnimated;

    Tweener _tween;
    Tweener _innerTween;

    public void SetIsToggled(bool isToggled, bool animated = true)
    {
        _isToggled = isToggled;
        _isAnimated = animated;

        UpdateState();

        // Feedback only for animated changes; silent changes made from code skip the sound and
        // haptic tap.
        if (animated)
        {
            var contexts = Contexts.sharedInstance;
            contexts.audio.CreateAppAudio(UiElement.Theme.Button.Sound);
            contexts.app.CreateEntity().isTapticSelectionFeedback = true;
        }

        // Listeners are notified on every call, even when the value did not change or the change
        // was not animated.
        _onToggle?.Invoke(this);
    }

    public void OnPointerClick(PointerEventData eventData)
	{
        if (UiElement.IsEnabledInHierarchy)
        {
            // Clearing the flag stops a pointer exit right after the click from toggling a second
            // time.
            _isPointerDown = false;

            SetIsToggled(!IsToggled, true);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (UiElement.IsEnabledInHierarchy)
        {
            _isPointerDown = true;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (UiElement.IsEnabledInHierarchy)
        {
            // Pressed and then dragged off counts as a toggle, and the flag ensures it happens
            // once per press.
            if (_isPointerDown)
            {
                _isPointerDown = false;

                SetIsToggled(!IsToggled, true);
            }
        }
    }

    public void AddToggleListener(UiSwitchClickDelegate onToggle)
    {
        _onToggle += onToggle;
    }

    public void RemoveToggleListener(UiSwitchClickDelegate onToggle)
    {
        _onToggle -= onToggle;
    }

    public void RemoveAllToggleListeners()
    {
        _onToggle = null;
    }

    void UpdateState()
    {
        // Killing the knob tween first stops an old slide from finishing over a new position.
        _tween?.Kill();

        var endValue = _isToggled ? ToggleOnPosition : ToggleOffPosition;
        if (_isAnimated)
        {
            _tween = Knob.GetComponent<RectTransform>().DOAnchorPos(endValue, ToggleDuration).Play();
        }
        else
        {
            Knob.GetComponent<RectTransform>().anchoredPosition = endValue;
        }

        if (UiElement.IsThemeable)
        {
            Outer.Sprite = UiElement.Theme.SwitchOuterSprite;
            Inner.Sprite = UiElement.Theme.SwitchInnerSprite;
            Knob.Sprite = UiElement.Theme.SwitchKnobSprite;

            // Enabled state picks the colour set: normal colours when enabled in the hierarchy,
            // disabled ones otherwise, and the inner colour also depends on the toggle.
            if (UiElement.IsEnabledInHierarchy)
            {
                Outer.Color = UiElement.Theme.SwitchOuterColor;
                UpdateInnerColor(_isToggled ? UiElement.Theme.SwitchInnerOnColor : UiElement.Theme.SwitchInnerOffColor);
                Knob.Color = UiElement.Theme.SwitchKnobColor;
            }
            else
            {
                Outer.Color = UiElement.Theme.SwitchOuterDisabledColor;
                UpdateInnerColor(_isToggled ? UiElement.Theme.SwitchInnerDisabledOnColor : UiElement.Theme.SwitchInnerDisabledOffColor);
                Knob.Color = UiElement.Theme.SwitchKnobDisabledColor;
            }
        }

        // Reset last, because UpdateInnerColor above still reads it; later refreshes from enable
        // or theme events then snap instead of animating.
        _isAnimated = false;
    }

    void UpdateInnerColor(Color color)
    {
        // A running colour tween is killed in both cases, so it cannot overwrite a snapped colour
        // (a theme change right after a toggle).
        _innerTween?.Kill();
        if (_isAnimated)
        {
            // The colour tween runs for ToggleDuration, the same length as the knob slide.
            _innerTween = DOTween.To(() => Inner.Color, c => Inner.Color = c, color, ToggleDuration).Play();
        }
        else
        {
            Inner.Color = color;
        }
    }

    UiElement _uiElement;
    public UiElement UiElement => _uiElement ?? (_uiElement = GetComponent<UiElement>());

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

    T IUiElementDelegate.GetComponent<T>() => GetComponent<T>();
}
