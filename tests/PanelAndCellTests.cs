/*
 * Builds the wait-ladder panel and the cube cell from their Resources prefabs in the shop scene
 * and checks what they show as frames pass.
 */
using network;
using UnityEngine;
using Xunit;

public class PanelAndCellTests : GameTest
{
	static T Make<T>(string name) where T : Component
	{
		return Object.Instantiate(Resources.Load<GameObject>(name)).GetComponent<T>();
	}

	[Fact]
	public void WaitLadderPlaysLoadingAndShowsTheServersCount()
	{
		// Set before the panel is made; the server answers GetMatchedPlayerCount with this number.
		lock (server.Sync) server.matchedPlayers = 7;
		var panel = Make<Panel_WaitLadderInfo>("Panel_WaitLadderInfo");
		Frames(0.1f);
		Assert.Equal("Action", panel.sprLoading.animationName);
		Assert.Equal("Looking for a game (1/10)", panel.txtDesc.text);

		Frames(1.5f);
		// The text still shows 1 after 1.6 seconds in all, so the server's 7 is expected only
		// later.
		Assert.Equal("Looking for a game (1/10)", panel.txtDesc.text);
		Until(() => panel.txtDesc.text == "Looking for a game (7/10)");
	}

	[Fact]
	public void CubeShowsNameTimeLeftAndPrice()
	{
		var cell = Make<Cell_Cube>("Cell_Cube");
		cell.Refresh(new TCube { itemID = 3001, endedAt = Utility.GetTime() + 150 });
		Frames(0.1f);
		Assert.Equal("Mystery Cube", Text(cell.gameObject, "Name"));
		// 150 seconds is 2:30, and a second may tick before the text is set, so 2:29 also matches.
		Assert.Matches("^02:(29|30) left$", cell.txtTime.text);
		// 150 seconds are three started minutes at 2 rubies each.
		Assert.Equal("6", cell.txtOpenNowPrice.text);
		Assert.True(cell.panelOpenNow.activeSelf);
	}

	[Fact]
	public void CubeOfAUnitPlaysItsPreview()
	{
		var cell = Make<Cell_Cube>("Cell_Cube");
		cell.Refresh(new TCube { itemID = 1001, endedAt = Utility.GetTime() + 60 });
		var preview = Utility.Get<AnimatedSprite>(cell.imgIcon, "Icon");
		Assert.Equal("Rabbit", preview.resSprite.name);
		Assert.Equal("down", preview.animationName);
		Frames(0.2f);
		// After 0.2 seconds the preview is expected on its second frame, index 1.
		Assert.Equal(1, preview.frame);
	}

	[Fact]
	public void CubeIsOpenableWhenTheTimeIsUp()
	{
		var cell = Make<Cell_Cube>("Cell_Cube");
		cell.Refresh(new TCube { itemID = 3001, endedAt = Utility.GetTime() - 1 });
		Frames(0.1f);
		Assert.Equal("Ready to open!", cell.txtTime.text);
		Assert.False(cell.panelOpenNow.activeSelf);
	}

	[Fact]
	public void EmptySlotHidesItsName()
	{
		var cell = Make<Cell_Cube>("Cell_Cube");
		cell.Refresh(new TCube { itemID = 3001, endedAt = Utility.GetTime() + 60 });
		// Refreshing with null after a cube checks that an emptied slot hides what the cube had
		// shown.
		cell.Refresh(null);
		Frames(0.1f);
		Assert.False(Utility.Get(cell, "Panel_Name").activeSelf);
		Assert.False(cell.imgIcon.gameObject.activeSelf);
		Assert.False(cell.panelOpenNow.activeSelf);
	}
}
