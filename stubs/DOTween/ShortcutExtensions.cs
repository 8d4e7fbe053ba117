// Stand-in for DOTween (DG.Tweening): the shortcut tweens on engine objects (DOScale, DOLocalRotate, DOAnchorPos, DOFade, DOColor …), written for this project.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        // Transform

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            // DOTween also has a DOScale(float) overload for a uniform scale. Only the Vector3
            // form is here.
            return Shortcuts.Vector3Tween(target, duration, () => target.localScale, v => target.localScale = v, endValue, false);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            // DOTween's DOLocalMove also takes a snapping argument. In this stub snapping is
            // always off.
            return Shortcuts.Vector3Tween(target, duration, () => target.localPosition, v => target.localPosition = v, endValue, false);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            var start = Vector3.zero;
            var change = Vector3.zero;
            var tweener = new Tweener(duration, target);
            tweener._startup = () =>
            {
                start = target.localRotation.eulerAngles;
                if (tweener._isRelative)
                {
                    change = endValue;
                }
                else if (mode == RotateMode.FastBeyond360)
                {
                    change = endValue - start;
                }
                else
                {
                    // Fast: each angle turns the short way round.
                    change = new Vector3(Shortcuts.ShortAngle(endValue.x - start.x), Shortcuts.ShortAngle(endValue.y - start.y), Shortcuts.ShortAngle(endValue.z - start.z));
                }
            };
            tweener._setter = (f, k) => target.localRotation = Quaternion.Euler(start + change * (k + f));
            return tweener;
        }

        /// <summary>Moves along the points (the current local position is the first point) at an even speed.</summary>
        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear)
        {
            // DOTween's DOLocalPath also takes a path mode, a resolution and a gizmo colour. Here
            // Catmull-Rom paths are always sampled 10 times per segment, which matches DOTween's
            // default resolution.
            var points = new List<Vector3>();
            var lengths = new List<float>();
            var tweener = new Tweener(duration, target);
            tweener._startup = () =>
            {
                var waypoints = new List<Vector3> { target.localPosition };
                if (path != null)
                {
                    waypoints.AddRange(path);
                }
                Shortcuts.BuildPath(waypoints, pathType, points, lengths);
            };
            tweener._setter = (f, k) => target.localPosition = Shortcuts.PointOnPath(points, lengths, f);
            return tweener;
        }

        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10)
        {
            // DOTween's DOPunchScale also takes an elasticity argument, which this stub does not
            // have.
            var start = Vector3.zero;
            var tweener = new Tweener(duration, target);
            tweener._ease = Ease.Linear;
            tweener._startup = () => start = target.localScale;
            // A swing around the start value that dies away and ends exactly on it.
            tweener._setter = (f, k) => target.localScale = start + punch * (float)(Math.Sin(f * Math.PI * Math.Max(1, vibrato)) * (1 - f));
            return tweener;
        }

        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10)
        {
            // DOTween's DOShakePosition also takes randomness, snapping and fadeOut arguments and
            // shakes the local position. This stub moves the world position and always fades out.
            var start = Vector3.zero;
            var offsets = new List<Vector3>();
            var tweener = new Tweener(duration, target);
            tweener._ease = Ease.Linear;
            tweener._startup = () =>
            {
                start = target.position;
                var count = Math.Max(2, (int)Math.Round(vibrato * duration));
                offsets.Clear();
                offsets.Add(Vector3.zero);
                for (var i = 1; i < count; i++)
                {
                    // Random directions, weaker towards the end.
                    var fade = 1f - (float)i / count;
                    var direction = new Vector3(Shortcuts.RandomSigned(), Shortcuts.RandomSigned(), Shortcuts.RandomSigned());
                    offsets.Add(direction * (strength * fade));
                }
                offsets.Add(Vector3.zero);
            };
            tweener._setter = (f, k) =>
            {
                var scaled = Math.Max(0f, Math.Min(1f, f)) * (offsets.Count - 1);
                var index = Math.Min((int)scaled, offsets.Count - 2);
                var a = offsets[index];
                var b = offsets[index + 1];
                target.position = start + a + (b - a) * (scaled - index);
            };
            return tweener;
        }

        /// <summary>Kills the tweens whose target is this component.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        // RectTransform

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
        {
            // DOTween's DOAnchorPos also takes a snapping argument. In this stub snapping is
            // always off.
            return Shortcuts.Vector2Tween(target, duration, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, false);
        }

        public static Tweener DOAnchorMin(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Shortcuts.Vector2Tween(target, duration, () => target.anchorMin, v => target.anchorMin = v, endValue, snapping);
        }

        public static Tweener DOAnchorMax(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Shortcuts.Vector2Tween(target, duration, () => target.anchorMax, v => target.anchorMax = v, endValue, snapping);
        }

        // CanvasGroup, Graphic (Image), Material

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return Shortcuts.FloatTween(target, duration, () => target.alpha, v => target.alpha = v, endValue);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            var start = default(Color);
            var change = default(Color);
            var tweener = new Tweener(duration, target);
            tweener._startup = () =>
            {
                start = target.color;
                change = tweener._isRelative ? endValue : Shortcuts.Sub(endValue, start);
            };
            tweener._setter = (f, k) => target.color = Shortcuts.Add(start, change, k + f);
            return tweener;
        }

        public static Tweener DOFloat(this Material target, float endValue, string property, float duration)
        {
            return Shortcuts.FloatTween(target, duration, () => target.GetFloat(property), v => target.SetFloat(property, v), endValue);
        }
    }

    /// <summary>Shared building blocks of the shortcut tweens.</summary>
    internal static class Shortcuts
    {
        public static Tweener FloatTween(object target, float duration, Func<float> getter, Action<float> setter, float endValue)
        {
            var start = 0f;
            var change = 0f;
            var tweener = new Tweener(duration, target);
            tweener._startup = () =>
            {
                start = getter();
                change = tweener._isRelative ? endValue : endValue - start;
            };
            tweener._setter = (f, k) => setter(start + change * (k + f));
            return tweener;
        }

        public static Tweener Vector2Tween(object target, float duration, Func<Vector2> getter, Action<Vector2> setter, Vector2 endValue, bool snapping)
        {
            var start = Vector2.zero;
            var change = Vector2.zero;
            var tweener = new Tweener(duration, target);
            tweener._startup = () =>
            {
                start = getter();
                change = tweener._isRelative ? endValue : endValue - start;
            };
            tweener._setter = (f, k) =>
            {
                var v = start + change * (k + f);
                setter(snapping ? new Vector2((float)Math.Round(v.x), (float)Math.Round(v.y)) : v);
            };
            return tweener;
        }

        public static Tweener Vector3Tween(object target, float duration, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, bool snapping)
        {
            var start = Vector3.zero;
            var change = Vector3.zero;
            var tweener = new Tweener(duration, target);
            tweener._startup = () =>
            {
                start = getter();
                change = tweener._isRelative ? endValue : endValue - start;
            };
            tweener._setter = (f, k) =>
            {
                var v = start + change * (k + f);
                setter(snapping ? new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z)) : v);
            };
            return tweener;
        }

        public static Color Sub(Color a, Color b)
        {
            return new Color(a.r - b.r, a.g - b.g, a.b - b.b, a.a - b.a);
        }

        public static Color Add(Color start, Color change, float f)
        {
            return new Color(start.r + change.r * f, start.g + change.g * f, start.b + change.b * f, start.a + change.a * f);
        }

        /// <summary>An angle difference brought into -180..180.</summary>
        public static float ShortAngle(float degrees)
        {
            var a = degrees % 360f;
            if (a > 180f)
            {
                a -= 360f;
            }
            else if (a < -180f)
            {
                a += 360f;
            }
            return a;
        }

        public static float RandomSigned()
        {
            return (float)(TweenManager.Random.NextDouble() * 2 - 1);
        }

        /// <summary>Turns waypoints into a polyline (Catmull-Rom curves sampled 10 times per segment) with cumulative lengths.</summary>
        public static void BuildPath(List<Vector3> waypoints, PathType pathType, List<Vector3> points, List<float> lengths)
        {
            points.Clear();
            lengths.Clear();
            if (pathType == PathType.CatmullRom && waypoints.Count > 2)
            {
                const int resolution = 10;
                for (var i = 0; i < waypoints.Count - 1; i++)
                {
                    var p0 = waypoints[Math.Max(0, i - 1)];
                    var p1 = waypoints[i];
                    var p2 = waypoints[i + 1];
                    var p3 = waypoints[Math.Min(waypoints.Count - 1, i + 2)];
                    for (var s = 0; s < resolution; s++)
                    {
                        points.Add(CatmullRom(p0, p1, p2, p3, (float)s / resolution));
                    }
                }
                points.Add(waypoints[waypoints.Count - 1]);
            }
            else
            {
                points.AddRange(waypoints);
            }
            var total = 0f;
            lengths.Add(0f);
            for (var i = 1; i < points.Count; i++)
            {
                total += (points[i] - points[i - 1]).magnitude;
                lengths.Add(total);
            }
        }

        static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            var t2 = t * t;
            var t3 = t2 * t;
            return (p1 * 2f + (p2 - p0) * t + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * t2 + (p1 * 3f - p0 - p2 * 3f + p3) * t3) * 0.5f;
        }

        /// <summary>The point at the given fraction of the polyline's length.</summary>
        public static Vector3 PointOnPath(List<Vector3> points, List<float> lengths, float fraction)
        {
            if (points.Count == 0)
            {
                return Vector3.zero;
            }
            var total = lengths[lengths.Count - 1];
            if (points.Count == 1 || total <= 0f)
            {
                return points[points.Count - 1];
            }
            var distance = Math.Max(0f, Math.Min(1f, fraction)) * total;
            for (var i = 1; i < points.Count; i++)
            {
                if (distance <= lengths[i])
                {
                    var segment = lengths[i] - lengths[i - 1];
                    if (segment <= 0f)
                    {
                        return points[i];
                    }
                    return points[i - 1] + (points[i] - points[i - 1]) * ((distance - lengths[i - 1]) / segment);
                }
            }
            return points[points.Count - 1];
        }
    }
}
