/*
 * Turns pointer events into themed press visuals, sounds and click callbacks for a labelled
 * button. Presses are accepted only while the button is interactable, has at least one listener
 * and its UiElement chain is enabled. Visual state comes from the theme entry chosen by Style and
 * is refreshed on enable, enable changes and theme changes.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(UiElement))]
public class UiButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IUiElementDelegate
{
    public delegate void UiButtonClickDelegate(UiButton button);

    public bool IsInteractable = true;
    public UiLabel Label;
    public UiImage Image;
    public UiButtonStyle Style;
    
    /// <summary>
    /// Multicast delegate; listeners run in the order they were added.
    /// </summary>
    UiButtonClickDelegate _onClick;
    UiElement _uiElement;

    /// <summary>
    /// Any style not listed falls back to the plain Button entry.
    /// </summary>
    UiButtonStyleContent GetStyleContent(UiButtonStyle style)
    {
        switch (style)
        {
            case UiButtonStyle.Button:
                return UiElement.Theme.Button;
                
            case UiButtonStyle.Accent:
                return UiElement.Theme.AccentButton;

            case UiButtonStyle.Decline:
                return UiElement.Theme.DeclineButton;
                
            case UiButtonStyle.Subtle:
                return UiElement.Theme.SubtleButton;
                
            case UiButtonStyle.Light:
                return UiElement.Theme.LightButton;

            default:
                return UiElement.Theme.Button;
        }
    }

    public string LocalizeTextKey
    {
        get { return Label.LocalizeTextKey; }
        set { Label.LocalizeTextKey = value; }
    }
    
    public string Text
    {
        get { return Label.Text; }
        set { Label.Text = value; }
    }

    /// <summary>
    /// With no listeners attached the button is inert: no sound, no press visual and no click.
    /// </summary>
    bool RespondsToInteraction =>
        IsInteractable &&
        _onClick != null &&
        UiElement.IsEnabledInHierarchy;
    
    public void OnPointerDown(PointerEventData eventData)
    {
        if (RespondsToInteraction)
        {
            if (UiElement.IsThemeable)
            {
                UpdateButtonDown();
            }
            
            var audioContext = Contexts.sharedInstance.audio;
            var content = GetStyleContent(Style);
            // The press sound plays on every accepted press, whether or not the element is
            // themeable.
            audioContext.CreateAppAudio(content.Sound);            
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (RespondsToInteraction && UiElement.IsThemeable)
        {
            UpdateButtonUp();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (RespondsToInteraction)
        {
            var content = GetStyleContent(Style);
            // A zero Pitch skips the second sound entirely; otherwise the same clip is played
            // again with that pitch added.
            if (content.Pitch != 0f)
            {
                var audioContext = Contexts.sharedInstance.audio;
                var appAudio = audioContext.CreateAppAudio(content.Sound);

                appAudio.AddPitch(content.Pitch);
            }

            _onClick?.Invoke(this);
        }
    }
    
    public void AddClickListener(UiButtonClickDelegate onClick)
    {
        _onClick += onClick;
    }

    public void RemoveClickListener(UiButtonClickDelegate onClick)
    {
        _onClick -= onClick;
    }

    public void RemoveAllClickListeners()
    {
        // Drops every listener, which also makes RespondsToInteraction false until a new one is
        // added.
        _onClick = null;
    }

    /// <summary>
    /// A button that is disabled anywhere in its UiElement chain gets the disabled colour;
    /// otherwise it returns to the up colour.
    /// </summary>
    void UpdateState()
    {
        if (UiElement.IsThemeable)
        {
            if (UiElement.IsEnabledInHierarchy)
            {
                UpdateButtonUp();
            }
            else
            {
                UpdateButtonDisabled();
            }
        }
    }

    /// <summary>
    /// The up, down and disabled variants share the sprite and label style and differ only in image
    /// colour.
    /// </summary>
    void UpdateButtonUp()
    {
        var content = GetStyleContent(Style);
        Image.Sprite = content.Sprite;
        Image.Color = content.UpColor;
        Label.Style = content.LabelStyle;
    }

    void UpdateButtonDown()
    {
        var content = GetStyleContent(Style);
        Image.Sprite = content.Sprite;
        Image.Color = content.DownColor;
        Label.Style = content.LabelStyle;
    }

    void UpdateButtonDisabled()
    {
        var content = GetStyleContent(Style);
        Image.Sprite = content.Sprite;
        Image.Color = content.DisabledColor;
        Label.Style = content.LabelStyle;
    }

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

    T IUiElementDelegate.GetComponent<T>()
    {
        return GetComponent<T>();
    }

    public void OnThemeChanged(IThemeConfig themeConfig)
    {
        UpdateState();
    }
}
