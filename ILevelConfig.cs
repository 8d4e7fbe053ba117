/*
 * Unique LevelConfig component in the Config context, listing the GeometryData array that defines
 * levels.
 */
using UnityEngine;
using Entitas.CodeGeneration.Attributes;

[Config]
[Unique]
[ComponentName("LevelConfig")]
[GameKit.ScriptableConfig]
public interface ILevelConfig {
    [GameKit.ConfigHeader("Levels")]
    GeometryData[] Geometrys { get; }
}
