// Stand-in for DOTween (DG.Tweening): Tweener, a tween of one value from its start to an end, written for this project.
using System;

namespace DG.Tweening
{
    public sealed class Tweener : Tween
    {
        readonly double _duration;
        // Takes the start values when the tween is first reached.
        internal Action _startup;
        // Receives the eased progress (may leave 0..1) and, for LoopType.Incremental, the number of finished loops.
        internal Action<float, int> _setter;

        internal Tweener(float duration, object target)
        {
            _duration = Math.Max(0, duration);
            _target = target;
        }

        internal override double LoopDuration => _duration;

        internal override Ease UnsetEase => Ease.OutQuad;

        internal override void Startup()
        {
            _startup?.Invoke();
        }

        internal override void Render(double from, double to)
        {
            Locate(to, out var loop, out var position);
            var fraction = _duration > 0 ? position / _duration : 1;
            if (_loopType == LoopType.Yoyo && loop % 2 == 1)
            {
                fraction = 1 - fraction;
            }
            var eased = EaseCurves.Evaluate(_ease, _easeCurve, UnsetEase, fraction);
            _setter?.Invoke(eased, _loopType == LoopType.Incremental ? loop : 0);
        }
    }
}
