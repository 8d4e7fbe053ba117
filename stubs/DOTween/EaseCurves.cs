// Stand-in for DOTween (DG.Tweening): the ease functions, computed from the standard easing formulas, written for this project.
using System;
using UnityEngine;

namespace DG.Tweening
{
    internal static class EaseCurves
    {
        /// <summary>
        /// The overshoot is fixed for every Back ease here. DOTween passes each tween's own
        /// overshoot, set through SetEase and defaulting to this same number, so a custom overshoot
        /// has no effect in this stub.
        /// </summary>
        const double BackOvershoot = 1.70158;
        /// <summary>
        /// Flash eases always flash twice here, whereas DOTween takes the flash count from the
        /// overshoot given to SetEase.
        /// </summary>
        const int FlashCount = 2;

        /// <summary>Eased progress for a normalized time t in 0..1 (the result may leave 0..1 for Back and Elastic).</summary>
        public static float Evaluate(Ease ease, AnimationCurve curve, Ease unsetEase, double t)
        {
            if (ease == Ease.Unset)
            {
                ease = unsetEase;
            }
            if (ease == Ease.INTERNAL_Custom)
            {
                return curve != null ? curve.Evaluate((float)t) : (float)t;
            }
            return (float)Evaluate(ease, t);
        }

        static double Evaluate(Ease ease, double t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1 - Math.Cos(t * Math.PI / 2);
                case Ease.OutSine: return Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return -(Math.Cos(Math.PI * t) - 1) / 2;
                case Ease.InQuad: return In(t, 2);
                case Ease.OutQuad: return Out(t, 2);
                case Ease.InOutQuad: return InOut(t, 2);
                case Ease.InCubic: return In(t, 3);
                case Ease.OutCubic: return Out(t, 3);
                case Ease.InOutCubic: return InOut(t, 3);
                case Ease.InQuart: return In(t, 4);
                case Ease.OutQuart: return Out(t, 4);
                case Ease.InOutQuart: return InOut(t, 4);
                case Ease.InQuint: return In(t, 5);
                case Ease.OutQuint: return Out(t, 5);
                case Ease.InOutQuint: return InOut(t, 5);
                case Ease.InExpo: return t <= 0 ? 0 : Math.Pow(2, 10 * t - 10);
                case Ease.OutExpo: return t >= 1 ? 1 : 1 - Math.Pow(2, -10 * t);
                case Ease.InOutExpo:
                    if (t <= 0) return 0;
                    if (t >= 1) return 1;
                    return t < 0.5 ? Math.Pow(2, 20 * t - 10) / 2 : (2 - Math.Pow(2, -20 * t + 10)) / 2;
                case Ease.InCirc: return 1 - Math.Sqrt(Math.Max(0, 1 - t * t));
                case Ease.OutCirc: return Math.Sqrt(Math.Max(0, 1 - (t - 1) * (t - 1)));
                case Ease.InOutCirc:
                    return t < 0.5
                        ? (1 - Math.Sqrt(Math.Max(0, 1 - 4 * t * t))) / 2
                        : (Math.Sqrt(Math.Max(0, 1 - Math.Pow(-2 * t + 2, 2))) + 1) / 2;
                // The elastic eases here use fixed constants and ignore a tween's amplitude and
                // period, which DOTween's elastic eases take from SetEase.
                case Ease.InElastic:
                    if (t <= 0) return 0;
                    if (t >= 1) return 1;
                    return -Math.Pow(2, 10 * t - 10) * Math.Sin((t * 10 - 10.75) * (2 * Math.PI / 3));
                case Ease.OutElastic:
                    if (t <= 0) return 0;
                    if (t >= 1) return 1;
                    return Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1;
                case Ease.InOutElastic:
                    if (t <= 0) return 0;
                    if (t >= 1) return 1;
                    return t < 0.5
                        ? -(Math.Pow(2, 20 * t - 10) * Math.Sin((20 * t - 11.125) * (2 * Math.PI / 4.5))) / 2
                        : Math.Pow(2, -20 * t + 10) * Math.Sin((20 * t - 11.125) * (2 * Math.PI / 4.5)) / 2 + 1;
                case Ease.InBack:
                    return (BackOvershoot + 1) * t * t * t - BackOvershoot * t * t;
                case Ease.OutBack:
                    return 1 + (BackOvershoot + 1) * Math.Pow(t - 1, 3) + BackOvershoot * Math.Pow(t - 1, 2);
                case Ease.InOutBack:
                {
                    var c = BackOvershoot * 1.525;
                    return t < 0.5
                        ? Math.Pow(2 * t, 2) * ((c + 1) * 2 * t - c) / 2
                        : (Math.Pow(2 * t - 2, 2) * ((c + 1) * (t * 2 - 2) + c) + 2) / 2;
                }
                case Ease.InBounce: return 1 - OutBounce(1 - t);
                case Ease.OutBounce: return OutBounce(t);
                case Ease.InOutBounce:
                    return t < 0.5 ? (1 - OutBounce(1 - 2 * t)) / 2 : (1 + OutBounce(2 * t - 1)) / 2;
                // Flash eases: the base progress with a back-and-forth flicker on top that vanishes at both ends.
                case Ease.Flash: return t + Flicker(t);
                case Ease.InFlash: return In(t, 2) + Flicker(t);
                case Ease.OutFlash: return Out(t, 2) + Flicker(t);
                case Ease.InOutFlash: return InOut(t, 2) + Flicker(t);
                case Ease.INTERNAL_Zero: return 1;
                default: return t;
            }
        }

        static double In(double t, int power) => Math.Pow(t, power);

        static double Out(double t, int power) => 1 - Math.Pow(1 - t, power);

        static double InOut(double t, int power) =>
            t < 0.5 ? Math.Pow(2, power - 1) * Math.Pow(t, power) : 1 - Math.Pow(-2 * t + 2, power) / 2;

        static double OutBounce(double t)
        {
            const double n = 7.5625;
            const double d = 2.75;
            if (t < 1 / d)
            {
                return n * t * t;
            }
            if (t < 2 / d)
            {
                t -= 1.5 / d;
                return n * t * t + 0.75;
            }
            if (t < 2.5 / d)
            {
                t -= 2.25 / d;
                return n * t * t + 0.9375;
            }
            t -= 2.625 / d;
            return n * t * t + 0.984375;
        }

        static double Flicker(double t) => 0.25 * (1 - t) * Math.Sin(2 * Math.PI * FlashCount * t);
    }
}
