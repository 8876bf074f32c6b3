// Stand-in for DOTween's Ease and its easing curves.
using System;

namespace DG.Tweening
{
    public enum Ease
    {
        Unset,
        Linear,
        InSine, OutSine, InOutSine,
        InQuad, OutQuad, InOutQuad,
        InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart,
        InQuint, OutQuint, InOutQuint,
        InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic,
        InBack, OutBack, InOutBack,
        InBounce, OutBounce, InOutBounce,
    }

    internal static class EaseManager
    {
        /// <summary>
        /// Eased share (0 at the start, 1 at the end) of a time share t in 0..1. Each family is
        /// written as its In curve; Out mirrors it and InOut joins the two halves.
        /// </summary>
        public static float Evaluate(Ease ease, float t)
        {
            if (ease == Ease.Unset)
            {
                ease = DOTween.defaultEaseType;
            }
            if (ease == Ease.Linear || ease < Ease.Unset || ease > Ease.InOutBounce)
            {
                return t;
            }
            // The enum runs In, Out, InOut for each family from InSine on.
            int family = (ease - Ease.InSine) / 3;
            switch ((ease - Ease.InSine) % 3)
            {
                case 0:
                    return In(family, t);
                case 1:
                    return 1 - In(family, 1 - t);
                default:
                    return t < 0.5f ? In(family, 2 * t) / 2 : 1 - In(family, 2 - 2 * t) / 2;
            }
        }

        static float In(int family, float t)
        {
            switch (family)
            {
                case 0:
                    return 1 - (float)Math.Cos(t * Math.PI / 2);
                case 1:
                case 2:
                case 3:
                case 4:
                    // Quad, Cubic, Quart, Quint
                    return (float)Math.Pow(t, family + 1);
                case 5:
                    return t <= 0 ? 0 : (float)Math.Pow(2, 10 * t - 10);
                case 6:
                    return 1 - (float)Math.Sqrt(1 - t * t);
                case 7:
                    if (t <= 0 || t >= 1)
                    {
                        return t <= 0 ? 0 : 1;
                    }
                    // The amplitude and period are fixed in this stub. DOTween takes them from the
                    // arguments given to the tween's SetEase.
                    return -(float)(Math.Pow(2, 10 * t - 10) * Math.Sin((10 * t - 10.75) * (2 * Math.PI / 3)));
                case 8:
                    // The overshoot is fixed at 1.70158 in this stub. DOTween lets SetEase pass a
                    // different overshoot for each tween, and this stub's SetEase has no parameter
                    // for it.
                    const float s = 1.70158f;
                    return t * t * ((s + 1) * t - s);
                default:
                    return 1 - OutBounce(1 - t);
            }
        }

        static float OutBounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1 / d)
            {
                return n * t * t;
            }
            if (t < 2 / d)
            {
                t -= 1.5f / d;
                return n * t * t + 0.75f;
            }
            if (t < 2.5f / d)
            {
                t -= 2.25f / d;
                return n * t * t + 0.9375f;
            }
            t -= 2.625f / d;
            return n * t * t + 0.984375f;
        }
    }
}
