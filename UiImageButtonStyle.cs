/// <summary>
/// Image button styles, Ui and PlayButton, named like IThemeConfig's two image-button entries.
/// </summary>
public enum UiImageButtonStyle {
    Ui, 
    PlayButton
}
