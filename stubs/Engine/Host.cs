// Stand-in for the Unity engine so the game scripts can run without it:
// the frame loop, life cycle messages, coroutines, cloning, destruction and the host that drives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine;

public static class Time
{
	internal static double s_time;

	public static float deltaTime { get; private set; }
	public static int frameCount { get; private set; }

	internal static void Advance(float dt) { frameCount++; deltaTime = dt; s_time += dt; }
	internal static void Reset() { frameCount = 0; deltaTime = 0f; s_time = 0; }
}

/// <summary>Plays the engine's part: runs frames, feeds input and taps UI objects.</summary>
public static class EngineHost
{
	/// <summary>The root objects of the scene that are alive, in creation order.</summary>
	public static IReadOnlyList<GameObject> Roots => Life.Roots.ToArray();

	/// <summary>One frame: Start then Update, coroutines, tweens, delayed destroys; then the input edges are cleared.</summary>
	public static void Tick(float deltaTime = 1f / 60f)
	{
		Time.Advance(deltaTime);
		var comps = new List<Component>();
		foreach (var root in Life.Roots.ToArray()) Life.Gather(root, comps);
		foreach (var c in comps)
		{
			if (c._started || !Life.Live(c)) continue;
			c._started = true;
			if (Life.Send(c, "Start") is IEnumerator routine && c is MonoBehaviour mb && Life.Live(c)) mb.StartCoroutine(routine);
		}
		foreach (var c in comps)
			if (c._started && Life.Live(c)) Life.Send(c, "Update");
		Life.StepCoroutines();
		DOTween.Step(deltaTime);
		Life.RunDestroys();
		Input.EndFrame();
	}

	/// <summary>A tap: the object's enabled Button is clicked and its Toggle flipped.
	/// Returns whether anything took the tap.</summary>
	public static bool Click(GameObject target)
	{
		if (!Usable(target)) return false;
		bool took = false;
		try
		{
			if (target.Find(typeof(Button)) is Button button && button.isActiveAndEnabled)
			{
				took = true;
				button.onClick.Invoke();
			}
			if (target.Find(typeof(Toggle)) is Toggle toggle && toggle.isActiveAndEnabled)
			{
				took = true;
				toggle.isOn = !toggle.isOn;
			}
		}
		catch (Exception e) { Debug.LogException(e); }
		return took;
	}

	/// <summary>Types into the object's InputField: the text, cut to its characterLimit, replaces the
	/// field's. Returns false when there is no usable field.</summary>
	public static bool TypeText(GameObject target, string text)
	{
		if (!Usable(target) || !(target.Find(typeof(InputField)) is InputField field) || !field.isActiveAndEnabled)
			return false;
		text = text ?? "";
		if (field.characterLimit > 0 && text.Length > field.characterLimit) text = text.Substring(0, field.characterLimit);
		field.text = text;
		return true;
	}

	public static bool TypeText(Component target, string text) => target && TypeText(target.gameObject, text);

	public static void SetMouse(Vector2 position, bool pressed) => Input.SetMouse(position, pressed);
	public static void PressKey(KeyCode key) => Input.PressKey(key);
	public static void SetTouches(params Touch[] touches) => Input.SetTouches(touches);

	/// <summary>Destroys every object; clears PlayerPrefs, tweens, coroutines, input, time and loaded assets.</summary>
	public static void Reset()
	{
		foreach (var root in Life.Roots.ToArray()) Life.DestroyNow(root);
		Life.Clear();
		DOTween.Clear();
		PlayerPrefs.DeleteAll();
		Input.Reset();
		Time.Reset();
		Resources.ClearCache();
		SceneManager.Reset();
	}

	// Alive and active in the hierarchy.
	static bool Usable(GameObject go) => go && go.activeInHierarchy;
}

internal static class Life
{
	internal static readonly List<GameObject> Roots = new List<GameObject>();
	static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
	static readonly List<(Object obj, double due)> s_destroys = new List<(Object, double)>();
	static readonly Dictionary<(Type, string), MethodInfo> s_messages = new Dictionary<(Type, string), MethodInfo>();
	static readonly Assembly s_engine = typeof(Object).Assembly;
	const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

	internal static void Clear() { Roots.Clear(); s_coroutines.Clear(); s_destroys.Clear(); }

	// Calls the script's message (the most derived parameterless method of that name) if it has one;
	// an exception is logged, not thrown.
	internal static object Send(Component c, string message)
	{
		var type = c.GetType();
		if (!s_messages.TryGetValue((type, message), out var m))
		{
			for (var t = type; m == null && t != null && t.Assembly != s_engine; t = t.BaseType)
				m = t.GetMethod(message, Fields, null, Type.EmptyTypes, null);
			s_messages[(type, message)] = m;
		}
		if (m == null) return null;
		try { return m.Invoke(c, null); }
		catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
		return null;
	}

	internal static bool Live(Component c) =>
		!c._destroyed && c._awoken && (c is Behaviour b ? b.isActiveAndEnabled : c.gameObject.activeInHierarchy);

	internal static void Gather(GameObject go, List<Component> into)
	{
		if (!go._active || go._destroyed) return;
		into.AddRange(go._components);
		foreach (var child in go._transform._children) Gather(child.gameObject, into);
	}

	// ---- activation ----

	static void SetEnabled(Component c, bool on)
	{
		if (c._onEnabled == on) return;
		c._onEnabled = on;
		Send(c, on ? "OnEnable" : "OnDisable");
	}

	internal static void Wake(Component c)
	{
		if (!c._awoken)
		{
			c._awoken = true;
			Send(c, "Awake");
		}
		if (!c._destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled)) SetEnabled(c, true);
	}

	internal static void ActivityChanged(GameObject go, bool was)
	{
		bool now = go.activeInHierarchy;
		if (now != was && now) Activate(go);
		else if (now != was) Deactivate(go);
	}

	// The object just became active in the hierarchy: Awake and OnEnable, parents before children.
	internal static void Activate(GameObject go)
	{
		foreach (var c in go._components.ToArray())
			if (!go.activeInHierarchy) return;
			else if (!c._destroyed) Wake(c);
		foreach (var child in go._transform._children.ToArray())
			if (!go.activeInHierarchy) return;
			else if (child.gameObject._active && !child._destroyed) Activate(child.gameObject);
	}

	internal static void Deactivate(GameObject go)
	{
		foreach (var c in go._components.ToArray())
		{
			SetEnabled(c, false);
			if (c is MonoBehaviour mb) StopCoroutines(mb, null);
		}
		foreach (var child in go._transform._children.ToArray())
			if (child.gameObject._active) Deactivate(child.gameObject);
	}

	internal static void EnabledChanged(Behaviour b)
	{
		if (b._awoken && !b._destroyed && b.gameObject.activeInHierarchy) SetEnabled(b, b.enabled);
	}

	// Moves a transform under a parent (or to the scene roots) without any message.
	internal static void LinkRaw(Transform child, Transform parent)
	{
		if (child._parent != null) child._parent._children.Remove(child);
		else Roots.Remove(child.gameObject);
		child._parent = parent;
		if (parent != null) parent._children.Add(child);
		else if (!child.gameObject._asset && !child._destroyed) Roots.Add(child.gameObject);
	}

	// Puts a freshly built, detached object into the scene and wakes it when it is active.
	internal static void Place(GameObject go, Transform parent)
	{
		go._asset = false;
		LinkRaw(go._transform, parent);
		if (go.activeInHierarchy) Activate(go);
	}

	// ---- destruction ----

	internal static void QueueDestroy(Object obj, float delay) => s_destroys.Add((obj, Time.s_time + delay));

	internal static void RunDestroys()
	{
		for (var due = Due(); due.Count > 0; due = Due())
			foreach (var d in due) DestroyNow(d.obj);
	}

	static List<(Object obj, double due)> Due()
	{
		var due = s_destroys.FindAll(d => d.due <= Time.s_time + 1e-6);
		s_destroys.RemoveAll(d => d.due <= Time.s_time + 1e-6);
		return due;
	}

	internal static void DestroyNow(Object obj)
	{
		if (Object.IsNull(obj)) return;
		if (obj is GameObject go)
		{
			if (go.activeInHierarchy) Deactivate(go);
			var tree = new List<GameObject>();
			Tree(go, tree);
			foreach (var g in tree)
				foreach (var c in g._components.ToArray()) Kill(c);
			foreach (var g in tree) g._destroyed = true;
			if (go._transform._parent != null) go._transform._parent._children.Remove(go._transform);
			else Roots.Remove(go);
		}
		else if (obj is Transform) Debug.LogError("Destroying the Transform component of '" + obj.name + "' is not permitted.");
		else if (obj is Component c)
		{
			SetEnabled(c, false);
			Kill(c);
			c.gameObject._components.Remove(c);
		}
		else obj._destroyed = true;
	}

	static void Tree(GameObject go, List<GameObject> into)
	{
		into.Add(go);
		foreach (var child in go._transform._children) Tree(child.gameObject, into);
	}

	static void Kill(Component c)
	{
		if (c._destroyed) return;
		if (c._awoken) Send(c, "OnDestroy");
		c._destroyed = true;
		if (c is MonoBehaviour mb) StopCoroutines(mb, null);
	}

	// ---- coroutines ----

	internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
	{
		if (routine == null) throw new ArgumentNullException(nameof(routine));
		if (!owner.gameObject.activeInHierarchy)
		{
			Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
			return null;
		}
		var co = new Coroutine { owner = owner, routine = routine };
		co.stack.Push(routine);
		s_coroutines.Add(co);
		Step(co);
		return co;
	}

	internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine)
	{
		foreach (var co in s_coroutines)
			if (co.owner == owner && (routine == null || co.routine == routine)) co.done = true;
	}

	internal static void StepCoroutines()
	{
		foreach (var co in s_coroutines.ToArray())
		{
			if (co.done || co.frame == Time.frameCount) continue;
			if (co.owner._destroyed || !co.owner.gameObject.activeInHierarchy) co.done = true;
			else Step(co);
		}
		s_coroutines.RemoveAll(co => co.done);
	}

	// Runs the routine up to its next yield: null waits a frame, WaitForSeconds that much game time,
	// a nested IEnumerator or Coroutine until it ends.
	static void Step(Coroutine co)
	{
		co.frame = Time.frameCount;
		while (!co.done)
		{
			if (co.wait is Coroutine other ? !other.done : co.wait != null && Time.s_time + 1e-6 < co.until) return;
			co.wait = null;
			var top = co.stack.Peek();
			bool moved;
			try { moved = top.MoveNext(); }
			catch (Exception e)
			{
				Debug.LogException(e);
				co.done = true;
				return;
			}
			if (co.done) return;
			if (!moved)
			{
				co.stack.Pop();
				co.done = co.stack.Count == 0;
				continue;
			}
			switch (top.Current)
			{
				case WaitForSeconds w:
					co.wait = w;
					co.until = Time.s_time + w.seconds;
					return;
				case IEnumerator nested:
					co.stack.Push(nested);
					break;
				case Coroutine inner:
					co.wait = inner;
					break;
				default:
					return;
			}
		}
	}

	// ---- cloning ----

	internal static Object Instantiate(Object original, Transform parent)
	{
		if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
		if (parent == null) parent = null;
		var source = original as GameObject ?? (original as Component)?.gameObject;
		if (source == null) return original.ShallowCopy();
		var map = new Dictionary<Object, Object>();
		var root = CloneTree(source, null, map);
		root.name = source.name + "(Clone)";
		foreach (var pair in map)
			if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
		Place(root, parent);
		return map[original];
	}

	static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
	{
		var go = new GameObject(src.name, false) { _active = src._active, _placeholder = src._placeholder, _asset = parent == null };
		map[src] = go;
		map[src._transform] = go._transform;
		foreach (var c in src._components)
			if (!c._destroyed && !(c is Transform)) map[c] = go.AddRaw(c.GetType());
		if (parent != null) LinkRaw(go._transform, parent);
		foreach (var child in src._transform._children) CloneTree(child.gameObject, go._transform, map);
		return go;
	}

	// Copies what Unity would serialize: the engine's own fields, and the script's public
	// fields that are not [NonSerialized]; references into the cloned hierarchy
	// (also inside arrays and lists) point at the clones.
	static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
	{
		for (var t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			foreach (var f in t.GetFields(Fields))
			{
				if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
				if (t.Assembly != s_engine && !f.IsPublic) continue;
				var value = f.GetValue(from);
				if (!typeof(Events.UnityEventBase).IsAssignableFrom(f.FieldType)) f.SetValue(to, Remap(value, map));
				// Listeners added at run time are not copied: the clone keeps its own event.
				else if (f.GetValue(to) == null && value != null) f.SetValue(to, Activator.CreateInstance(value.GetType()));
			}
	}

	static object Remap(object value, Dictionary<Object, Object> map)
	{
		if (value is Object o) return map.TryGetValue(o, out var clone) ? clone : o;
		if (value is Array a && a.Rank == 1)
		{
			var copy = (Array)a.Clone();
			for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
			return copy;
		}
		var type = value?.GetType();
		if (type == null || !type.IsGenericType || type.GetGenericTypeDefinition() != typeof(List<>)) return value;
		var list = (IList)Activator.CreateInstance(type);
		foreach (var item in (IList)value) list.Add(Remap(item, map));
		return list;
	}
}
