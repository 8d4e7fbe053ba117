/*
 * While enabled, loops a hand back and forth along the serialized points forever. Each enable
 * kills the hand's running tweens and snaps it to the first point, so repeated enables do not
 * stack tweens. _points needs at least one entry.
 */
using DG.Tweening;
using UnityEngine;

public class TutorialStageView : MonoBehaviour
{
    [SerializeField]
    private Transform _hand;
    [SerializeField]
    private Vector3[] _points;
    [SerializeField]
    private float _duration;
    [SerializeField]
    private Ease _ease;
    [SerializeField]
    private PathType _pathType;

    private void OnEnable()
    {
        _hand.DOKill();
        _hand.localPosition = _points[0];
        _hand.DOLocalPath(_points, _duration, _pathType).SetEase(_ease).SetLoops(-1, LoopType.Yoyo);
    }
}
