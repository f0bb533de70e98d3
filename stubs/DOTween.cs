// Stand-in for DOTween, with only what the project calls: linear tweens that frames advance.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum RotateMode
    {
        FastBeyond360
    }

    public class Tween : MonoBehaviour
    {
        internal float duration, elapsed;
        internal Action<float> apply;

        void Update()
        {
            elapsed = Math.Min(elapsed + Time.deltaTime, duration);
            apply(elapsed / duration);
            enabled = elapsed < duration;
        }
    }

    public static class ShortcutExtensions
    {
        public static void DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            var from = target.localEulerAngles;
            Play(target, duration, k => target.localEulerAngles = new Vector3(from.x + (endValue.x - from.x) * k, from.y + (endValue.y - from.y) * k, from.z + (endValue.z - from.z) * k));
        }

        public static void DOLocalMoveZ(this Transform target, float endValue, float duration)
        {
            var from = target.localPosition.z;
            Play(target, duration, k => target.localPosition.z = from + (endValue - from) * k);
        }

        public static void DOKill(this Transform target)
        {
            foreach (var tween in Tween.FindObjectsOfType<Tween>(true))
            {
                if (tween.transform == target)
                {
                    tween.enabled = false;
                }
            }
        }

        static void Play(Transform target, float duration, Action<float> apply)
        {
            var tween = target.gameObject.AddComponent<Tween>();
            tween.duration = duration;
            tween.apply = apply;
        }
    }
}
