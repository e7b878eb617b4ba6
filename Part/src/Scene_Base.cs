/*
 * Each scene registers itself with the manager on Awake and clears that registration on destroy
 * only if it is still the registered one, so a newer scene that registered first is not undone.
 * Music and sound read PlayerPrefs on every call, with a missing key counting as on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Base of the scenes: becomes MyGameManager's current scene on Awake, gets its events, and plays
/// music and sounds as the settings allow.
/// </summary>
public class Scene_Base : MonoBehaviour
{
    public const string PREF_MUSIC = "Music";
    public const string PREF_SOUND = "Sound";

    public virtual void Awake()
    {
        MyGameManager.Get().scene = this;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnDestroy()
    {
        var manager = MyGameManager.Get();
        if (manager != null && manager.scene == this)
            manager.scene = null;
    }

    public virtual void Refresh()
    {
    }

    public virtual void HandleEvent(GameEvent e)
    {
    }

    public void PlayMusic(string name)
    {
        var source = MyGameManager.Get().musicSource;
        source.clip = Resources.Load<AudioClip>("Sounds/" + name);
        // The clip and looping are set even when music is off, so switching music on later in
        // settings plays this track.
        source.loop = true;
        if (PlayerPrefs.GetInt(PREF_MUSIC, 1) == 1)
            source.Play();
    }

    public void PlayClick()
    {
        PlaySound("fx_click");
    }

    public void PlaySound(string name)
    {
        if (PlayerPrefs.GetInt(PREF_SOUND, 1) == 1)
            MyGameManager.Get().soundSource.PlayOneShot(Resources.Load<AudioClip>("Sounds/" + name));
    }

    public void GoScene(string name, bool showLoading)
    {
        if (showLoading)
            MyGameManager.Get().ShowLoading();
        SceneManager.LoadScene(name);
    }
}
