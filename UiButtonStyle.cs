/// <summary>
/// Button styles named like IThemeConfig's Button, Accent, Decline, Subtle and Light buttons.
/// </summary>
public enum UiButtonStyle {
    Button, 
    Accent, 
    Decline, 
    Subtle, 
    Light
}
