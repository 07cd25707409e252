// Stand-in for DOTween (namespace DG.Tweening), which no registry serves: the one shortcut the rooms
// call, DOLocalMove, moves a transform from where it is to the target over that time as frames run,
// ending exactly on the target.
using System;
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static MonoBehaviour tweens;

        public static void DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            if (tweens == null)
            {
                GameObject runner = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(runner);
                tweens = runner.AddComponent<MonoBehaviour>();
            }
            tweens.StartCoroutine(Move(target, endValue, duration, snapping));
        }

        static IEnumerator Move(Transform target, Vector3 endValue, float duration, bool snapping)
        {
            Vector3 start = target.localPosition;
            float startTime = Time.time;
            float done = 0f;
            while (done < 1f)
            {
                done = Math.Min(1f, (Time.time - startTime) / duration);
                Vector3 position = new Vector3(Step(start.x, endValue.x, done, snapping), Step(start.y, endValue.y, done, snapping), Step(start.z, endValue.z, done, snapping));
                target.localPosition = done < 1f ? position : endValue;
                yield return null;
            }
        }

        static float Step(float from, float to, float done, bool snapping)
        {
            float value = from + (to - from) * done;
            return snapping ? MathF.Round(value) : value;
        }
    }
}
