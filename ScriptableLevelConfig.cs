/*
 * Unity asset exposing its inspector-set geometry array itself, not a copy, through ILevelConfig.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/LevelConfig")]
public class ScriptableLevelConfig : ScriptableObject, ILevelConfig
{
    [Header("Levels"), SerializeField] GeometryData[] _geometrys;

    public GeometryData[] Geometrys => _geometrys;
}
