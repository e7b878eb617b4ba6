/*
 * Exercises popups in the game scene. The result popups get a room the way a server sends it:
 * Receive pushes ROOM_UPDATED through WorldServer to every client and waits for the manager to
 * hold a new room, whose troom then initializes the popup. The cube-point tests step frames to
 * catch the fill, fade and close at set times, and the item popup is checked on a mixed item list.
 * The key-settings tests move buttons with a simulated mouse and touches and read back what
 * PlayerPrefs keeps.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using network;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Result popups in the game scene, fed the room as the server sends it.</summary>
public abstract class RoomPopupTests : GameTest
{
	protected RoomPopupTests() : base("Scene_Game") { }

	/// <summary>
	/// Players carry a public name and the game part only: the slot, dead flag and points these
	/// tests vary.
	/// </summary>
	protected static TPlayer Player(long id, string name, int slot, bool dead = false, int points = 0)
	{
		return new TPlayer { id = id, @public = new TPlayerPublic { name = name }, game = new TPlayerGame { slot = slot, dead = dead, extPoints = points } };
	}

	/// <summary>Pushes ROOM_UPDATED and waits until the manager holds the new room.</summary>
	protected TRoom Receive(TRoom troom)
	{
		var old = MyGameManager.Get().room;
		server.Push(Packet.Type.ROOM_UPDATED, new RoomUpdated { room = troom });
		// Compares references, so any new room object ends the wait, even one equal to the old.
		Until(() => MyGameManager.Get().room != old);
		return MyGameManager.Get().room.troom;
	}
}

public class GameResultPopupTests : RoomPopupTests
{
	Popup_GameResult Show(int mode, params TPlayer[] players)
	{
		var troom = new TRoom { mode = mode, winText = "Game over" };
		troom.players.AddRange(players);
		// The popup is initialized with the room as the manager received it, not the object built
		// here.
		troom = Receive(troom);
		var popup = MyGameManager.Get().ShowPopup("Popup_GameResult") as Popup_GameResult;
		popup.Initialize(troom);
		return popup;
	}

	static bool[] Likes(Popup_GameResult popup)
	{
		return popup.table.cells.Select(c => Utility.Get(c.transform, "Like").activeSelf).ToArray();
	}

	[Fact]
	public void NumbersRowsBySlotInANormalRoom()
	{
		var popup = Show(0, Player(1, "Hero", 2), Player(2, "Ann", 0), Player(3, "Bob", 1));
		// In a normal room the number is slot plus one and rows keep the order sent: Hero's slot 2
		// shows 3, Ann's 0 shows 1, Bob's 1 shows 2.
		Assert.Equal(new[] { "3", "1", "2" }, Column(popup.table, "Number"));
		Assert.Equal("No.", popup.txtHeadNumbers.text);
		Assert.False(popup.txtHeadPoints.gameObject.activeSelf);
		Assert.All(popup.table.cells, c => Assert.False(Utility.Get(c.transform, "Points").activeSelf));
	}

	[Fact]
	public void RanksRowsAndShowsPointsInAPacmanRoom()
	{
		// Sent in points order 30, 20, 10, the rows are numbered as ranks 1 to 3 whatever their
		// slots.
		var popup = Show((int)RoomMode.PACMAN, Player(2, "Ann", 2, points: 30), Player(1, "Hero", 0, points: 20), Player(3, "Bob", 1, points: 10));
		Assert.Equal(new[] { "1", "2", "3" }, Column(popup.table, "Number"));
		Assert.Equal(new[] { "30 pts", "20 pts", "10 pts" }, Column(popup.table, "Points"));
		Assert.Equal("Rank", popup.txtHeadNumbers.text);
		Assert.True(popup.txtHeadPoints.gameObject.activeSelf);
	}

	[Fact]
	public void DrawsDeadPlayersGrey()
	{
		var popup = Show(0, Player(1, "Hero", 0), Player(2, "Ann", 1, dead: true));
		var colors = popup.table.cells.Select(c => ((Color32)Utility.Get<Text>(c, "Name").color).ToString());
		// Live names are expected in light grey, 220 per channel, and dead ones in dark grey, 80.
		Assert.Equal(new[] { "RGBA(220, 220, 220, 255)", "RGBA(80, 80, 80, 255)" }, colors.ToArray());
	}

	[Fact]
	public void HidesLikeOnMyOwnRow()
	{
		var popup = Show(0, Player(2, "Ann", 0), Player(1, "Hero", 1), Player(3, "Bob", 2));
		// Hero is id 1, WorldServer.Me, so the middle row hides Like while Ann's and Bob's keep
		// it.
		Assert.Equal(new[] { true, false, true }, Likes(popup));
	}

	[Fact]
	public void LikingAPlayerHidesItsButtonAndTellsTheServer()
	{
		var popup = Show(0, Player(1, "Hero", 0), Player(2, "Ann", 1), Player(3, "Bob", 2));
		// Row 1 is Ann; her button is expected hidden at once, while the server's record is
		// awaited separately.
		Click(popup.table.cells[1], "Like");
		Assert.Equal(new[] { false, false, true }, Likes(popup));
		Until(() => { lock (server.Sync) return server.likes.Count > 0; });
		// Exactly Ann's id 2 in the server's list shows one like was sent.
		lock (server.Sync) Assert.Equal(new long[] { 2 }, server.likes);
	}

	[Fact]
	public void SharingSavesASnapshotAndShowsAToast()
	{
		var popup = Show(0, Player(1, "Hero", 0));
		// Files present before sharing are subtracted, so only a new snapshot passes.
		var before = Directory.GetFiles(Application.persistentDataPath, "snapshot_*.png");
		popup.OnShareFacebook();
		// The logo is expected hidden right after the call and back once the toast shows.
		Assert.False(Scene_Game.Get().imgGameLogo.gameObject.activeSelf);
		Until(() => MyGameManager.Get().panelToast.activeSelf);
		Assert.True(Scene_Game.Get().imgGameLogo.gameObject.activeSelf);
		Assert.Equal("Screenshot saved", MyGameManager.Get().txtToast.text);
		Assert.NotEmpty(Directory.GetFiles(Application.persistentDataPath, "snapshot_*.png").Except(before));
	}
}

public class GameResultTeamPopupTests : RoomPopupTests
{
	static TRoom Room(params TRoomTeamResultRow[] rows)
	{
		var troom = new TRoom();
		// With no rows teamResult stays null, the case where the board is expected hidden.
		if (rows.Length > 0)
		{
			troom.teamResult = new TRoomTeamResult();
			troom.teamResult.teams.AddRange(rows);
		}
		return troom;
	}

	static TRoomTeamResultRow Row(int rank, string name, int score, int revive, bool mine = false)
	{
		return new TRoomTeamResultRow { rank = rank, name = name, score = score, revive = revive, isMine = mine };
	}

	Popup_GameResultTeam Show(TRoom troom)
	{
		troom = Receive(troom);
		var popup = MyGameManager.Get().ShowPopup("Popup_GameResultTeam") as Popup_GameResultTeam;
		popup.Initialize(troom);
		return popup;
	}

	[Fact]
	public void ShowsTheTeamBoard()
	{
		var popup = Show(Room(Row(1, "Red", 120, 3), Row(2, "Blue", 80, 1, true)));
		Assert.True(popup.scoreBoard.activeSelf);
		Assert.Equal(new[] { "1", "2" }, Column(popup.table, "Rank"));
		Assert.Equal(new[] { "Red", "Blue" }, Column(popup.table, "Name"));
		Assert.Equal(new[] { "120", "80" }, Column(popup.table, "Score"));
		Assert.Equal(new[] { "3", "1" }, Column(popup.table, "Revive"));
		Assert.Equal(new[] { false, true }, popup.table.cells.Select(c => Utility.Get(c.transform, "Mine").activeSelf).ToArray());
	}

	[Fact]
	public void HidesTheBoardWithoutATeamResult()
	{
		var popup = Show(Room());
		Assert.False(popup.scoreBoard.activeSelf);
		Assert.Empty(popup.table.cells);
	}

	[Fact]
	public void RebuildsWhenTheServerSendsANewResult()
	{
		var popup = Show(Room(Row(1, "Red", 120, 3)));
		// The popup is not initialized again, so the new names and scores must come from the room
		// update alone.
		Receive(Room(Row(1, "Blue", 150, 0, true), Row(2, "Red", 130, 2)));
		Assert.Equal(new[] { "Blue", "Red" }, Column(popup.table, "Name"));
		Assert.Equal(new[] { "150", "130" }, Column(popup.table, "Score"));
	}
}

public class GotCubePointPopupTests : GameTest
{
	public GotCubePointPopupTests() : base("Scene_Game") { }

	static Popup_GotCubePoint Show(int from, int to, long item, long untilAt, bool completed)
	{
		var popup = MyGameManager.Get().ShowPopup("Popup_GotCubePoint") as Popup_GotCubePoint;
		popup.Initialize(from, to, item, untilAt, completed);
		return popup;
	}

	static bool IsOpen(UIPopup popup)
	{
		return MyGameManager.Get().popups.Contains(popup);
	}

	[Fact]
	public void FillsTheBarThenFadesAndHides()
	{
		// From 40 to 70 points the bar ends at 0.7; at 4.45 seconds the popup is mid-fade, and by
		// 4.75 it is closed and expected to compare equal to null once destroyed.
		var popup = Show(40, 70, 0, 0, false);
		Frames(1.1f);
		Assert.Equal(0.7, popup.imgSlider.fillAmount, 3);
		Frames(3.35f);
		Assert.InRange(popup.canvasGroup.alpha, 0.01f, 0.99f);
		Assert.True(IsOpen(popup));
		Frames(0.3f);
		Assert.False(IsOpen(popup));
		Assert.True(popup == null);
	}

	[Fact]
	public void RevealsTheGrantedItemAndStaysLonger()
	{
		var popup = Show(40, 70, 3001, 0, false);
		// With item 3001 granted, after 1.4 seconds the slider panel has given way to the item's
		// icon and name, and the popup is still open at 4.75 seconds but closed by 6.25.
		Frames(1.4f);
		Assert.False(popup.panelSlider.activeSelf);
		Assert.True(popup.panelCompleted.activeSelf);
		Assert.Same(ResourceItem.Get(3001).sprite, popup.imgCompletedIcon.sprite);
		Assert.Equal("You got Mystery Cube!", popup.txtCompletedDesc.text);
		Frames(3.35f);
		Assert.True(IsOpen(popup));
		Frames(1.5f);
		Assert.False(IsOpen(popup));
	}

	[Fact]
	public void ACompletedRoundWrapsPastFull()
	{
		var popup = Show(80, 30, 0, 0, true);
		// A completed round wraps at 100: from 80 the gain is 20 to fill plus 30, so +50, and the
		// bar ends at 0.3.
		Assert.Equal("+50 cube points", popup.txtSliderDesc.text);
		Frames(1.1f);
		Assert.Equal(0.3, popup.imgSlider.fillAmount, 3);
	}

	[Fact]
	public void TellsTheTimeLeftUntilMorePoints()
	{
		var popup = Show(40, 70, 0, Utility.GetTime() + 3725, false);
		// 3725 seconds is 1 hour, 2 minutes and 5 seconds; a second may pass before the text is
		// built, so 1:02:04 is allowed.
		Assert.Contains(popup.txtSliderDesc.text, new[] { "Next cube points in 1:02:05", "Next cube points in 1:02:04" });
	}
}

public class GotItemsPopupTests : GameTest
{
	public GotItemsPopupTests() : base("Scene_Game") { }

	static Popup_GotItems Show()
	{
		return MyGameManager.Get().ShowPopup("Popup_GotItems") as Popup_GotItems;
	}

	[Fact]
	public void ListsKnownItemsWithTheirCounts()
	{
		var popup = Show();
		// Item 9999 gets no row, and a count of 1 shows the bare name without x1.
		popup.Initialize("Rewards", new[] { new TItem { dataID = 2001, count = 3 }, new TItem { dataID = 9999, count = 2 }, new TItem { dataID = 3001, count = 1 } });
		var rows = popup.transform.Cast<Transform>().Where(t => t.name == "prefabItem" && t.gameObject.activeSelf).ToArray();
		Assert.Equal(new[] { "Megaphone x3", "Mystery Cube" }, rows.Select(r => Text(r.gameObject, "Name")).ToArray());
		Assert.Same(ResourceItem.Get(2001).sprite, Utility.Get<Image>(rows[0], "Icon").sprite);
		Assert.Equal("Rewards", popup.txtDesc.text);
	}

	[Fact]
	public void OkRunsTheCallbackAndHides()
	{
		var popup = Show();
		int calls = 0;
		popup.Initialize("", new TItem[0], () => calls++);
		popup.OnOK();
		Assert.Equal(1, calls);
		Assert.DoesNotContain(popup, MyGameManager.Get().popups);
	}

	[Fact]
	public void CustomOkTextIsNotTranslatedAway()
	{
		var popup = Show();
		// The translator goes on before SetOKButton, which is expected to disable it so the raw
		// text stays.
		var translator = popup.txtBtOK.gameObject.AddComponent<UITranslator>();
		popup.SetOKButton("Item_Cube");
		Frames(0.1f);
		Assert.Equal("Item_Cube", popup.txtBtOK.text);
		Assert.False(translator.enabled);
	}
}

public class KeySettingsPopupTests : GameTest
{
	public KeySettingsPopupTests() : base("Scene_Game") { }

	/// <summary>Opens the popup with 100x100 buttons A at (0,0) and B at (200,0) under a parent at (100,50), then runs its Start.</summary>
	static Popup_KeySettings ShowWithKeys()
	{
		var popup = MyGameManager.Get().ShowPopup("Popup_KeySettings") as Popup_KeySettings;
		var keys = new GameObject("Keys").transform;
		keys.SetParent(popup.transform, false);
		// The mouse positions in these tests treat A's center as (100, 50) and B's as (300, 50),
		// with the parent's offset added to each.
		keys.localPosition = new Vector3(100, 50, 0);
		popup.buttons = new[] { Key(keys, "A", 0), Key(keys, "B", 200) };
		Frames(1f / 60f);
		return popup;
	}

	static RectTransform Key(Transform parent, string name, float x)
	{
		var go = new GameObject(name);
		go.AddComponent<Image>();
		var rect = (RectTransform)go.transform;
		rect.SetParent(parent, false);
		rect.sizeDelta = new Vector2(100, 100);
		rect.anchoredPosition = new Vector2(x, 0);
		return rect;
	}

	static void Mouse(float x, float y, bool pressed)
	{
		EngineHost.SetMouse(new Vector2(x, y), pressed);
		Frames(1f / 60f);
	}

	[Fact]
	public void PressingAButtonSelectsIt()
	{
		var popup = ShowWithKeys();
		// (330, 20) falls inside B's 100-pixel square around (300, 50), so only B turns red.
		Mouse(330, 20, true);
		Assert.Equal(new[] { Color.white, Color.red }, popup.buttons.Select(b => b.GetComponent<Image>().color).ToArray());
	}

	[Fact]
	public void DraggingMovesTheSelectedButton()
	{
		var popup = ShowWithKeys();
		Mouse(100, 50, true);
		Mouse(160, 80, true);
		// Pressing at A's center and moving by (60, 30) moves A by the same amount, from (0, 0) to
		// (60, 30).
		Assert.Equal(new Vector2(60, 30), popup.buttons[0].anchoredPosition);
		Assert.Equal(new Vector2(200, 0), popup.buttons[1].anchoredPosition);
	}

	[Fact]
	public void PinchingScalesTheSelectedButtonWithoutMovingIt()
	{
		var popup = ShowWithKeys();
		Mouse(100, 50, true);
		// The fingers spread from 60 to 100 pixels apart: 40 pixels add 1.0 to the scale.
		EngineHost.SetTouches(new Touch { position = new Vector2(100, 0), deltaPosition = new Vector2(20, 0) },
			new Touch { position = new Vector2(0, 0), deltaPosition = new Vector2(-20, 0) });
		Mouse(160, 80, true);
		Assert.Equal(2f, popup.buttons[0].localScale.x, 3);
		Assert.Equal(new Vector2(0, 0), popup.buttons[0].anchoredPosition);

		// Pinching far in stops at half size.
		EngineHost.SetTouches(new Touch { position = new Vector2(10, 0), deltaPosition = new Vector2(-200, 0) },
			new Touch { position = new Vector2(0, 0) });
		// The touches were 210 pixels apart and are now 10: minus 200 pixels is minus 5.0, taking
		// 2 to -3, which clamps to 0.5.
		Mouse(160, 80, true);
		Assert.Equal(0.5f, popup.buttons[0].localScale.y, 3);
	}

	[Fact]
	public void OkSavesThePositionsAndTellsTheGame()
	{
		var log = Listen();
		var popup = ShowWithKeys();
		Mouse(100, 50, true);
		Mouse(160, 80, true);
		Mouse(160, 80, false);
		popup.OnOK();
		Assert.Contains(log.seen, e => e.type == GameEventType.KEY_SETTINGS_CHANGED);
		// A's saved x and y match the drag and its scale is still 1; the -1 default would show a
		// key that was not saved.
		Assert.Equal(new[] { 60f, 30f, 1f, 200f }, new[] { "KeyX_A", "KeyY_A", "KeyScale_A", "KeyX_B" }.Select(k => PlayerPrefs.GetFloat(k, -1)).ToArray());
		var again = ShowWithKeys();
		Assert.Equal(new Vector2(60, 30), again.buttons[0].anchoredPosition);
	}

	[Fact]
	public void ResetForgetsTheKeysAndOpensAFreshPopup()
	{
		foreach (var key in new[] { "KeyX_A", "KeyY_A", "KeyScale_A", "KeyX_B" })
			PlayerPrefs.SetFloat(key, 2);
		var popup = ShowWithKeys();
		popup.OnReset();
		Assert.DoesNotContain(new[] { "KeyX_A", "KeyY_A", "KeyScale_A", "KeyX_B" }, PlayerPrefs.HasKey);
		var fresh = Open<Popup_KeySettings>();
		Assert.NotSame(popup, fresh);
		// Reset is expected to close the old popup and leave exactly one new one open.
		Assert.Single(MyGameManager.Get().popups.OfType<Popup_KeySettings>());
	}
}
