/*
 * Sizes a full-width background to the current safe area and paints it from the active theme
 * according to Style. A listener entity created on enable keeps the layout in step with safe-area
 * changes until disable. Enable changes, parent enable changes and theme changes all funnel into
 * UpdateState.
 */
using DG.Tweening;
using UnityEngine;

[RequireComponent(typeof(UiElement))]
public class UiBackground : MonoBehaviour, IAnySafeAreaListener, IUiElementDelegate
{
    public UiImage Image;
    public UiBackgroundStyle Style;

    UiElement _uiElement;
    AppEntity _listener;

    /// <summary>
    /// Maps the style to its theme entry; any style not listed falls back to Background.
    /// </summary>
    UiBackgroundStyleContent GetStyleContent(UiBackgroundStyle style)
    {
        switch (style)
        {
            case UiBackgroundStyle.Background:
                return UiElement.Theme.Background;
                
            case UiBackgroundStyle.GdprBackground:
                return UiElement.Theme.GdprBackground;
                
            case UiBackgroundStyle.PopupBackground:
                return UiElement.Theme.PopupBackground;
                
            case UiBackgroundStyle.AsyncLoadingBackground:
                return UiElement.Theme.AsyncLoadingBackground;
                
            default:
                return UiElement.Theme.Background;
        }
    }

    public Sprite Sprite
    {
        get { return Image.Sprite; }
        set { Image.Sprite = value; }
    }
    
    public Color Color
    {
        get { return Image.Color; }
        set { Image.Color = value; }
    }

    /// <summary>
    /// Non-themeable elements are left with whatever sprite and colour were set directly through
    /// Sprite and Color.
    /// </summary>
    void UpdateState()
    {
        if (UiElement.IsThemeable)
        {
            var content = GetStyleContent(Style);
            Image.Sprite = content.Sprite;
            Image.Color = content.Color;
        }
    }

    public void OnAnySafeArea(AppEntity entity, int top, int bottom, int left, int right)
    {
        var rectTransform = GetComponent<RectTransform>();
        // Integer division halves the inset difference before conversion, rounding toward zero:
        // top 45 and bottom 34 give 11 / 2 = 5.
        rectTransform.anchoredPosition = new Vector2(0, SafeAreaUtil.CalculatePhysicalHeight((top - bottom) / 2));
        // The vertical size grows by the converted sum of both insets plus one unit; both x values
        // stay 0.
        rectTransform.sizeDelta = new Vector2(0, SafeAreaUtil.CalculatePhysicalHeight(top + bottom) + 1);
    }

    public UiElement UiElement => _uiElement ?? (_uiElement = GetComponent<UiElement>());

    void OnEnable()
    {
        var contexts = Contexts.sharedInstance;
        // A new listener entity is made on every enable and destroyed in OnDisable, so each
        // enabled period owns exactly one.
        _listener = contexts.app.CreateEntity();
        _listener.AddAnySafeAreaListener(this);
        
        var safeAreaEntity = contexts.app.safeAreaEntity;
        // Applies the current insets at once rather than waiting for a safe-area notification.
        OnAnySafeArea(safeAreaEntity, safeAreaEntity.safeArea.Top, safeAreaEntity.safeArea.Bottom, safeAreaEntity.safeArea.Left, safeAreaEntity.safeArea.Right);

        UpdateState();
    }

    void OnDisable()
    {
        _listener.Destroy();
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
