// Plain stand-in for the Unity engine, not Unity's code: the vector, rotation and number helpers that
// the scripts call. Angles are in degrees; Euler turns about z, then x, then y, as the engine does.
using System;
using System.Globalization;

namespace UnityEngine {

public struct Vector2 {
	public float x, y;

	public Vector2 (float x, float y) {
		this.x = x;
		this.y = y;
	}

	public static Vector2 up { get { return new Vector2(0, 1); } }

	/// <summary>
	/// The unsigned angle between the two, 0 to 180.
	/// </summary>
	public static float Angle (Vector2 from, Vector2 to) {
		double norms = Math.Sqrt((from.x * from.x + from.y * from.y) * (to.x * to.x + to.y * to.y));
		if (norms == 0) return 0f;
		return (float)(Math.Acos(Math.Clamp((from.x * to.x + from.y * to.y) / norms, -1, 1)) * 180 / Math.PI);
	}

	public static float Distance (Vector2 a, Vector2 b) {
		return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
	}

	public static implicit operator Vector2 (Vector3 v) {
		return new Vector2(v.x, v.y);
	}
}

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
	public static Vector3 one { get { return new Vector3(1, 1, 1); } }

	public Vector3 normalized {
		get {
			float length = (float)Math.Sqrt(x * x + y * y + z * z);
			return length > 0f ? this * (1f / length) : zero;
		}
	}

	public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

	public override string ToString () {
		return "(" + Text(x) + ", " + Text(y) + ", " + Text(z) + ")";
	}

	/// <summary>
	/// Two decimals at most, and no "-0".
	/// </summary>
	static string Text (float f) {
		return (Math.Round(f, 2) + 0.0).ToString(CultureInfo.InvariantCulture);
	}
}

public struct Quaternion {
	public float x, y, z, w;

	public Quaternion (float x, float y, float z, float w) {
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}

	public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

	public static Quaternion Euler (float x, float y, float z) {
		return Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);
	}

	static Quaternion Turn (float ax, float ay, float az, float degrees) {
		double half = degrees * Math.PI / 360;
		float s = (float)Math.Sin(half);
		return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
	}

	/// <summary>
	/// Each angle in 0..360.
	/// </summary>
	public Vector3 eulerAngles {
		get {
			double ex = Math.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1));
			double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
			double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
			return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
		}
	}

	static float Degrees (double radians) {
		return (float)((radians * 180 / Math.PI + 360) % 360);
	}

	public static Quaternion operator * (Quaternion a, Quaternion b) {
		return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
		                      a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
		                      a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
		                      a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public static Vector3 operator * (Quaternion q, Vector3 v) {
		Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
		return new Vector3(r.x, r.y, r.z);
	}
}

public static class Mathf {
	public static int RoundToInt (float f) { return (int)Math.Round(f); }
	public static float Abs (float f) { return Math.Abs(f); }
	public static float Min (float a, float b) { return Math.Min(a, b); }
	public static int Max (int a, int b) { return Math.Max(a, b); }
	public static bool Approximately (float a, float b) { return Math.Abs(a - b) < 1e-6f; }
}

public static class Random {
	static System.Random random = new System.Random();

	/// <summary>
	/// From min up to, not including, max.
	/// </summary>
	public static int Range (int min, int max) { return random.Next(min, max); }
}
}
