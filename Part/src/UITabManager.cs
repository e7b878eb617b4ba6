using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Tabs: setting selected shows that tab's page, hides the others and fires onChanged.
/// </summary>
public class UITabManager : MonoBehaviour
{
    public GameObject[] tabs;
    public UnityEvent onChanged = new UnityEvent();

    int _selected;

    /// <summary>
    /// Opens the first tab once the owner has started and listens: the shop's menu begins here.
    /// </summary>
    void Start()
    {
        selected = _selected;
    }

    public int selected
    {
        get { return _selected; }
        set
        {
            _selected = value;
            for (int i = 0; i < tabs.Length; i++)
                tabs[i].SetActive(i == value);
            onChanged.Invoke();
        }
    }

    /// <summary>
    /// What a tab button's click calls.
    /// </summary>
    public void Select(int index)
    {
        selected = index;
    }
}
