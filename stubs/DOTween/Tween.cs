// Stand-in for DOTween (DG.Tweening): Tween, the base of tweeners and sequences (timing, loops, callbacks, kill), written for this project.
using System;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// DOTween declares Kill, Complete, Goto, IsPlaying, IsActive and Duration as extension methods
    /// in TweenExtensions. Here they are instance methods on Tween, called the same way.
    /// </summary>
    public abstract class Tween
    {
        internal double _delay;
        internal double _elapsedDelay;
        internal int _loops = 1;
        internal LoopType _loopType = LoopType.Restart;
        internal Ease _ease = Ease.Unset;
        internal AnimationCurve _easeCurve;
        internal bool _isRelative;
        internal bool _isIndependentUpdate;
        internal bool _autoKill = true;
        /// <summary>
        /// DOTween's Tween exposes target as a public field and also has public timeScale and id
        /// fields. Here the target is internal, and there is no timeScale or id.
        /// </summary>
        internal object _target;

        internal TweenCallback _onStart;
        /// <summary>
        /// DOTween's onUpdate, onComplete and onKill are public fields on Tween. Here they are
        /// internal.
        /// </summary>
        internal TweenCallback _onUpdate;
        internal TweenCallback _onComplete;
        internal TweenCallback _onKill;

        internal bool _active = true;
        internal bool _isPlaying = true;
        internal bool _started;
        internal bool _isComplete;
        internal Sequence _parent;
        internal int _createdFrame;
        // Position on the timeline without the delay, loops included.
        internal double _fullPosition;

        internal Tween()
        {
            TweenManager.Register(this);
        }

        /// <summary>Length of one loop.</summary>
        internal abstract double LoopDuration { get; }

        /// <summary>The ease used while the ease is Unset.</summary>
        internal abstract Ease UnsetEase { get; }

        /// <summary>Runs once, when the tween is first reached (start values are taken here).</summary>
        internal virtual void Startup()
        {
        }

        /// <summary>Brings the target to the given full position (delay excluded, clamped to the total duration).</summary>
        internal abstract void Render(double from, double to);

        internal virtual void OnKilled()
        {
        }

        internal double TotalDuration
        {
            get
            {
                var d = LoopDuration;
                if (d <= 0)
                {
                    return 0;
                }
                return _loops < 0 ? double.PositiveInfinity : d * Math.Max(1, _loops);
            }
        }

        /// <summary>The time this tween takes inside a sequence: delay plus all loops (an endless one counts once).</summary>
        internal double NestedLength
        {
            get
            {
                var total = TotalDuration;
                return _delay + (double.IsInfinity(total) ? LoopDuration : total);
            }
        }

        internal void Locate(double full, out int loop, out double position)
        {
            var d = LoopDuration;
            if (d <= 0 || full >= TotalDuration)
            {
                loop = _loops < 0 ? 0 : Math.Max(1, _loops) - 1;
                position = Math.Max(0, d);
                return;
            }
            loop = (int)Math.Floor(full / d);
            position = full - loop * d;
            if (position < 0)
            {
                position = 0;
            }
        }

        internal void GotoFull(double target)
        {
            if (!_active)
            {
                return;
            }
            if (target < 0)
            {
                target = 0;
            }
            if (!_started)
            {
                _started = true;
                Startup();
                _onStart?.Invoke();
                if (!_active)
                {
                    return;
                }
            }
            var total = TotalDuration;
            var complete = target >= total;
            if (complete)
            {
                target = total;
            }
            var from = _fullPosition;
            _fullPosition = target;
            Render(from, target);
            if (!_active)
            {
                return;
            }
            _onUpdate?.Invoke();
            if (!_active)
            {
                return;
            }
            if (complete)
            {
                if (!_isComplete)
                {
                    _isComplete = true;
                    _onComplete?.Invoke();
                }
            }
            else
            {
                _isComplete = false;
            }
        }

        /// <summary>Moves a tween nested in a sequence to a time counted from its place there (its delay included).</summary>
        internal void GotoNested(double time)
        {
            var inner = time - _delay;
            if (inner < 0)
            {
                if (_started)
                {
                    GotoFull(0);
                }
                return;
            }
            GotoFull(inner);
        }

        /// <summary>One frame step of a top-level tween.</summary>
        internal void Advance(double dt)
        {
            if (_elapsedDelay < _delay)
            {
                _elapsedDelay += dt;
                if (_elapsedDelay < _delay)
                {
                    return;
                }
                dt = _elapsedDelay - _delay;
                _elapsedDelay = _delay;
            }
            GotoFull(_fullPosition + dt);
            if (_active && _isComplete)
            {
                _isPlaying = false;
                if (_autoKill)
                {
                    KillInternal();
                }
            }
        }

        void CompleteInternal()
        {
            if (_isComplete || double.IsInfinity(TotalDuration))
            {
                return;
            }
            _elapsedDelay = _delay;
            GotoFull(TotalDuration);
            if (_active)
            {
                _isPlaying = false;
            }
        }

        internal void KillInternal()
        {
            if (!_active)
            {
                return;
            }
            _active = false;
            _isPlaying = false;
            TweenManager.Unregister(this);
            OnKilled();
            _onKill?.Invoke();
        }

        /// <summary>Deactivates without any callback (used for nested tweens and DOTween.Clear).</summary>
        internal virtual void Deactivate()
        {
            _active = false;
            _isPlaying = false;
        }

        public void Kill(bool complete = false)
        {
            if (!_active || _parent != null)
            {
                return;
            }
            if (complete)
            {
                CompleteInternal();
                if (!_active)
                {
                    return;
                }
            }
            KillInternal();
        }

        public void Complete()
        {
            if (!_active || _parent != null)
            {
                return;
            }
            CompleteInternal();
            if (_active && _isComplete && _autoKill)
            {
                KillInternal();
            }
        }

        public void Goto(float to, bool andPlay = false)
        {
            if (!_active || _parent != null)
            {
                return;
            }
            _elapsedDelay = _delay;
            GotoFull(to);
            if (_active)
            {
                _isPlaying = andPlay && !_isComplete;
            }
        }

        internal void RestartInternal(bool includeDelay)
        {
            if (!_active || _parent != null)
            {
                return;
            }
            _elapsedDelay = includeDelay ? 0 : _delay;
            if (_started)
            {
                GotoFull(0);
            }
            _isComplete = false;
            _isPlaying = _active;
        }

        public bool IsPlaying()
        {
            return _active && _isPlaying;
        }

        public bool IsActive()
        {
            return _active;
        }

        public float Duration(bool includeLoops = true)
        {
            return (float)(includeLoops ? TotalDuration : LoopDuration);
        }
    }
}
