// Stand-in for DOTween (DG.Tweening): Sequence, a timeline of nested tweens, intervals and callbacks, written for this project.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    /// <summary>
    /// This stub offers only Append, Join, Insert, AppendInterval and AppendCallback. DOTween's
    /// Sequence also has Prepend, PrependInterval, PrependCallback and InsertCallback.
    /// </summary>
    public sealed class Sequence : Tween
    {
        class Item
        {
            public double Start;
            public int Order;
            public Tween Tween;
            public TweenCallback Callback;
            public bool Fired;
        }

        readonly List<Item> _items = new List<Item>();
        double _lastInsertStart;
        double _intervalEnd;
        int _currentLoop;
        double _lastTime;

        internal Sequence()
        {
        }

        internal override Ease UnsetEase => Ease.Linear;

        internal override double LoopDuration
        {
            get
            {
                var d = _intervalEnd;
                foreach (var item in _items)
                {
                    d = Math.Max(d, item.Tween != null ? item.Start + item.Tween.NestedLength : item.Start);
                }
                return d;
            }
        }

        public Sequence Append(Tween t)
        {
            return Insert((float)LoopDuration, t);
        }

        public Sequence Join(Tween t)
        {
            return Insert((float)_lastInsertStart, t);
        }

        public Sequence Insert(float atPosition, Tween t)
        {
            // DOTween stops accepting additions once a sequence is inactive or has started
            // playing. This stub adds to a sequence in any state and checks only the tween being
            // added.
            if (t == null || !t._active || t._parent != null || t == this)
            {
                return this;
            }
            t._parent = this;
            t._isPlaying = false;
            TweenManager.Unregister(t);
            _lastInsertStart = atPosition;
            AddItem(new Item { Start = atPosition, Tween = t });
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            _intervalEnd = LoopDuration + Math.Max(0, interval);
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            var at = LoopDuration;
            _lastInsertStart = at;
            AddItem(new Item { Start = at, Callback = callback });
            return this;
        }

        void AddItem(Item item)
        {
            item.Order = _items.Count;
            _items.Add(item);
            // Kept in timeline order; items at the same time stay in the order they were added.
            _items.Sort((a, b) => a.Start != b.Start ? a.Start.CompareTo(b.Start) : a.Order.CompareTo(b.Order));
        }

        internal override void Render(double from, double to)
        {
            var d = LoopDuration;
            Locate(to, out var loop, out var position);
            if (loop > _currentLoop)
            {
                for (var l = _currentLoop; l < loop; l++)
                {
                    Move(Physical(l, d, d), d);
                    if (!_active)
                    {
                        return;
                    }
                    if (_loopType != LoopType.Yoyo)
                    {
                        Rewind();
                        if (!_active)
                        {
                            return;
                        }
                    }
                }
            }
            _currentLoop = loop;
            Move(Physical(loop, position, d), d);
        }

        double Physical(int loop, double position, double d)
        {
            return _loopType == LoopType.Yoyo && loop % 2 == 1 ? d - position : position;
        }

        /// <summary>Back to the start of the timeline for a new loop: nested tweens to their start values, callbacks armed again.</summary>
        void Rewind()
        {
            for (var i = _items.Count - 1; i >= 0; i--)
            {
                var item = _items[i];
                item.Fired = false;
                if (item.Tween != null && item.Tween._started)
                {
                    item.Tween.GotoFull(0);
                    if (!_active)
                    {
                        return;
                    }
                }
            }
            _lastTime = 0;
        }

        void Move(double physical, double d)
        {
            var now = d > 0 ? d * EaseCurves.Evaluate(_ease, _easeCurve, UnsetEase, physical / d) : 0;
            var previous = _lastTime;
            _lastTime = now;
            // A copy, since callbacks may change the sequence.
            var items = _items.ToArray();
            if (now >= previous)
            {
                foreach (var item in items)
                {
                    if (!_active)
                    {
                        return;
                    }
                    if (now < item.Start)
                    {
                        continue;
                    }
                    if (item.Callback != null || item.Tween == null)
                    {
                        if (!item.Fired)
                        {
                            item.Fired = true;
                            item.Callback?.Invoke();
                        }
                        continue;
                    }
                    var tween = item.Tween;
                    var length = tween.NestedLength;
                    var local = Math.Min(now - item.Start, length);
                    if (tween._isComplete && local >= length)
                    {
                        continue;
                    }
                    tween.GotoNested(local);
                }
            }
            else
            {
                for (var i = items.Length - 1; i >= 0; i--)
                {
                    if (!_active)
                    {
                        return;
                    }
                    var item = items[i];
                    if (item.Tween == null)
                    {
                        if (now < item.Start)
                        {
                            item.Fired = false;
                        }
                        continue;
                    }
                    if (!item.Tween._started)
                    {
                        continue;
                    }
                    item.Tween.GotoNested(Math.Min(now - item.Start, item.Tween.NestedLength));
                }
            }
        }

        internal override void OnKilled()
        {
            foreach (var item in _items)
            {
                item.Tween?.Deactivate();
            }
        }

        internal override void Deactivate()
        {
            base.Deactivate();
            OnKilled();
        }
    }
}
