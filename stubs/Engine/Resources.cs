// Stand-in for the Unity engine so the game scripts can run without it:
// assets, Resources.Load and scene loading. Text assets are real files; art, sound, prefabs and
// scenes are engine assets that are not written, so they come back as placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	/// <summary>A blank placeholder: the art is missing.</summary>
	public class Sprite : Object { }

	/// <summary>A blank placeholder: the sound is missing.</summary>
	public class AudioClip : Object { }

	public class TextAsset : Object
	{
		internal TextAsset(byte[] bytes)
		{
			using (var reader = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true)) text = reader.ReadToEnd();
		}

		public string text { get; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

		public static Object Load(string path, Type type)
		{
			if (type == typeof(TextAsset) || type == typeof(Object)) return LoadText(path);
			if (typeof(Component).IsAssignableFrom(type))
				return (Load(path, typeof(GameObject)) as GameObject)?.GetComponent(type);
			string key = type.FullName + ":" + path;
			if (s_cache.TryGetValue(key, out var cached) && cached) return cached;
			Object asset;
			if (type == typeof(GameObject)) asset = Placeholders.Build(path.Substring(path.LastIndexOf('/') + 1));
			else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
			{
				asset = (Object)Activator.CreateInstance(type);
				asset.name = path;
			}
			else return null;
			return s_cache[key] = asset;
		}

		// A text asset is the file Resources/<path> beside the program, tried with the usual extensions.
		static TextAsset LoadText(string path)
		{
			var dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			foreach (var ext in new[] { "", ".txt", ".xml", ".bytes", ".json" })
			{
				var file = Path.Combine(dir, path + ext);
				if (File.Exists(file)) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
			}
			return null;
		}

		internal static void ClearCache() => s_cache.Clear();
	}

	// Builds the objects that stand for prefabs and scenes: the script of that name (if any) with its
	// object and component fields filled by placeholder children named after the fields.
	internal static class Placeholders
	{
		static readonly Dictionary<string, Type> s_scripts = new Dictionary<string, Type>();
		static int s_assemblyCount;

		internal static GameObject Build(string name)
		{
			var go = new GameObject(name, false) { _asset = true, _placeholder = true };
			var script = ScriptType(name);
			if (script != null) Fill(go.AddRaw(script), 0);
			return go;
		}

		internal static GameObject Child(Transform parent, string name)
		{
			var go = new GameObject(name, false) { _placeholder = true };
			go._transform._parent = parent;
			parent._children.Add(go._transform);
			return go;
		}

		static void Fill(Component c, int depth)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (var t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach (var f in t.GetFields(flags))
				{
					if (f.IsInitOnly || f.IsNotSerialized || !f.IsPublic) continue;
					if (f.GetValue(c) != null) continue;
					var ft = f.FieldType;
					if (ft.IsArray && ft.GetArrayRank() == 1)
						f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
						f.SetValue(c, Activator.CreateInstance(ft));
					else if (ft == typeof(GameObject))
						f.SetValue(c, Child(c.transform, f.Name));
					else if (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && depth < 4)
					{
						var child = Child(c.transform, f.Name);
						if (typeof(Transform).IsAssignableFrom(ft))
						{
							if (ft.IsInstanceOfType(child._transform)) f.SetValue(c, child._transform);
							continue;
						}
						var value = child.AddRaw(ft);
						f.SetValue(c, value);
						Fill(value, depth + 1);
					}
				}
			}
		}

		// The MonoBehaviour class of that name in any loaded assembly that uses the engine.
		static Type ScriptType(string name)
		{
			var assemblies = AppDomain.CurrentDomain.GetAssemblies();
			if (assemblies.Length != s_assemblyCount)
			{
				s_scripts.Clear();
				s_assemblyCount = assemblies.Length;
			}
			if (s_scripts.TryGetValue(name, out var found)) return found;
			var engine = typeof(Object).Assembly;
			foreach (var a in assemblies)
			{
				if (a.IsDynamic || (a != engine && !a.GetReferencedAssemblies().Any(r => r.Name == engine.GetName().Name))) continue;
				Type[] types;
				try { types = a.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types; }
				foreach (var t in types)
					if (t != null && t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition)
						return s_scripts[name] = t;
			}
			return s_scripts[name] = null;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string _name;
		public string name => _name ?? "";
	}

	public static class SceneManager
	{
		static Scene s_active;

		public static Scene GetActiveScene() => s_active;

		/// <summary>Destroys the scene's roots (but those kept by DontDestroyOnLoad) and makes the new scene's
		/// placeholder root, which wakes at once.</summary>
		public static void LoadScene(string sceneName)
		{
			foreach (var root in Life.Roots.ToArray())
				if (!root._keep) Life.DestroyNow(root);
			s_active = new Scene { _name = sceneName };
			Life.Place(Placeholders.Build(sceneName), null);
		}

		internal static void Reset() => s_active = default;
	}
}
