// Stand-in for the Unity engine so the game scripts can run without it:
// vectors, colours, Mathf, Random and Debug.
using System;
using System.Globalization;

namespace UnityEngine;

public struct Vector2
{
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }

	public static Vector2 zero => new Vector2(0f, 0f);
	public float sqrMagnitude => x * x + y * y;
	public float magnitude => (float)Math.Sqrt(sqrMagnitude);

	public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
	public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

	public override bool Equals(object other) => other is Vector2 v && x.Equals(v.x) && y.Equals(v.y);
	public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() << 2);
	public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
}

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

	public static Vector3 zero => new Vector3(0f, 0f, 0f);
	public static Vector3 one => new Vector3(1f, 1f, 1f);

	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

	public override bool Equals(object other) => other is Vector3 v && x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);
	public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
	public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
}

public struct Color
{
	public float r, g, b, a;
	public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

	public static Color white => new Color(1f, 1f, 1f);
	public static Color red => new Color(1f, 0f, 0f);

	/// <summary>
	/// Colours are equal here only when all four channels match exactly, whereas Unity's == treats
	/// colours within a tiny distance of each other as equal.
	/// </summary>
	public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
	public static bool operator !=(Color x, Color y) => !(x == y);
	public override bool Equals(object other) => other is Color c && this == c;
	public override int GetHashCode() => r.GetHashCode() ^ (g.GetHashCode() << 2) ^ (b.GetHashCode() >> 2) ^ (a.GetHashCode() >> 1);
	public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
}

public struct Color32
{
	public byte r, g, b, a;
	public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

	public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	public static implicit operator Color32(Color c) => new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a));
	static byte Byte(float v) => (byte)Math.Round(Mathf.Clamp01(v) * 255f);
	public override string ToString() => string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
}

public static class Mathf
{
	public static float Max(float a, float b) => a > b ? a : b;
	public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	public static float Clamp01(float value) => Clamp(value, 0f, 1f);
}

public static class Random
{
	static System.Random s_rng = new System.Random();

	/// <summary>
	/// A reversed range (maxExclusive below minInclusive) gives minInclusive here, whereas Unity
	/// draws a value from between the two bounds.
	/// </summary>
	public static int Range(int minInclusive, int maxExclusive) =>
		maxExclusive <= minInclusive ? minInclusive : s_rng.Next(minInclusive, maxExclusive);
}

public static class Debug
{
	/// <summary>
	/// Messages go to standard output, and warnings, errors and exceptions to standard error, each
	/// with a bracketed prefix, in place of Unity's console.
	/// </summary>
	public static void Log(object message) => Console.Out.WriteLine("[Log] " + message);
	public static void LogWarning(object message) => Console.Error.WriteLine("[Warning] " + message);
	public static void LogError(object message) => Console.Error.WriteLine("[Error] " + message);
	public static void LogException(Exception exception) => Console.Error.WriteLine("[Exception] " + exception);
}
