// Stand-in for the engine's player loop, which the example and the tests drive. Awake runs when a
// component is added (GameObject.AddComponent); Frame() is one frame: Start for behaviours not yet
// started, then the due Invokes, Update, pending tweens and coroutines, each run to its end.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Action> invokes = new List<Action>();
		internal static List<IEnumerator> coroutines = new List<IEnumerator>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void Frame()
		{
			List<MonoBehaviour> live = behaviours.FindAll(b => b.enabled && b.gameObject.activeSelf);
			foreach (MonoBehaviour b in live) {
				if (started.Add(b)) {
					Call(b, "Start");
				}
			}
			Run(invokes, a => a());
			foreach (MonoBehaviour b in live) {
				Call(b, "Update");
			}
			DG.Tweening.DOTween.Step();
			Run(coroutines, c => { while (c.MoveNext()) { } });
		}

		// A new scene: the old one's behaviours, calls and tweens are dropped.
		public static void Clear()
		{
			behaviours.Clear();
			started.Clear();
			invokes.Clear();
			coroutines.Clear();
			DG.Tweening.DOTween.KillAll();
		}

		internal static void Run<T>(List<T> due, Action<T> run)
		{
			List<T> now = new List<T>(due);
			due.Clear();
			now.ForEach(run);
		}

		// A behaviour's method by name, with no arguments, public or not.
		internal static void Call(object target, string method)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			target.GetType().GetMethod(method, flags, null, Type.EmptyTypes, null)?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
