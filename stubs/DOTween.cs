// Stand-in for DOTween (DG.Tweening): a tween reaches its end value on the next frame
// (Engine.Frame), calling OnUpdate then OnComplete; Kill drops it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public class Tween
	{
		internal Action finish;
		internal TweenCallback onUpdate, onComplete;

		public void Kill(bool complete = false)
		{
			DOTween.pending.Remove(this);
			if (complete) {
				End();
			}
		}

		internal void End()
		{
			finish();
			onUpdate?.Invoke();
			onComplete?.Invoke();
		}
	}

	public class Tweener : Tween { }

	public static class DOTween
	{
		internal static List<Tween> pending = new List<Tween>();

		public static Tweener To<T>(Func<T> getter, Action<T> setter, T endValue, float duration)
		{
			// Unlike DOTween, which eases over duration seconds, this ignores getter and duration
			// and sets endValue at once on the next frame.
			Tweener t = new Tweener { finish = () => setter(endValue) };
			pending.Add(t);
			return t;
		}

		internal static void Step() { Engine.Run(pending, t => t.End()); }
		internal static void KillAll() { pending.Clear(); }
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
		{
			return DOTween.To(() => target.alpha, a => target.alpha = a, endValue, duration);
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
	}
}
