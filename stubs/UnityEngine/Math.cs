// Stand-in for the Unity engine's maths (UnityEngine): vectors, rotations, colours and random
// numbers, with the arithmetic that the game's scripts use.
using System;
using System.Globalization;

namespace UnityEngine {

public struct Vector2 {
	public float x;
	public float y;

	public Vector2 (float x, float y) {
		this.x = x;
		this.y = y;
	}

	public float magnitude {
		get { return (float) Math.Sqrt (x * x + y * y); }
	}

	public void Normalize () {
		float length = magnitude;
		if (length > 1e-5f) {
			x /= length;
			y /= length;
		} else {
			x = y = 0;
		}
	}

	public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
	public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
	public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }

	public override string ToString () {
		return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
	}
}

public struct Vector3 {
	public float x;
	public float y;
	public float z;

	public Vector3 (float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 one { get { return new Vector3 (1, 1, 1); } }

	public float magnitude {
		get { return (float) Math.Sqrt (x * x + y * y + z * z); }
	}

	public static float Distance (Vector3 a, Vector3 b) {
		return (a - b).magnitude;
	}

	public static Vector3 Scale (Vector3 a, Vector3 b) {
		return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z);
	}

	/// <summary>Steps from current toward target by at most maxDistanceDelta, never past it.</summary>
	public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
		Vector3 way = target - current;
		float distance = way.magnitude;
		if (distance <= maxDistanceDelta || distance == 0)
			return target;
		return current + way * (maxDistanceDelta / distance);
	}

	public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
	public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

	/// <summary>Equal when closer than 1e-5, so float noise does not split equal vectors.</summary>
	public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
	public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }

	public override bool Equals (object other) { return other is Vector3 v && this == v; }
	public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () << 2 ^ z.GetHashCode () >> 2; }

	public override string ToString () {
		return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}
}

public struct Quaternion {
	public float x;
	public float y;
	public float z;
	public float w;

	public Quaternion (float x, float y, float z, float w) {
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}

	public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

	static Quaternion Axis (float degrees, float ax, float ay, float az) {
		double half = degrees * Math.PI / 360;
		float s = (float) Math.Sin (half);
		return new Quaternion (ax * s, ay * s, az * s, (float) Math.Cos (half));
	}

	/// <summary>Rotates about z, then x, then y, in degrees.</summary>
	public static Quaternion Euler (Vector3 euler) {
		return Axis (euler.y, 0, 1, 0) * Axis (euler.x, 1, 0, 0) * Axis (euler.z, 0, 0, 1);
	}

	public Vector3 eulerAngles {
		get {
			double sinX = Math.Max (-1, Math.Min (1, 2 * (w * x - y * z)));
			double ex = Math.Asin (sinX);
			double ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
			double ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
			return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
		}
	}

	static float Degrees (double radians) {
		double degrees = radians * 180 / Math.PI;
		degrees = (degrees % 360 + 360) % 360;
		return (float) (Math.Abs (degrees - 360) < 1e-4 ? 0 : degrees);
	}

	public static Quaternion Inverse (Quaternion q) {
		return new Quaternion (-q.x, -q.y, -q.z, q.w);
	}

	static float Dot (Quaternion a, Quaternion b) {
		return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
	}

	public static float Angle (Quaternion a, Quaternion b) {
		float dot = Math.Min (Math.Abs (Dot (a, b)), 1);
		return dot > 0.999999f ? 0 : (float) (Math.Acos (dot) * 2 * 180 / Math.PI);
	}

	/// <summary>Turns from toward to by at most maxDegreesDelta, ending exactly on to.</summary>
	public static Quaternion RotateTowards (Quaternion from, Quaternion to, float maxDegreesDelta) {
		float angle = Angle (from, to);
		if (angle == 0 || maxDegreesDelta >= angle)
			return to;
		float t = maxDegreesDelta / angle;
		float dot = Dot (from, to);
		if (dot < 0) {
			to = new Quaternion (-to.x, -to.y, -to.z, -to.w);
			dot = -dot;
		}
		double theta = Math.Acos (Math.Min (dot, 1));
		float a = (float) (Math.Sin ((1 - t) * theta) / Math.Sin (theta));
		float b = (float) (Math.Sin (t * theta) / Math.Sin (theta));
		return new Quaternion (a * from.x + b * to.x, a * from.y + b * to.y, a * from.z + b * to.z, a * from.w + b * to.w);
	}

	public static Quaternion operator * (Quaternion a, Quaternion b) {
		return new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public static Vector3 operator * (Quaternion q, Vector3 v) {
		Vector3 u = new Vector3 (q.x, q.y, q.z);
		Vector3 t = Cross (u, v) * 2;
		return v + t * q.w + Cross (u, t);
	}

	static Vector3 Cross (Vector3 a, Vector3 b) {
		return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	/// <summary>
	/// q and -q are the same rotation and compare equal here, since Angle takes the absolute dot
	/// product; Unity's == tests the signed dot product, so there they compare unequal.
	/// </summary>
	public static bool operator == (Quaternion a, Quaternion b) { return Angle (a, b) == 0; }
	public static bool operator != (Quaternion a, Quaternion b) { return !(a == b); }
	public override bool Equals (object other) { return other is Quaternion q && this == q; }
	public override int GetHashCode () { return w.GetHashCode (); }
}

public struct Color {
	public float r;
	public float g;
	public float b;
	public float a;

	public Color (float r, float g, float b, float a) {
		this.r = r;
		this.g = g;
		this.b = b;
		this.a = a;
	}

	public override string ToString () {
		return string.Format (CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
	}
}

public static class Mathf {
	public static float Abs (float f) {
		return Math.Abs (f);
	}
}

public static class Random {
	static readonly System.Random source = new System.Random ();

	/// <summary>The maximum is excluded, unless it equals the minimum.</summary>
	public static int Range (int min, int max) {
		return max <= min ? min : source.Next (min, max);
	}

	/// <summary>
	/// The result stays below max here, as NextDouble is below 1; Unity's float Range includes max.
	/// </summary>
	public static float Range (float min, float max) {
		return min + (float) source.NextDouble () * (max - min);
	}
}
}
