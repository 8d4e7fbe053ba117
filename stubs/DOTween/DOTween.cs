// Stand-in for DOTween (DG.Tweening): the DOTween static entry points, written for this project.
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public interface IDOTweenInit
    {
    }

    public static class DOTween
    {
        sealed class Settings : IDOTweenInit
        {
        }

        public static IDOTweenInit Init()
        {
            TweenManager.EnsureComponent();
            return new Settings();
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            var start = default(Color);
            var change = default(Color);
            var tweener = new Tweener(duration, null);
            tweener._startup = () =>
            {
                start = getter();
                change = tweener._isRelative ? endValue : Shortcuts.Sub(endValue, start);
            };
            tweener._setter = (f, k) => setter(Shortcuts.Add(start, change, k + f));
            return tweener;
        }

        /// <summary>Kills the top-level tweens whose target is the given object; complete runs them to their end first.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            var count = 0;
            foreach (var tween in TweenManager.Snapshot())
            {
                if (tween._active && tween._parent == null && Equals(tween._target, targetOrId))
                {
                    tween.Kill(complete);
                    count++;
                }
            }
            return count;
        }

        /// <summary>Kills every tween without calling any callback (between games).</summary>
        public static void Clear(bool destroy = false)
        {
            TweenManager.Clear(destroy);
        }
    }
}
