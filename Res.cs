/// <summary>
/// Resource names held as string constants, each value equal to its field name. They are grouped as
/// loading, menu, settings and splash screens, then GDPR screens and popups. The other groups are
/// in-game views for colors, geometry and pieces, and end-of-level popups.
/// </summary>
public static class Res {
  public const string AsyncLoading = "AsyncLoading";
  public const string GameUi = "GameUi";
  public const string MainMenu = "MainMenu";
  public const string SettingsScreen = "SettingsScreen";
  public const string SplashScreen = "SplashScreen";

  public const string GdprOptOutConfirmationScreen =
      "GdprOptOutConfirmationScreen";
  public const string GdprOptOutPopup = "GdprOptOutPopup";
  public const string GdprPopup = "GdprPopup";
  public const string GdprRestartGame = "GdprRestartGame";

  public const string ColorView = "ColorView";
  public const string Geometry = "Geometry";
  public const string Piece = "Piece";

  public const string AllLevelsCompletePopup = "AllLevelsCompletePopup";
  public const string LevelCompletePopup = "LevelCompletePopup";
  public const string LevelFailPopup = "LevelFailPopup";
}
