// Replaces the asset-store package DOTween (DG.Tweening, the two local tweens that src/ calls): a
// tween moves its transform a step each frame and ends exactly on the end value.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class TransformTweens
    {
        public static void DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localPosition;
            Tween(target, duration, t => target.localPosition = start + (endValue - start) * t);
        }

        public static void DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            Quaternion start = target.localRotation, end = Quaternion.Euler(endValue);
            Tween(target, duration, t => target.localRotation = t < 1 ? Quaternion.Slerp(start, end, t) : end);
        }

        static void Tween(Transform target, float duration, Action<float> apply)
        {
            TweenStep step = target.gameObject.AddComponent<TweenStep>();
            step.duration = duration;
            step.apply = apply;
        }

        class TweenStep : MonoBehaviour
        {
            public float duration, elapsed;
            public Action<float> apply;

            void Update()
            {
                elapsed += Time.deltaTime;
                float t = Math.Min(1, elapsed / duration);
                apply(t);
                if (t >= 1)
                {
                    Destroy(this);
                }
            }
        }
    }
}
