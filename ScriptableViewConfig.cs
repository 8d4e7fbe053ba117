/*
 * Unity asset holding the inspector-set timings, eases, scales and offsets for revealing the
 * geometry, shooting, piece jumps, the recolor wave and the camera, exposed read-only through
 * IViewConfig. The Ease fields store a member of DOTween's Ease enum, chosen from a dropdown in
 * the inspector. Every getter returns its field as stored, with no range check, so a zero or
 * negative duration set in the inspector reaches callers unchanged.
 */
using UnityEngine;
using DG.Tweening;

[CreateAssetMenu(menuName = "GameKit/Configs/ViewConfig")]
public class ScriptableViewConfig : ScriptableObject, IViewConfig
{
    [Header("Geometry"), SerializeField] Vector3 _geometryShowRotation;
    [SerializeField] float _geometryShowRotationDuration;
    [SerializeField] Ease _geometryShowRotationEase;
    [SerializeField] float _geometryShowScaleDuration;
    [SerializeField] Ease _geometryShowScaleEase;
    [SerializeField] float _lastLayerScale;
    [SerializeField] float _shootDuration;
    [SerializeField] float _shootHeight;
    [SerializeField] float _shootMidPoints;
    [SerializeField] float _pieceNeighbourDelay;
    [SerializeField] float _pieceAmplitude;
    [SerializeField] float _pieceJumpDuration;
    [SerializeField] float _cameraOffset;
    /// <summary>
    /// The getter returns this AnimationCurve object itself, not a copy, so editing its keys at
    /// runtime changes the curve for every reader.
    /// </summary>
    [SerializeField] AnimationCurve _pieceRecolorWaveAnimationCurve;

    public Vector3 GeometryShowRotation => _geometryShowRotation;
    public float GeometryShowRotationDuration => _geometryShowRotationDuration;
    public Ease GeometryShowRotationEase => _geometryShowRotationEase;
    public float GeometryShowScaleDuration => _geometryShowScaleDuration;
    public Ease GeometryShowScaleEase => _geometryShowScaleEase;
    public float LastLayerScale => _lastLayerScale;
    public float ShootDuration => _shootDuration;
    public float ShootHeight => _shootHeight;
    public float ShootMidPoints => _shootMidPoints;
    public float PieceNeighbourDelay => _pieceNeighbourDelay;
    public float PieceAmplitude => _pieceAmplitude;
    public float PieceJumpDuration => _pieceJumpDuration;
    public float CameraOffset => _cameraOffset;
    public AnimationCurve PieceRecolorWaveAnimationCurve => _pieceRecolorWaveAnimationCurve;
}
