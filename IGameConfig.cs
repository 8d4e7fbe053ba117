/*
 * Unique GameConfig component in the Config context with gameplay tuning values. These cover
 * ad-free seconds and skips, the safe-area reference resolution, undo refills, and level-complete
 * cross-promo minimum and frequency. They also cover the minimum level for skipping, extra shots
 * on continue, and a float chance for removing the previous shot color.
 */
using UnityEngine;
using Entitas.CodeGeneration.Attributes;

[Config]
[Unique]
[ComponentName("GameConfig")]
[GameKit.ScriptableConfig]
public interface IGameConfig {
    [GameKit.ConfigHeader("Ads")]
    int AdFreeSeconds { get; }
    int AdFreeSkips { get; }

    [GameKit.ConfigHeader("Safe Area")]
    Vector2 ReferenceResolution { get; }

    [GameKit.ConfigHeader("Undo")]
    int UndoRefillCount { get; }

    [GameKit.ConfigHeader("Level Complete X-Promo")]
    int MinLevelCompleteXpromo { get; }
    int LevelCompleteXpromoFrequency { get; }

    [GameKit.ConfigHeader("Skip and Hints")]
    int MinLevelForSkip { get; }
    int ContinueExtraShots { get; }

    float RemovePreviousShotColorChance { get; }
}
