/// <summary>
/// Background style choices, named like the four background entries of IThemeConfig.
/// </summary>
public enum UiBackgroundStyle {
    Background, 
    GdprBackground, 
    PopupBackground, 
    AsyncLoadingBackground
}
