// Stand-in for Unity's math types (Vector3, Quaternion, Mathf, Color).
// Not Unity: only what the scripts in src/ and the stand-in call, with Unity's meaning.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static float Distance(Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Mathf.Clamp(t, 0, 1);
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		internal Quaternion normalized {
			get {
				// A zero quaternion gives NaN components in this stub, where Unity's normalization
				// returns identity for a magnitude below its epsilon.
				float n = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
				return new Quaternion(x / n, y / n, z / n, w / n);
			}
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		internal static Quaternion Inverse(Quaternion q) {
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		internal static Quaternion Euler(Vector3 e) {
			return Axis(e.y, Vector3.up) * Axis(e.x, Vector3.right) * Axis(e.z, Vector3.forward);
		}

		static Quaternion Axis(float degrees, Vector3 axis) {
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp(t, 0, 1);
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -t : t;
			return new Quaternion(a.x * (1 - t) + b.x * s, a.y * (1 - t) + b.y * s, a.z * (1 - t) + b.z * s, a.w * (1 - t) + b.w * s).normalized;
		}
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
		/// <summary>
		/// Math.Clamp throws when min is above max; Unity's Mathf.Clamp does not throw and returns
		/// one of the bounds instead.
		/// </summary>
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
		public static float Ceil(float f) => (float)Math.Ceiling(f);
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public struct Color {
		public float r, g, b, a;

		public static Color green => new Color { g = 1, a = 1 };
	}
}
