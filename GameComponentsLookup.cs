/// <summary>
/// Maps each game-context component to a fixed integer index and carries the name and type tables
/// that the context is built from. Each constant is a position in both arrays, so index, name and
/// type line up. For example, Continue is 24, entry 24 of componentNames is "Continue", and entry
/// 24 of componentTypes is ContinueComponent. TotalComponents tells the context how many component
/// slots to reserve.
/// </summary>
public static class GameComponentsLookup {

    /// <summary>
    /// Indices 0 to 18 belong to the listener components whose names start with Any. An Entitas
    /// entity stores its components in an array addressed by these indices, so the values must stay
    /// unique and run without gaps from 0.
    /// </summary>
    public const int AnyCurrentLevelLayerListener = 0;
    public const int AnyCurrentLevelListener = 1;
    public const int AnyCurrentLevelRemovedListener = 2;
    public const int AnyGeometryListener = 3;
    public const int AnyHitListener = 4;
    public const int AnyLevelCompleteListener = 5;
    public const int AnyLevelCompleteRemovedListener = 6;
    public const int AnyLevelEditorModeListener = 7;
    public const int AnyLevelEditorModeRemovedListener = 8;
    public const int AnyLevelFailedListener = 9;
    public const int AnyLevelFailedRemovedListener = 10;
    public const int AnyLevelLayersListener = 11;
    public const int AnyPendingGeometryAnimationListener = 12;
    public const int AnyPendingGeometryAnimationRemovedListener = 13;
    public const int AnyRemainingShotsListener = 14;
    public const int AnySelectedColorIndexListener = 15;
    public const int AnyShootTargetListener = 16;
    public const int AnyTutorialStageListener = 17;
    public const int AnyTutorialStageRemovedListener = 18;

    /// <summary>
    /// The numbering continues from 19 with no gaps. Inserting a component in the middle shifts
    /// every later index, and both arrays below must shift with it.
    /// </summary>
    public const int AppCanvas = 19;
    public const int Asset = 20;

    public const int ColorIndex = 21;
    public const int ColorIndexListener = 22;
    public const int ColorSelector = 23;

    /// <summary>
    /// Continue and Destroyed are the components whose groups the two cleanup systems empty on each
    /// run.
    /// </summary>
    public const int Continue = 24;
    public const int CurrentLevel = 25;
    public const int CurrentLevelLayer = 26;

    public const int Destroyed = 27;

    public const int GameCanvas = 28;
    public const int GameDestroyedListener = 29;
    public const int Geometry = 30;
    public const int GeometryListener = 31;

    public const int Hit = 32;

    public const int InputBlocked = 33;
    public const int LevelComplete = 34;
    public const int LevelEditorMode = 35;
    public const int LevelFailed = 36;

    /// <summary>
    /// ModalCategory (38) comes before Modal (39) here and in both arrays. Positions follow these
    /// lists, not any sorting, so code should look components up through the constants and not by
    /// position guesses.
    /// </summary>
    public const int LevelLayers = 37;
    public const int ModalCategory = 38;
    public const int Modal = 39;
    public const int ModalState = 40;

    public const int NextPiece = 41;
    public const int ObjectPool = 42;
    public const int Parent = 43;
    public const int PendingColorAnimation = 44;
    public const int PendingGeometryAnimation = 45;
    public const int PieceColors = 46;
    public const int Pooled = 47;
    public const int Position3 = 48;
    public const int Position3Listener = 49;

    public const int RemainingShots = 50;
    public const int Rotation = 51;
    public const int RotationListener = 52;

    public const int SelectedColorIndex = 53;
    public const int ShootTarget = 54;

    public const int TopModal = 55;
    public const int TopModalListener = 56;
    public const int TopModalRemovedListener = 57;
    public const int TutorialStage = 58;

    /// <summary>
    /// View takes the last index, 59.
    /// </summary>
    public const int View = 59;

    /// <summary>
    /// Equals the highest index plus one (59 + 1 = 60). The context uses it as the number of
    /// component slots per entity, so it must grow whenever a component is added.
    /// </summary>
    public const int TotalComponents = 60;

    /// <summary>
    /// Display names in the same order as the constants, handed to the context's ContextInfo. Entry
    /// i must name the component whose index is i, or debugging output will label components
    /// wrongly.
    /// </summary>
    public static readonly string[] componentNames = {
        "AnyCurrentLevelLayerListener",
        "AnyCurrentLevelListener",
        "AnyCurrentLevelRemovedListener",
        "AnyGeometryListener",
        "AnyHitListener",
        "AnyLevelCompleteListener",
        "AnyLevelCompleteRemovedListener",
        "AnyLevelEditorModeListener",
        "AnyLevelEditorModeRemovedListener",
        "AnyLevelFailedListener",
        "AnyLevelFailedRemovedListener",
        "AnyLevelLayersListener",
        "AnyPendingGeometryAnimationListener",
        "AnyPendingGeometryAnimationRemovedListener",
        "AnyRemainingShotsListener",
        "AnySelectedColorIndexListener",
        "AnyShootTargetListener",
        "AnyTutorialStageListener",
        "AnyTutorialStageRemovedListener",
        "AppCanvas",
        "Asset",
        "ColorIndex",
        "ColorIndexListener",
        "ColorSelector",
        "Continue",
        "CurrentLevel",
        "CurrentLevelLayer",
        "Destroyed",
        "GameCanvas",
        "GameDestroyedListener",
        "Geometry",
        "GeometryListener",
        "Hit",
        "InputBlocked",
        "LevelComplete",
        "LevelEditorMode",
        "LevelFailed",
        "LevelLayers",
        "ModalCategory",
        "Modal",
        "ModalState",
        "NextPiece",
        "ObjectPool",
        "Parent",
        "PendingColorAnimation",
        "PendingGeometryAnimation",
        "PieceColors",
        "Pooled",
        "Position3",
        "Position3Listener",
        "RemainingShots",
        "Rotation",
        "RotationListener",
        "SelectedColorIndex",
        "ShootTarget",
        "TopModal",
        "TopModalListener",
        "TopModalRemovedListener",
        "TutorialStage",
        "View"
    };

    /// <summary>
    /// Component classes in index order, passed into ContextInfo together with the names. A type
    /// placed at the wrong position would pair an index with the wrong class.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AnyCurrentLevelLayerListenerComponent),
        typeof(AnyCurrentLevelListenerComponent),
        typeof(AnyCurrentLevelRemovedListenerComponent),
        typeof(AnyGeometryListenerComponent),
        typeof(AnyHitListenerComponent),
        typeof(AnyLevelCompleteListenerComponent),
        typeof(AnyLevelCompleteRemovedListenerComponent),
        typeof(AnyLevelEditorModeListenerComponent),
        typeof(AnyLevelEditorModeRemovedListenerComponent),
        typeof(AnyLevelFailedListenerComponent),
        typeof(AnyLevelFailedRemovedListenerComponent),
        typeof(AnyLevelLayersListenerComponent),
        typeof(AnyPendingGeometryAnimationListenerComponent),
        typeof(AnyPendingGeometryAnimationRemovedListenerComponent),
        typeof(AnyRemainingShotsListenerComponent),
        typeof(AnySelectedColorIndexListenerComponent),
        typeof(AnyShootTargetListenerComponent),
        typeof(AnyTutorialStageListenerComponent),
        typeof(AnyTutorialStageRemovedListenerComponent),
        typeof(AppCanvasComponent),
        typeof(AssetComponent),
        typeof(ColorIndexComponent),
        typeof(ColorIndexListenerComponent),
        typeof(ColorSelectorComponent),
        typeof(ContinueComponent),
        typeof(CurrentLevelComponent),
        typeof(CurrentLevelLayerComponent),
        typeof(DestroyedComponent),
        typeof(GameCanvasComponent),
        typeof(GameDestroyedListenerComponent),
        typeof(GeometryComponent),
        typeof(GeometryListenerComponent),
        typeof(HitComponent),
        typeof(InputBlockedComponent),
        typeof(LevelCompleteComponent),
        typeof(LevelEditorMode),
        typeof(LevelFailedComponent),
        typeof(LevelLayersComponent),
        typeof(ModalCategoryComponent),
        typeof(ModalComponent),
        typeof(ModalStateComponent),
        typeof(NextPieceComponent),
        typeof(ObjectPoolComponent),
        typeof(ParentComponent),
        typeof(PendingColorAnimationComponent),
        typeof(PendingGeometryAnimation),
        typeof(PieceColorsComponent),
        typeof(PooledComponent),
        typeof(Position3Component),
        typeof(Position3ListenerComponent),
        typeof(RemainingShotsComponent),
        typeof(RotationComponent),
        typeof(RotationListenerComponent),
        typeof(SelectedColorIndexComponent),
        typeof(ShootTargetComponent),
        typeof(TopModalComponent),
        typeof(TopModalListenerComponent),
        typeof(TopModalRemovedListenerComponent),
        typeof(TutorialStageComponent),
        typeof(ViewComponent)
    };
}
