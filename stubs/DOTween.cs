// Stand-in for DOTween: the transform tweens that the game starts, with their ease and loops,
// stepped by the host's frame. A tween ends with its object.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>
	/// Unset and Flash both run at an even pace here.
	/// </summary>
	public enum Ease
	{
		Unset,
		Flash
	}

	public enum LoopType
	{
		Restart
	}

	public class Tween
	{
		internal readonly Transform target;
		internal readonly float duration;
		internal readonly Action<float> apply;
		internal int loops = 1;
		float elapsed;

		internal Tween (Transform target, float duration, Action<float> apply)
		{
			this.target = target;
			this.duration = duration;
			this.apply = apply;
			DOTween.tweens.Add (this);
		}

		/// <summary>
		/// Each loop starts again from the start value; returns false once the last loop is done.
		/// </summary>
		internal bool Step (float seconds)
		{
			if (target.destroyed)
				return false;
			elapsed += seconds;
			if (elapsed >= duration * loops) {
				apply (1);
				return false;
			}
			apply (elapsed % duration / duration);
			return true;
		}
	}

	public static class DOTween
	{
		internal static readonly List<Tween> tweens = new List<Tween> ();

		internal static void Step (float seconds)
		{
			foreach (Tween tween in tweens.ToArray ())
				if (!tween.Step (seconds))
					tweens.Remove (tween);
		}
	}

	public static class ShortcutExtensions
	{
		/// <summary>
		/// Arrives at endValue after numJumps hops of jumpPower height.
		/// </summary>
		public static Tween DOLocalJump (this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
		{
			Vector3 start = target.localPosition;
			return new Tween (target, duration, t => target.localPosition = Vector3.LerpUnclamped (start, endValue, t)
				+ new Vector3 (0, jumpPower * MathF.Abs (MathF.Sin (MathF.PI * numJumps * t)), 0));
		}

		public static Tween DOScale (this Transform target, float endValue, float duration)
		{
			Vector3 start = target.localScale;
			return new Tween (target, duration, t => target.localScale = Vector3.LerpUnclamped (start, new Vector3 (endValue, endValue, endValue), t));
		}
	}

	public static class TweenSettingsExtensions
	{
		public static Tween SetEase (this Tween tween, Ease ease)
		{
			return tween;
		}

		public static Tween SetLoops (this Tween tween, int loops, LoopType loopType)
		{
			tween.loops = loops;
			return tween;
		}
	}
}

namespace DG.Tweening.Plugins.Options
{
	/// <summary>
	/// Only here so that the namespace, which scene1 imports, exists.
	/// </summary>
	internal struct NoOptions
	{
	}
}
