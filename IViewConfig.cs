/*
 * Unique ViewConfig component in the Config context with view animation settings. It holds
 * geometry show rotation and scale, each with a duration and DOTween ease, and the last-layer
 * scale. It also covers shot duration, height and mid-points, piece neighbour delay, amplitude and
 * jump duration, camera offset, and a recolor wave curve.
 */
using UnityEngine;
using DG.Tweening;
using Entitas.CodeGeneration.Attributes;

[Config]
[Unique]
[ComponentName("ViewConfig")]
[GameKit.ScriptableConfig]
public interface IViewConfig {
    [GameKit.ConfigHeader("Geometry")]
    Vector3 GeometryShowRotation { get; }
    float GeometryShowRotationDuration { get; }
    Ease GeometryShowRotationEase { get; }
    float GeometryShowScaleDuration { get; }
    Ease GeometryShowScaleEase { get; }
    float LastLayerScale { get; }
    float ShootDuration { get; }
    float ShootHeight { get; }
    float ShootMidPoints { get; }
    float PieceNeighbourDelay { get; }
    float PieceAmplitude { get; }
    float PieceJumpDuration { get; }
    float CameraOffset { get; }
    AnimationCurve PieceRecolorWaveAnimationCurve { get; }
}
