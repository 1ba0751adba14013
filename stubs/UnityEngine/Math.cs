// A stand-in for the Unity engine: its vector, rotation and GUI matrix types, handing the math on to System.Numerics.
// Unity's axes: y up, z forward, and a positive turn about y takes z towards +x.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal N.Vector3 n => new N.Vector3(x, y, z);

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => n.Length();

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.n + b.n);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.n - b.n);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.n * d);
		public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a.n, b.n);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Quaternion
	{
		internal N.Quaternion q;

		internal Quaternion(N.Quaternion q) { this.q = q; }

		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0f, 1f)));

		// The rotation that turns z onto forward, keeping the world's up as up.
		public static Quaternion LookRotation(Vector3 forward)
		{
			float length = forward.magnitude;
			// A zero forward gives identity here silently, where Unity also logs a message.
			if (length == 0) return identity;
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(forward.x, forward.z), -MathF.Asin(forward.y / length), 0));
		}

		// Unity's Euler order (z, then x, then y) is System.Numerics' yaw, pitch, roll.
		internal static Quaternion Euler(Vector3 degrees) => new Quaternion(N.Quaternion.CreateFromYawPitchRoll(degrees.y * MathF.PI / 180, degrees.x * MathF.PI / 180, degrees.z * MathF.PI / 180));

		public static Vector3 operator *(Quaternion rotation, Vector3 v) => new Vector3(N.Vector3.Transform(v.n, rotation.q));
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		internal bool Contains(N.Vector2 p) => p.X >= x && p.X < x + width && p.Y >= y && p.Y < y + height;
	}

	public struct Matrix4x4
	{
		internal N.Matrix4x4 m;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { m = N.Matrix4x4.CreateScale(s.n) * N.Matrix4x4.CreateFromQuaternion(q.q) * N.Matrix4x4.CreateTranslation(pos.n) };
	}
}
