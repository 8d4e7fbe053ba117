// Stand-in for DOTween (DG.Tweening): the chainable settings and controls (SetEase, SetLoops, OnComplete, Play …), written for this project.
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t._ease = ease;
            t._easeCurve = null;
            return t;
        }

        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            t._ease = Ease.INTERNAL_Custom;
            t._easeCurve = animCurve;
            return t;
        }

        /// <summary>
        /// DOTween turns any loop count below -1 into -1 (infinite) and ignores SetLoops once the
        /// tween has started; this stub changes only 0 into 1, keeps every other count as given and
        /// accepts the call at any time.
        /// </summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t._loops = loops == 0 ? 1 : loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t._loops = loops == 0 ? 1 : loops;
            t._loopType = loopType;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (!t._started)
            {
                t._delay = System.Math.Max(0, delay);
            }
            return t;
        }

        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween
        {
            if (!t._started)
            {
                t._isRelative = isRelative;
            }
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t._isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween
        {
            t._autoKill = autoKillOnCompletion;
            return t;
        }

        // A later call replaces the earlier callback.
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t._onStart = action;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t._onUpdate = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t._onComplete = action;
            return t;
        }

        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween
        {
            t._onKill = action;
            return t;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            if (t._active && t._parent == null && !t._isComplete)
            {
                t._isPlaying = true;
            }
            return t;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t._active && t._parent == null)
            {
                t._isPlaying = false;
            }
            return t;
        }

        public static T Restart<T>(this T t, bool includeDelay = true) where T : Tween
        {
            t.RestartInternal(includeDelay);
            return t;
        }
    }
}
