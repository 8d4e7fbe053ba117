// Stand-in for DOTween (DG.Tweening): the list of running tweens and the hidden behaviour that steps them every frame, written for this project.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    internal static class TweenManager
    {
        static readonly List<Tween> _tweens = new List<Tween>();
        static DOTweenComponent _component;
        internal static System.Random Random = new System.Random(1);

        internal static void Register(Tween tween)
        {
            EnsureComponent();
            tween._createdFrame = Time.frameCount;
            _tweens.Add(tween);
        }

        internal static void Unregister(Tween tween)
        {
            _tweens.Remove(tween);
        }

        internal static void EnsureComponent()
        {
            // Unity's null check: true also once the object was destroyed (e.g. by Engine.Reset).
            if (_component == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                _component = go.AddComponent<DOTweenComponent>();
            }
        }

        /// <summary>Steps every top-level tween that is playing; tweens made during this frame start on the next one.</summary>
        internal static void Update()
        {
            var frame = Time.frameCount;
            // A copy, since callbacks may start or kill tweens.
            foreach (var tween in _tweens.ToArray())
            {
                if (!tween._active || tween._parent != null || !tween._isPlaying || tween._createdFrame == frame)
                {
                    continue;
                }
                tween.Advance(tween._isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime);
            }
        }

        internal static List<Tween> Snapshot()
        {
            return new List<Tween>(_tweens);
        }

        internal static void Clear(bool destroy)
        {
            foreach (var tween in _tweens.ToArray())
            {
                tween.Deactivate();
            }
            _tweens.Clear();
            Random = new System.Random(1);
            if (destroy && _component != null)
            {
                UnityEngine.Object.Destroy(_component.gameObject);
                _component = null;
            }
        }
    }

    /// <summary>The hidden behaviour on the "[DOTween]" object whose Update steps all tweens.</summary>
    internal sealed class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            TweenManager.Update();
        }
    }
}
