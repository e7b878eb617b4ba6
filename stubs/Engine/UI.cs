// Stand-in for the Unity engine's UI, events and event-system types so the game scripts can run without it.
// Nothing is drawn: the widgets hold their state, and EngineHost taps and types into them.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public abstract class UnityEventBase { }

	public class UnityEvent : UnityEventBase
	{
		readonly List<UnityAction> _calls = new List<UnityAction>();

		public void AddListener(UnityAction call) => _calls.Add(call);
		public void RemoveAllListeners() => _calls.Clear();

		public void Invoke()
		{
			foreach (var call in _calls.ToArray()) call();
		}
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public virtual Color color { get; set; } = Color.white;
	}

	public class Text : Graphic
	{
		string _text = "";
		public virtual string text { get => _text; set => _text = value ?? ""; }
	}

	public class Image : Graphic
	{
		float _fillAmount = 1f;
		public Sprite sprite { get; set; }
		public float fillAmount { get => _fillAmount; set => _fillAmount = Mathf.Clamp01(value); }
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
	}

	public class Toggle : Behaviour
	{
		public bool isOn { get; set; }
	}

	public class InputField : Behaviour
	{
		string _text = "";
		public int characterLimit { get; set; }

		/// <summary>Never null.</summary>
		public string text { get => _text; set => _text = value ?? ""; }
	}
}
