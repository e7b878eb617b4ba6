/*
 * Lets the player drag and pinch-scale on-screen control buttons, and stores their layout in
 * PlayerPrefs under keys built from each button's name. Start loads any saved layout. Update picks
 * the button under a new press, highlights it through Refresh, then moves it with one pointer or
 * scales it with two touches, setting _changed. OnOK writes every button only if something changed
 * and then raises KEY_SETTINGS_CHANGED; OnReset deletes the keys and reopens the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using System.Linq;

public class Popup_KeySettings : UIPopup
{
	RectTransform _touchingButton;
	Canvas _canvas;
	/// <summary>
	/// Set by any move or scale; while it is false, OnOK leaves the stored values untouched.
	/// </summary>
	bool _changed;

	public RectTransform[] buttons;

	public Popup_KeySettings()
	{
	}

	public override void Awake()
	{
		base.Awake();

	}

	public override void Start()
	{
		base.Start();
		_canvas = GetComponentInParent<Canvas>();
		Init(false);
	}

	public void Init(bool reset)
	{
		if(reset)
		{
			// Deleting the keys does not move the buttons in this instance, because the loading
			// loop below then finds nothing to apply.
			_changed = false;
			foreach(var b in buttons)
			{
				PlayerPrefs.DeleteKey("KeyX_" + b.name);
				PlayerPrefs.DeleteKey("KeyY_" + b.name);
				PlayerPrefs.DeleteKey("KeyScale_" + b.name);
			}
			PlayerPrefs.Save();
		}

		foreach(var b in buttons)
		{
			// Only the X key is checked, and Y and scale are read on the assumption that OnOK
			// saved all three together. Buttons with no saved X keep their scene layout.
			if(PlayerPrefs.HasKey("KeyX_" + b.name))
			{
				b.anchoredPosition = new Vector2(PlayerPrefs.GetFloat("KeyX_" + b.name),
				                                 PlayerPrefs.GetFloat("KeyY_" + b.name));
				b.localScale = new Vector3(PlayerPrefs.GetFloat("KeyScale_" + b.name),
				                           PlayerPrefs.GetFloat("KeyScale_" + b.name),
				                                1);
			}
		}
	}

	public void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			foreach(var b in buttons)
			{
				// When buttons overlap, the first one in array order that holds the press wins. A
				// press outside every button clears the selection.
				if(RectTransformUtility.RectangleContainsScreenPoint(b, Input.mousePosition, _canvas.worldCamera))
				{
					_touchingButton = b;
					Refresh();
					return;
				}
			}
			_touchingButton = null;
			Refresh();
		}

		if(_touchingButton != null)
		{
			// scale
			if(Input.touchCount == 2)
			{
				var touchZero = Input.GetTouch(0);
				var touchOne = Input.GetTouch(1);

				// Find the position in the previous frame of each touch.
				Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
				Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

				// Find the magnitude of the vector (the distance) between the touches in each frame.
				float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
				float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

				// Find the difference in the distances between each frame.
				float deltaMagnitudeDiff = touchDeltaMag - prevTouchDeltaMag;

				_changed = true;
				// Each pixel of finger spread adds 0.025 to the scale, so spreading 40 pixels
				// turns 1.0 into 2.0. The scale never drops below 0.5.
				_touchingButton.localScale = new Vector3(Mathf.Max(0.5f,_touchingButton.localScale.x + deltaMagnitudeDiff * 0.025f),
				                                         Mathf.Max(0.5f,_touchingButton.localScale.y + deltaMagnitudeDiff * 0.025f),
				                                         _touchingButton.localScale.z);
			}

			// move
			Vector2 localPoint;
			// Allowing fewer than two touches only keeps a pinch from also dragging the button.
			// The point is in the parent's local space, so localPosition follows the pointer.
			if(Input.GetMouseButton(0) && Input.touchCount < 2 &&
			    RectTransformUtility.ScreenPointToLocalPointInRectangle(_touchingButton.parent as RectTransform, Input.mousePosition, _canvas.worldCamera, out localPoint))
			{
				_changed = true;
				_touchingButton.localPosition = localPoint;
			}
			
		}
	}

	public override void OnOK ()
	{
		base.OnOK ();
		if(_changed)
		{
			foreach(var b in buttons)
			{
				PlayerPrefs.SetFloat("KeyX_" + b.name, b.anchoredPosition.x);
				PlayerPrefs.SetFloat("KeyY_" + b.name, b.anchoredPosition.y);
				// Only x is stored, and Init applies it to both x and y.
				PlayerPrefs.SetFloat("KeyScale_" + b.name, b.localScale.x);
			}
			PlayerPrefs.Save();
		}
		MyGameManager.Get().DispatchEvent(new GameEvent(GameEventType.KEY_SETTINGS_CHANGED, null, null));
	}

	public void OnReset()
	{
		Init(true);
		Hide();
		MyGameManager.Get().ShowPopup("Popup_KeySettings");
	}

	public override void Refresh()
	{
		base.Refresh();
		foreach(var b in buttons)
		{
			if(b == _touchingButton)
			{
				// Every button needs an Image component, or GetComponent returns null and this
				// line throws.
				b.GetComponent<Image>().color = Color.red;
			}
			else
			{
				b.GetComponent<Image>().color = Color.white;
			}
		}
	}
}
