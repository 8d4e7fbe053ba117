// Stand-in for DOTween (DG.Tweening): DOVirtual, tweens without a target (a float passed to a callback, a delayed call), written for this project.
namespace DG.Tweening
{
    public static class DOVirtual
    {
        public static Tweener Float(float from, float to, float duration, TweenCallback<float> onVirtualUpdate)
        {
            var tweener = new Tweener(duration, null);
            tweener._setter = (f, k) => onVirtualUpdate?.Invoke(from + (to - from) * (k + f));
            return tweener;
        }

        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            return DOTween.Sequence().AppendInterval(delay).OnComplete(callback).SetUpdate(ignoreTimeScale);
        }
    }
}
