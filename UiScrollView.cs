/*
 * Applies the theme's scrollbar sprite and colour to the horizontal and vertical scrollbar images.
 * UpdateState runs on enable, on enabled changes of the element or its parent, and on theme
 * changes, and does nothing unless the element is themeable.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UiElement))]
public class UiScrollView : MonoBehaviour, IUiElementDelegate
{
    public Image HorizontalScrollbar;
    public Image VerticalScrollbar;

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

    void UpdateState()
    {
        if (UiElement.IsThemeable)
        {
            // Either scrollbar may be left unassigned; a null one is skipped.
            if (HorizontalScrollbar != null)
            {
                HorizontalScrollbar.sprite = UiElement.Theme.ScrollbarSprite;
                HorizontalScrollbar.color = UiElement.Theme.ScrollbarColor;
            }

            if (VerticalScrollbar != null)
            {
                VerticalScrollbar.sprite = UiElement.Theme.ScrollbarSprite;
                VerticalScrollbar.color = UiElement.Theme.ScrollbarColor;
            }
        }
    }

    T IUiElementDelegate.GetComponent<T>() => GetComponent<T>();
}
