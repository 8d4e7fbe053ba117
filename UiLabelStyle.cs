/// <summary>
/// Names the eleven text styles a UI label can use, valued 0 to 10 in declaration order.
/// </summary>
public enum UiLabelStyle {
    Copy,
    Title,
    PopupCopy,
    PopupTitle,
    GdprCopy,
    GdprTitle,
    ButtonText,
    AccentButtonText,
    DeclineButtonText,
    SubtleButtonText,
    LightButtonText
}
