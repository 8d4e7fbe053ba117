/// <summary>
/// Index table for GameState components. Each constant is the slot that entities and matchers use.
/// componentNames and componentTypes are both read by these indices, so they must list the same
/// components in the same order.
/// </summary>
public static class GameStateComponentsLookup {

    public const int AnyGeometryProgressListener = 0;
    public const int AnyHighScoreListener = 1;
    public const int AnyLargestGeometryColorListener = 2;
    public const int AnyPauseListener = 3;
    public const int AnyPauseRemovedListener = 4;
    public const int AnyRemainingColorsListener = 5;
    public const int AnyRoundStartedListener = 6;
    public const int AnyScoreListener = 7;
    public const int AnyStartRoundListener = 8;
    public const int GeometryProgress = 9;
    public const int HighScore = 10;
    public const int LargestGeometryColor = 11;
    public const int Pause = 12;
    public const int RemainingColors = 13;
    public const int RoundStarted = 14;
    public const int Score = 15;
    public const int StartRound = 16;

    /// <summary>
    /// Size of each entity's component array. It must be one more than the highest index; for
    /// example, the highest index here is 16, so the size is 17.
    /// </summary>
    public const int TotalComponents = 17;

    public static readonly string[] componentNames = {
        "AnyGeometryProgressListener",
        "AnyHighScoreListener",
        "AnyLargestGeometryColorListener",
        "AnyPauseListener",
        "AnyPauseRemovedListener",
        "AnyRemainingColorsListener",
        "AnyRoundStartedListener",
        "AnyScoreListener",
        "AnyStartRoundListener",
        "GeometryProgress",
        "HighScore",
        "LargestGeometryColor",
        "Pause",
        "RemainingColors",
        "RoundStarted",
        "Score",
        "StartRound"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(AnyGeometryProgressListenerComponent),
        typeof(AnyHighScoreListenerComponent),
        typeof(AnyLargestGeometryColorListenerComponent),
        typeof(AnyPauseListenerComponent),
        typeof(AnyPauseRemovedListenerComponent),
        typeof(AnyRemainingColorsListenerComponent),
        typeof(AnyRoundStartedListenerComponent),
        typeof(AnyScoreListenerComponent),
        typeof(AnyStartRoundListenerComponent),
        typeof(GeometryProgressComponent),
        typeof(HighScoreComponent),
        typeof(LargestGeometryColorComponent),
        typeof(PauseComponent),
        typeof(RemainingColorsComponent),
        typeof(RoundStartedComponent),
        typeof(ScoreComponent),
        typeof(StartRoundComponent)
    };
}
