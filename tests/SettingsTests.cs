/*
 * Checks that the music and sound switches in the settings popup are saved and obeyed. Turning
 * music off stops the playing shop track and also stops PlayMusic from restarting it. Turning
 * sound off silences click effects and survives reopening the popup.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
	[Fact]
	public void SwitchesAreKeptAndMusicAndClicksObeyThem()
	{
		Frames(0.1f);
		var manager = MyGameManager.Get();
		var shop = (Scene_Shop)manager.scene;
		Assert.True(manager.musicSource.isPlaying);
		Assert.Equal("Sounds/bgm_shop", manager.musicSource.clip.name);

		shop.OnSetting();
		var settings = Open<Popup_Settings>();
		Assert.True(settings.toggleMusic.isOn);
		Assert.False(settings.panelInGame.activeSelf);

		settings.toggleMusic.isOn = false;
		settings.OnMusicChanged();
		settings.toggleSound.isOn = false;
		settings.OnSoundChanged();
		Assert.False(manager.musicSource.isPlaying);
		// The default of 1 means a 0 here proves the setting was actually written.
		Assert.Equal(0, PlayerPrefs.GetInt(Scene_Base.PREF_SOUND, 1));

		int clicks = manager.soundSource.playCount;
		shop.OnFriends();
		// The play count of the sound source must not change, which shows the click effect was
		// skipped while sound is off.
		Assert.Equal(clicks, manager.soundSource.playCount);
		shop.PlayMusic("bgm_shop");
		Assert.False(manager.musicSource.isPlaying);

		shop.OnSetting();
		Assert.False(Open<Popup_Settings>().toggleSound.isOn);
	}
}
