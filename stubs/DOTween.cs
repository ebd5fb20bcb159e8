// Stand-in for the DOTween plugin: just the Image fill tween that Loading plays, run as a
// coroutine in game time.
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tweener : YieldInstruction
    {
        TweenCallback onComplete;

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        /// <summary>
        /// Unlike DOTween, where this waits until the tween ends, a coroutine yielding it here
        /// resumes next frame.
        /// </summary>
        public YieldInstruction WaitForCompletion() => this;

        internal IEnumerator Fill(Image image, float end, float duration)
        {
            float start = image.fillAmount;
            for (float t = 0; t < duration; )
            {
                yield return null;
                t += Time.deltaTime;
                image.fillAmount = Mathf.Lerp(start, end, t / duration);
            }
            onComplete?.Invoke();
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            Tweener tween = new Tweener();
            target.StartCoroutine(tween.Fill(target, endValue, duration));
            return tween;
        }
    }
}
