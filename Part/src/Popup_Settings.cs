/*
 * Reads both switches from PlayerPrefs, where a missing key counts as on, and writes each back as
 * 1 or 0 when toggled. Music starts or stops at once; sound takes effect the next time PlaySound
 * checks the pref.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Music and sound switches, kept in PlayerPrefs; the in-game part shows only inside a game.
/// </summary>
public class Popup_Settings : UIPopup
{
    public Toggle toggleMusic;
    public Toggle toggleSound;
    public GameObject panelInGame;

    public void Initialize(bool inGame)
    {
        toggleMusic.isOn = PlayerPrefs.GetInt(Scene_Base.PREF_MUSIC, 1) == 1;
        toggleSound.isOn = PlayerPrefs.GetInt(Scene_Base.PREF_SOUND, 1) == 1;
        panelInGame.SetActive(inGame);
    }

    public void OnMusicChanged()
    {
        PlayerPrefs.SetInt(Scene_Base.PREF_MUSIC, toggleMusic.isOn ? 1 : 0);
        PlayerPrefs.Save();
        var music = MyGameManager.Get().musicSource;
        if (toggleMusic.isOn)
            music.Play();
        else
            music.Stop();
    }

    public void OnSoundChanged()
    {
        PlayerPrefs.SetInt(Scene_Base.PREF_SOUND, toggleSound.isOn ? 1 : 0);
        PlayerPrefs.Save();
    }
}
