using UnityEngine;

/// <summary>
/// Base of the popups. A popup hides itself on Awake unless told not to; MyGameManager.ShowPopup
/// shows it, and Hide closes it (a popup the manager opened is destroyed).
/// </summary>
public class UIPopup : MonoBehaviour
{
    public bool hideInAwake = true;

    public virtual void Awake()
    {
        if (hideInAwake)
            gameObject.SetActive(false);
    }

    public virtual void Start()
    {
    }

    public virtual void Refresh()
    {
    }

    public virtual void OnOK()
    {
        PlayClick();
        Hide();
    }

    public virtual void HandleEvent(GameEvent e)
    {
    }

    public void Show()
    {
        gameObject.SetActive(true);
        transform.SetAsLastSibling();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        var manager = MyGameManager.Get();
        if (manager != null && manager.popups.Remove(this))
            Destroy(gameObject);
    }

    public void PlayClick()
    {
        var scene = MyGameManager.Get().scene;
        if (scene)
            scene.PlayClick();
    }
}
