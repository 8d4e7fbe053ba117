/*
 * Unity asset whose inspector-set values for ads, safe area, undo refills, cross-promotion, skips,
 * continues and shot colors reach callers read-only through IGameConfig. Each getter returns its
 * serialized field as stored. Nothing here checks ranges, so a zero or negative count, or a chance
 * outside 0 to 1, set in the inspector reaches callers unchanged. The Header attributes only group
 * the fields in the inspector and do not affect the values.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/GameConfig")]
public class ScriptableGameConfig : ScriptableObject, IGameConfig
{
    [Header("Ads"), SerializeField] int _adFreeSeconds;
    [SerializeField] int _adFreeSkips;
    [Header("Safe Area"), SerializeField] Vector2 _referenceResolution;
    [Header("Undo"), SerializeField] int _undoRefillCount;
    [Header("Level Complete X-Promo"), SerializeField] int _minLevelCompleteXpromo;
    [SerializeField] int _levelCompleteXpromoFrequency;
    [Header("Skip and Hints"), SerializeField] int _minLevelForSkip;
    [SerializeField] int _continueExtraShots;
    [SerializeField] float _removePreviousShotColorChance;

    public int AdFreeSeconds => _adFreeSeconds;
    public int AdFreeSkips => _adFreeSkips;
    public Vector2 ReferenceResolution => _referenceResolution;
    public int UndoRefillCount => _undoRefillCount;
    public int MinLevelCompleteXpromo => _minLevelCompleteXpromo;
    public int LevelCompleteXpromoFrequency => _levelCompleteXpromoFrequency;
    public int MinLevelForSkip => _minLevelForSkip;
    public int ContinueExtraShots => _continueExtraShots;
    public float RemovePreviousShotColorChance => _removePreviousShotColorChance;
}
