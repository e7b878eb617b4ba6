// Stand-in for DOTween so the game scripts can run without it: linear tweens with a delay and a
// completion callback, advanced by the engine stand-in's frame loop (EngineHost.Tick).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening;

public delegate void DOSetter<in T>(T pNewValue);
public delegate void TweenCallback();

public class Tween
{
	internal float delay, duration, elapsed;
	internal bool started, dead;
	internal Action begin;
	internal Action<float> apply;
	internal TweenCallback onComplete;

	public object target { get; internal set; }

	/// <summary>Stops the tween; with complete it first jumps to the end and fires OnComplete.</summary>
	public void Kill(bool complete = false)
	{
		if (dead) return;
		dead = true;
		if (!complete) return;
		if (!started)
		{
			started = true;
			begin?.Invoke();
		}
		apply(1f);
		onComplete?.Invoke();
	}

	// Advances by dt and marks itself dead once finished.
	internal void Advance(float dt)
	{
		if (delay > 0f)
		{
			delay -= dt;
			if (delay > 1e-6f) return;
			dt = Math.Max(0f, -delay);
			delay = 0f;
		}
		if (!started)
		{
			started = true;
			begin?.Invoke();
		}
		elapsed += dt;
		float p = duration <= 0f ? 1f : elapsed / duration;
		if (p >= 1f - 1e-5f) p = 1f;
		apply(p);
		if (p < 1f) return;
		dead = true;
		onComplete?.Invoke();
	}
}

public class Tweener : Tween { }

public static class TweenSettingsExtensions
{
	public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
	{
		t.onComplete = action;
		return t;
	}

	public static T SetDelay<T>(this T t, float delay) where T : Tween
	{
		t.delay = delay;
		return t;
	}
}

public static class DOTween
{
	static readonly List<Tween> s_tweens = new List<Tween>();

	/// <summary>Calls the setter each frame with a value going linearly from start to end.</summary>
	public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration) =>
		Add(null, duration, null, p => setter(p >= 1f ? endValue : startValue + (endValue - startValue) * p));

	/// <summary>Kills the tweens of that target; returns how many.</summary>
	public static int Kill(object targetOrId, bool complete = false)
	{
		if (targetOrId == null) return 0;
		int count = 0;
		foreach (var t in s_tweens.ToArray())
			if (!t.dead && Equals(t.target, targetOrId))
			{
				t.Kill(complete);
				count++;
			}
		return count;
	}

	internal static Tweener Add(object target, float duration, Action begin, Action<float> apply)
	{
		var t = new Tweener { target = target, duration = duration, begin = begin, apply = apply };
		s_tweens.Add(t);
		return t;
	}

	internal static void Step(float dt)
	{
		foreach (var t in s_tweens.ToArray())
		{
			if (t.dead) continue;
			if (t.target is UnityEngine.Object o && !o)
			{
				t.dead = true;
				continue;
			}
			try { t.Advance(dt); }
			catch (Exception e)
			{
				t.dead = true;
				Debug.LogException(e);
			}
		}
		s_tweens.RemoveAll(t => t.dead);
	}

	internal static void Clear() => s_tweens.Clear();
}

public static class ShortcutExtensions
{
	/// <summary>Fades the group's alpha from its value when the tween starts (after any delay) to endValue.</summary>
	public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
	{
		float from = 0f;
		return DOTween.Add(target, duration, () => from = target.alpha,
			p => target.alpha = p >= 1f ? endValue : from + (endValue - from) * p);
	}
}
