/*
 * Applies theme font, colour and maximum size to a TextMeshPro label and fills its text from the
 * app's localization table using a stored key. While enabled, a listener entity re-localizes
 * whenever the localization changes. UiLabelLink opens a URL for a TextMeshPro link under the
 * pointer when a click handler fires.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UiElement))]
public class UiLabel : MonoBehaviour, IUiElementDelegate, IAnyLocalizationListener
{
    public bool IsLocalizable = true;
    public TextMeshProUGUI Label;
    public UiLabelStyle Style;
    
    /// <summary>
    /// Serialized but hidden in the inspector; set it through LocalizeTextKey, which re-localizes
    /// immediately.
    /// </summary>
    [SerializeField, HideInInspector] string _localizeTextKey;

    UiElement _uiElement;
    AppEntity _listener;

    /// <summary>
    /// Styles not matched by the switch fall through to the Copy entry.
    /// </summary>
    UiLabelStyleContent GetStyleContent(UiLabelStyle style)
    {
        switch (style)
        {
            case UiLabelStyle.Copy:
                return UiElement.Theme.Copy;

            case UiLabelStyle.Title:
                return UiElement.Theme.Title;
                
            case UiLabelStyle.PopupCopy:
                return UiElement.Theme.PopupCopy;

            case UiLabelStyle.PopupTitle:
                return UiElement.Theme.PopupTitle;
                
            case UiLabelStyle.GdprCopy:
                return UiElement.Theme.GdprCopy;

            case UiLabelStyle.GdprTitle:
                return UiElement.Theme.GdprTitle;

            case UiLabelStyle.ButtonText:
                return UiElement.Theme.ButtonText;

            case UiLabelStyle.AccentButtonText:
                return UiElement.Theme.AccentButtonText;

            case UiLabelStyle.DeclineButtonText:
                return UiElement.Theme.DeclineButtonText;

            case UiLabelStyle.SubtleButtonText:
                return UiElement.Theme.SubtleButtonText;

            case UiLabelStyle.LightButtonText:
                return UiElement.Theme.LightButtonText;
        }

        return UiElement.Theme.Copy;
    }

    public string LocalizeTextKey
    {
        get { return _localizeTextKey; }
        set
        {
            _localizeTextKey = value;
            Localize();
        }
    }
    
    public string Text
    {
        get { return Label.text; }
        set { Label.text = value; }
    }
    
    public Color Color
    {
        get { return Label.color; }
        set { Label.color = value; }
    }

    void UpdateState()
    {
        if (UiElement.IsThemeable)
        {
            var content = GetStyleContent(Style);
            Label.font = content.Font;
            Label.color = content.Color;
            // Sets the upper bound used by TextMeshPro's auto-sizing; the current size is not
            // assigned directly.
            Label.fontSizeMax = content.MaxSize;
        }
    }

    public UiElement UiElement => _uiElement ?? (_uiElement = GetComponent<UiElement>());
    
    void OnEnable()
    {
        // A new listener entity per enable, destroyed in OnDisable.
        var contexts = Contexts.sharedInstance;
        _listener = contexts.app.CreateEntity();
        _listener.AddAnyLocalizationListener(this);

        // The theme is applied before the text, so localized text is drawn with the current style.
        UpdateState();
        Localize();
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

    void OnDisable()
    {
        _listener.Destroy();
    }

    public void OnAnyLocalization(AppEntity entity, Localization value)
    {
        Localize();
    }

    /// <summary>
    /// Does nothing when the label is not localizable or when no localization is loaded yet; the
    /// existing text then remains.
    /// </summary>
    void Localize()
    {
        if (IsLocalizable)
        {
            var contexts = Contexts.sharedInstance;
            if (contexts.app.hasLocalization)
            {
                var localization = contexts.app.localization.value;
                // The stored key indexes the table, replacing any text set directly.
                Text = localization[_localizeTextKey];
            }
        }
    }
}

public class UiLabelLink : MonoBehaviour
{
   public OnPointerClickHandler OnPointerClickHandler;
   public UiLabel UiLabel;
   public bool UseTextAsLink;

   void Awake()
   {
      OnPointerClickHandler.OnPointerClicked += OnLinkClick;
   }

   public void OnLinkClick()
   {
      // Uses the current mouse position at the time of the click and a null camera; -1 means no
      // link was hit.
      int linkIndex = TMP_TextUtilities.FindIntersectingLink(UiLabel.Label, Input.mousePosition, null);
      if (linkIndex != -1)
      { // was a link clicked?
         TMP_LinkInfo linkInfo = UiLabel.Label.textInfo.linkInfo[linkIndex];
         // UseTextAsLink chooses between the link's visible text and its link ID as the URL.
         Application.OpenURL(UseTextAsLink ? linkInfo.GetLinkText() : linkInfo.GetLinkID());
      }
   }
}
