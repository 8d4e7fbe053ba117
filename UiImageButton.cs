/*
 * Turns pointer events into themed colour changes, sounds and click callbacks for an image-only
 * button. Presses count only while the button is interactable, has a listener and its UiElement
 * chain is enabled. Unlike UiButton, only the image colour changes between states; the sprite is
 * left as set.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(UiElement))]
public class UiImageButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IUiElementDelegate
{
    public delegate void UiButtonClickDelegate(UiImageButton button);

    public bool IsInteractable = true;
    public UiImage Image;
    public UiImage HitArea;
    public UiImageButtonStyle Style;
    
    UiButtonClickDelegate _onClick;
    UiElement _uiElement;

    /// <summary>
    /// Unlisted styles fall back to the UiImageButton entry.
    /// </summary>
    UiImageButtonStyleContent GetStyleContent(UiImageButtonStyle style)
    {
        switch (style)
        {
            case UiImageButtonStyle.Ui:
                return UiElement.Theme.UiImageButton;
                
            case UiImageButtonStyle.PlayButton:
                return UiElement.Theme.PlayButton;

            default:
                return UiElement.Theme.UiImageButton;
        }
    }

    bool RespondsToInteraction =>
        IsInteractable &&
        _onClick != null &&
        UiElement.IsEnabledInHierarchy;

    void Awake()
    {
        // The hit area is made fully transparent; its Image stays in place as part of the button.
        HitArea.Color = Color.clear;
    }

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
            // The press sound plays on every accepted press, themeable or not.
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
            // Zero Pitch means only the press sound plays; otherwise the clip plays a second time
            // with the pitch added.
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
        // Clearing all listeners also disables interaction until a listener is added again.
        _onClick = null;
    }

    /// <summary>
    /// Disabled anywhere up the UiElement chain gives the disabled colour; otherwise the up colour.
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

    void UpdateButtonUp()
    {
        var content = GetStyleContent(Style);
        Image.Color = content.UpColor;
    }

    void UpdateButtonDown()
    {
        var content = GetStyleContent(Style);
        Image.Color = content.DownColor;
    }

    void UpdateButtonDisabled()
    {
        var content = GetStyleContent(Style);
        Image.Color = content.DisabledColor;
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
