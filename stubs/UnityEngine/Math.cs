// Stands in for the Unity engine (not available here): the vector, rotation and number types of src/.
// Rotations are Unity's: Euler turns about z, then x, then y, in degrees; eulerAngles read 0 to 360.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z = 0)
	{
		public static Vector3 zero => new Vector3();
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Distance(Vector3 a, Vector3 b) => ((N.Vector3)(a - b)).Length();
		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
	}

	public struct Quaternion
	{
		N.Quaternion q;

		Quaternion(N.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

		public static Quaternion Euler(Vector3 e) =>
			new Quaternion(N.Quaternion.CreateFromYawPitchRoll(e.y * Mathf.Deg2Rad, e.x * Mathf.Deg2Rad, e.z * Mathf.Deg2Rad));

		public static Quaternion LookRotation(Vector3 f) =>
			Euler(new Vector3(-MathF.Atan2(f.y, MathF.Sqrt(f.x * f.x + f.z * f.z)), MathF.Atan2(f.x, f.z)) * Mathf.Rad2Deg);

		public static Quaternion Inverse(Quaternion r) => new Quaternion(N.Quaternion.Inverse(r.q));
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
		public static Vector3 operator *(Quaternion r, Vector3 v) => N.Vector3.Transform(v, r.q);

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = this * new Vector3(0, 0, 1), r = this * new Vector3(1, 0, 0), u = this * new Vector3(0, 1, 0);
				return new Vector3(Angle(MathF.Asin(Math.Clamp(-f.y, -1f, 1f))), Angle(MathF.Atan2(f.x, f.z)), Angle(MathF.Atan2(r.y, u.y)));
			}
		}

		static float Angle(float radians) => (radians * Mathf.Rad2Deg % 360 + 360) % 360;
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity, Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
	}

	public record struct Rect(float x, float y, float width, float height);

	public record struct Color(float r, float g, float b)
	{
		public static Color yellow => new Color(1, 1, 0);
		public static Color blue => new Color(0, 0, 1);
	}
}
