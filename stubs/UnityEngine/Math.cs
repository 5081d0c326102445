// Stand-in for the Unity engine's math types (Vector2, Vector3, Quaternion, Color, Mathf):
// only what the game's scripts and the other stand-ins use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3 (0, 0, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 (float x, float y) : this (x, y, 0)
		{
		}

		public float magnitude { get { return MathF.Sqrt (x * x + y * y + z * z); } }

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		/// <summary>
		/// t may leave 0 to 1, so an elastic or spring ease can overshoot.
		/// </summary>
		public static Vector3 LerpUnclamped (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * t;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	/// <summary>
	/// A real rotation. Euler angles turn about z, then x, then y, in degrees.
	/// </summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		static Quaternion Axis (float ax, float ay, float az, float degrees)
		{
			float half = degrees * MathF.PI / 360f;
			float s = MathF.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, MathF.Cos (half));
		}

		/// <summary>
		/// Each angle comes back between -180 and 180.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				const float deg = 180f / MathF.PI;
				float ex = MathF.Asin (Math.Clamp (2 * (w * x - y * z), -1f, 1f));
				float ey = MathF.Atan2 (2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				float ez = MathF.Atan2 (2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3 (ex * deg, ey * deg, ez * deg);
			}
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		/// <summary>
		/// Wraps t into 0 to length: Repeat(1.25, 1) is 0.25 and Repeat(-0.25, 1) is 0.75.
		/// </summary>
		public static float Repeat (float t, float length)
		{
			return Clamp (t - MathF.Floor (t / length) * length, 0, length);
		}
	}
}
