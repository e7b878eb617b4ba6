// Stand-in for the Unity engine so the game scripts can run without it:
// input state set by the host, PlayerPrefs in memory, the application's data folder, screenshots,
// cameras, canvases, and audio sources that only record what they play.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine;

public enum KeyCode
{
	None, Escape, Return, Space, Backspace, Tab,
	A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
	Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
	UpArrow, DownArrow, LeftArrow, RightArrow, Mouse0,
}

public struct Touch
{
	public Vector2 position { get; set; }
	public Vector2 deltaPosition { get; set; }
}

/// <summary>Read by the scripts; the host (EngineHost) sets it.</summary>
public static class Input
{
	static bool s_held, s_down;
	static readonly HashSet<KeyCode> s_keysDown = new HashSet<KeyCode>();
	static Touch[] s_touches = new Touch[0];

	public static Vector3 mousePosition { get; private set; }
	/// <summary>
	/// Only the left button (0) is tracked, so any other button always reads as not pressed, unlike
	/// Unity.
	/// </summary>
	public static bool GetMouseButtonDown(int button) => button == 0 && s_down;
	public static bool GetMouseButton(int button) => button == 0 && s_held;
	public static int touchCount => s_touches.Length;
	public static Touch GetTouch(int index) => s_touches[index];
	public static bool GetKeyDown(KeyCode key) => s_keysDown.Contains(key) || (key == KeyCode.Mouse0 && s_down);

	internal static void SetMouse(Vector2 position, bool pressed)
	{
		mousePosition = position;
		if (pressed && !s_held) s_down = true;
		s_held = pressed;
	}

	internal static void PressKey(KeyCode key) => s_keysDown.Add(key);
	internal static void SetTouches(Touch[] touches) => s_touches = touches;
	internal static void EndFrame() { s_down = false; s_keysDown.Clear(); }

	internal static void Reset()
	{
		EndFrame();
		s_held = false;
		s_touches = new Touch[0];
		mousePosition = Vector3.zero;
	}
}

public static class PlayerPrefs
{
	static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();

	public static int GetInt(string key, int defaultValue = 0) => s_values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
	public static float GetFloat(string key, float defaultValue = 0f) => s_values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
	public static void SetInt(string key, int value) => s_values[key] = value;
	public static void SetFloat(string key, float value) => s_values[key] = value;
	public static bool HasKey(string key) => s_values.ContainsKey(key);
	public static void DeleteKey(string key) => s_values.Remove(key);
	public static void DeleteAll() => s_values.Clear();
	/// <summary>
	/// Does nothing: values live in memory only and are lost when the process ends, whereas Unity
	/// writes them to disk.
	/// </summary>
	public static void Save() { }
}

public static class Application
{
	static readonly string s_dataPath = Path.Combine(Path.GetTempPath(), "Engine", "PersistentData");

	public static string persistentDataPath => Directory.CreateDirectory(s_dataPath).FullName;
}

public static class ScreenCapture
{
	// A 1x1 transparent PNG: there is no screen to capture.
	static readonly byte[] s_blankPng = Convert.FromBase64String(
		"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");

	public static void CaptureScreenshot(string filename)
	{
		var path = Path.IsPathRooted(filename) ? filename : Path.Combine(Application.persistentDataPath, filename);
		var dir = Path.GetDirectoryName(path);
		if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
		File.WriteAllBytes(path, s_blankPng);
	}
}

public class Camera : Behaviour { }

public class Canvas : Behaviour
{
	public Camera worldCamera { get; set; }
}

public class CanvasGroup : Component
{
	public float alpha { get; set; } = 1f;
}

public static class RectTransformUtility
{
	// Screen space is the root canvas's space; the camera is ignored (overlay canvas).
	public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
	{
		if (rect == null) return false;
		Vector3 w = rect.position, s = rect.lossyScale;
		Vector2 size = rect.sizeDelta, pivot = rect.pivot;
		// Rotation is ignored, so the rectangle is always axis-aligned here, whereas Unity tests
		// the point against the rotated rectangle.
		float left = w.x - size.x * s.x * pivot.x, right = w.x + size.x * s.x * (1f - pivot.x);
		float bottom = w.y - size.y * s.y * pivot.y, top = w.y + size.y * s.y * (1f - pivot.y);
		return left <= screenPoint.x && screenPoint.x <= right && bottom <= screenPoint.y && screenPoint.y <= top;
	}

	public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
	{
		localPoint = Vector2.zero;
		if (rect == null) return false;
		Vector3 w = rect.position, s = rect.lossyScale;
		localPoint = new Vector2(s.x != 0f ? (screenPoint.x - w.x) / s.x : 0f, s.y != 0f ? (screenPoint.y - w.y) / s.y : 0f);
		return true;
	}
}

/// <summary>There is no sound device: it records what it was asked to play.</summary>
public class AudioSource : Behaviour
{
	public AudioClip clip { get; set; }
	public bool loop { get; set; }
	public bool isPlaying { get; private set; }
	[NonSerialized] public AudioClip lastPlayed;
	[NonSerialized] public int playCount;

	public void Play()
	{
		if (clip == null) return;
		// isPlaying stays true until Stop even when loop is false, because no playback ever ends;
		// in Unity it turns false when the clip finishes.
		isPlaying = true;
		lastPlayed = clip;
		playCount++;
	}

	public void Stop() => isPlaying = false;

	public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
	{
		if (clip == null) return;
		lastPlayed = clip;
		playCount++;
	}
}
