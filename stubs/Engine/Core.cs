// Stand-in for the Unity engine so the game scripts can run without it:
// objects, game objects, components, behaviours and transforms.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Object
{
	static int s_nextId;
	int _id = ++s_nextId;
	string _name = "";
	internal bool _destroyed;

	public virtual string name { get => _name; set => _name = value ?? ""; }
	public override string ToString() => name;
	public override bool Equals(object other) => ReferenceEquals(this, other) || (other == null && _destroyed);
	public override int GetHashCode() => _id;

	internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o._destroyed;
	public static implicit operator bool(Object o) => !IsNull(o);
	public static bool operator ==(Object a, Object b)
	{
		bool an = IsNull(a), bn = IsNull(b);
		return an || bn ? an && bn : ReferenceEquals(a, b);
	}
	public static bool operator !=(Object a, Object b) => !(a == b);

	internal Object ShallowCopy()
	{
		var o = (Object)MemberwiseClone();
		o._id = ++s_nextId;
		return o;
	}

	public static T Instantiate<T>(T original) where T : Object => (T)Life.Instantiate(original, null);
	public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Life.Instantiate(original, parent);

	public static void Destroy(Object obj) => Destroy(obj, 0f);
	public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Life.QueueDestroy(obj, t); }

	public static void DontDestroyOnLoad(Object target)
	{
		var go = target as GameObject ?? (target as Component)?.gameObject;
		// A call on a child marks the child's whole root hierarchy to be kept here, while Unity
		// applies DontDestroyOnLoad only to root objects and warns for others.
		if (!IsNull(go)) go._transform.root.gameObject._keep = true;
	}
}

public sealed class GameObject : Object
{
	internal readonly List<Component> _components = new List<Component>();
	internal readonly RectTransform _transform;
	internal bool _active = true, _asset, _placeholder, _keep;

	public GameObject(string name = "New Game Object") : this(name, true) { }

	internal GameObject(string name, bool register)
	{
		this.name = name;
		var prev = Component.s_building;
		Component.s_building = this;
		// Every object here gets a RectTransform, while Unity gives a new GameObject a plain
		// Transform unless a component on it needs a RectTransform.
		try { _transform = new RectTransform(); }
		finally { Component.s_building = prev; }
		_components.Add(_transform);
		if (register) Life.Roots.Add(this);
	}

	public Transform transform => _transform;
	public bool activeSelf => _active;
	public bool activeInHierarchy => !_destroyed && ActiveChain && !_transform.root.gameObject._asset;

	internal bool ActiveChain
	{
		get
		{
			for (Transform t = _transform; t != null; t = t._parent)
				if (!t.gameObject._active) return false;
			return true;
		}
	}

	public void SetActive(bool value)
	{
		bool was = activeInHierarchy;
		_active = value;
		Life.ActivityChanged(this, was);
	}

	// Looks a component up without the placeholder fallback.
	internal Component Find(Type type)
	{
		foreach (var c in _components)
			if (!c._destroyed && type.IsInstanceOfType(c)) return c;
		return null;
	}

	public Component GetComponent(Type type)
	{
		var c = Find(type);
		// On an object marked as a placeholder, a missing concrete non-Transform component is
		// added and returned, whereas Unity's GetComponent returns null when the object has no
		// such component.
		if (c == null && _placeholder && !_destroyed && typeof(Component).IsAssignableFrom(type)
			&& !type.IsAbstract && !type.IsInterface && !typeof(Transform).IsAssignableFrom(type))
			c = AddComponent(type);
		return c;
	}

	public T GetComponent<T>() => GetComponent(typeof(T)) is T t ? t : default;

	public T[] GetComponents<T>()
	{
		var list = new List<T>();
		foreach (var c in _components)
			if (!c._destroyed && c is T t) list.Add(t);
		return list.ToArray();
	}

	public T[] GetComponentsInChildren<T>(bool includeInactive = false)
	{
		var list = new List<T>();
		if (includeInactive || ActiveChain) Collect(list, includeInactive);
		return list.ToArray();
	}

	void Collect<T>(List<T> into, bool includeInactive)
	{
		if (!includeInactive && !_active) return;
		foreach (var c in _components)
			if (!c._destroyed && c is T t) into.Add(t);
		foreach (var child in _transform._children) child.gameObject.Collect(into, includeInactive);
	}

	public T GetComponentInParent<T>()
	{
		for (Transform t = _transform; t != null; t = t._parent)
			if (t.gameObject.Find(typeof(T)) is T found) return found;
		return default;
	}

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

	public Component AddComponent(Type type)
	{
		var c = AddRaw(type);
		if (activeInHierarchy) Life.Wake(c);
		return c;
	}

	// Creates the component without running any life cycle message.
	internal Component AddRaw(Type type)
	{
		var prev = Component.s_building;
		Component.s_building = this;
		try
		{
			var c = (Component)Activator.CreateInstance(type, true);
			_components.Add(c);
			return c;
		}
		finally { Component.s_building = prev; }
	}
}

public class Component : Object
{
	[ThreadStatic] internal static GameObject s_building;
	readonly GameObject _go = s_building;
	internal bool _awoken, _started, _onEnabled;

	public GameObject gameObject => _go;
	public Transform transform => _go?._transform;
	public override string name
	{
		get => _go != null ? _go.name : base.name;
		set { if (_go != null) _go.name = value; else base.name = value; }
	}

	public T GetComponent<T>() => _go.GetComponent<T>();
	public T GetComponentInParent<T>() => _go.GetComponentInParent<T>();
}

public class Behaviour : Component
{
	bool _enabled = true;

	public bool enabled
	{
		get => _enabled;
		set { if (_enabled != value) { _enabled = value; Life.EnabledChanged(this); } }
	}

	public bool isActiveAndEnabled => _enabled && gameObject != null && gameObject.activeInHierarchy;
}

public class MonoBehaviour : Behaviour
{
	public Coroutine StartCoroutine(IEnumerator routine) => Life.StartCoroutine(this, routine);
	public void StopAllCoroutines() => Life.StopCoroutines(this, null);
}

public sealed class Coroutine
{
	internal MonoBehaviour owner;
	internal IEnumerator routine;
	internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
	internal object wait;
	internal double until;
	internal int frame;
	internal bool done;
}

public sealed class WaitForSeconds
{
	internal readonly float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public sealed class WaitForEndOfFrame { }

public class Transform : Component, IEnumerable
{
	[NonSerialized] internal Transform _parent;
	internal readonly List<Transform> _children = new List<Transform>();

	public Vector3 localPosition { get; set; }
	public Vector3 localScale { get; set; } = Vector3.one;
	public Vector3 lossyScale => _parent == null ? localScale : Mul(_parent.lossyScale, localScale);

	public Vector3 position
	{
		get => _parent == null ? localPosition : _parent.position + Mul(_parent.lossyScale, localPosition);
		set => localPosition = _parent == null ? value : Div(value - _parent.position, _parent.lossyScale);
	}

	static Vector3 Mul(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
	static Vector3 Div(Vector3 a, Vector3 b) =>
		new Vector3(b.x != 0 ? a.x / b.x : a.x, b.y != 0 ? a.y / b.y : a.y, b.z != 0 ? a.z / b.z : a.z);

	public Transform parent { get => _parent; set => SetParent(value, true); }

	public Transform root => _parent == null ? this : _parent.root;

	public void SetParent(Transform parent, bool worldPositionStays = true)
	{
		if (parent == null) parent = null; // a destroyed parent counts as none
		if (ReferenceEquals(parent, _parent)) return;
		for (var p = parent; p != null; p = p._parent)
			if (ReferenceEquals(p, this)) { Debug.LogError("Cannot make '" + name + "' a child of itself."); return; }
		var go = gameObject;
		bool was = go.activeInHierarchy;
		Vector3 worldPos = position, worldScale = lossyScale;
		Life.LinkRaw(this, parent);
		if (parent != null && parent.gameObject._placeholder) go._placeholder = true;
		if (worldPositionStays)
		{
			position = worldPos;
			localScale = parent == null ? worldScale : Div(worldScale, parent.lossyScale);
		}
		Life.ActivityChanged(go, was);
	}

	public Transform Find(string n)
	{
		var cur = this;
		foreach (var part in n.Split('/'))
		{
			Transform next = null;
			foreach (var c in cur._children)
				if (c.gameObject.name == part) { next = c; break; }
			if (next == null)
			{
				// Below a placeholder object, a missing name creates that child instead of
				// returning null as Unity's Transform.Find does; an empty part between slashes
				// still gives null.
				if (!cur.gameObject._placeholder || part.Length == 0) return null;
				next = Placeholders.Child(cur, part)._transform;
			}
			cur = next;
		}
		return cur;
	}

	public void SetSiblingIndex(int index)
	{
		if (_parent != null) Move(_parent._children, this, index);
		else if (Life.Roots.Contains(gameObject)) Move(Life.Roots, gameObject, index);
	}

	public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

	static void Move<T>(List<T> list, T item, int index)
	{
		list.Remove(item);
		list.Insert(Math.Max(0, Math.Min(index, list.Count)), item);
	}

	public IEnumerator GetEnumerator() => _children.ToArray().GetEnumerator();
}

public class RectTransform : Transform
{
	// Anchors sit at the parent's centre, so the anchored position is the local x and y.
	public Vector2 anchoredPosition
	{
		get => new Vector2(localPosition.x, localPosition.y);
		set => localPosition = new Vector3(value.x, value.y, localPosition.z);
	}

	public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
	public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
}
