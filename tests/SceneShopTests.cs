using System.Linq;
using network;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneShopTests : GameTest
{
	static Scene_Shop Shop
	{
		get { return (Scene_Shop)MyGameManager.Get().scene; }
	}

	static Popup_NPCSay Npc
	{
		get { return Shop.npcSay; }
	}

	/// <summary>Picks an answer of the shopkeeper's main menu once it is shown.</summary>
	static void Choose(int option)
	{
		// Waits for enough cells as well as visibility, so the click never indexes past a table
		// that is still filling.
		Until(() => Npc.tableOptions.gameObject.activeSelf && Npc.tableOptions.cells.Count > option);
		Click(Npc.tableOptions.cells[option]);
	}

	static string[] Catalog()
	{
		Until(() => Npc.tableShop.gameObject.activeSelf);
		return Column(Npc.tableShop, "Name");
	}

	[Fact]
	public void ShowsMyBalancesAgainAfterAMegaphone()
	{
		Until(() => Shop.txtMyRuby.text == "500");
		// The coin balance is shown with thousands separators.
		Assert.Equal("1,234,567", Shop.txtMyCoin.text);

		Shop.OnBuyMegaphone();
		// The megaphone costs 100 rubies, 500 down to 400, and the loading panel must be closed
		// again once the reply arrives.
		Until(() => Shop.txtMyRuby.text == "400");
		Assert.False(MyGameManager.Get().panelLoading.activeSelf);
	}

	[Fact]
	public void MegaphoneWithoutEnoughRubiesAlerts()
	{
		// The balance is changed under server.Sync so it does not interleave with server code
		// holding the same lock.
		lock (server.Sync) server.players[0].@private.cashMoney = 50;
		Shop.OnBuyMegaphone();
		Until(() => Open<Popup_Alert>() != null);
		Assert.Equal("Not enough rubies.", Open<Popup_Alert>().txtMessage.text);
	}

	[Fact]
	public void MenuOpensEachCatalogWithItsVisibleItems()
	{
		Choose(0);
		Assert.Equal(new[] { "Rabbit", "Fox" }, Catalog());
		Choose(0);
		Choose(1);
		Assert.Equal(new[] { "Ghost", "Dragon" }, Catalog());
		Choose(0);
		Choose(2);
		Assert.Equal(new[] { "Megaphone", "Name Colour" }, Catalog());
	}

	[Fact]
	public void MenuOpensHistoryTabAndChats()
	{
		Choose(3);
		// Option 3 switches to tab 1 instead of opening a catalog, so the test resets the tab to 0
		// before chatting.
		Assert.Equal(1, Shop.tabManager.selected);

		Shop.tabManager.selected = 0;
		Choose(4);
		Until(() => Npc.txtSay.text == "Business is good these days. Everybody wants a new look!");
		Choose(0);
		Until(() => Npc.txtSay.text == "Welcome to my shop! What would you like?");
	}

	[Fact]
	public void LeavingReachesTheLobby()
	{
		Choose(5);
		Until(() => SceneManager.GetActiveScene().name == "Scene_Lobby");
		// Once the lobby is active the game manager no longer holds a scene.
		Assert.Null(MyGameManager.Get().scene);
	}

	[Fact]
	public void EscapeClosesThePopupFirst()
	{
		Shop.OnFriends();
		Frames(0.1f);
		// The first Escape must close only the friends popup, so the scene stays the shop until a
		// second Escape.
		EngineHost.PressKey(KeyCode.Escape);
		Until(() => !MyGameManager.Get().isPopupOpening);
		Assert.Equal("Scene_Shop", SceneManager.GetActiveScene().name);

		EngineHost.PressKey(KeyCode.Escape);
		Until(() => SceneManager.GetActiveScene().name == "Scene_Lobby");
	}

	[Fact]
	public void CenterLabelShowsThenFadesOut()
	{
		server.Push(Packet.Type.SEND_CENTER_LABEL, new SendCenterLabel { text = "Double coins today!" });
		Until(() => Shop.txtCenterLabel.text == "Double coins today!");
		Assert.True(Shop.panelCenterLabel.activeSelf);
		// The label must still show after 4 seconds and be hidden after 5, so it disappears
		// somewhere between those two times.
		Frames(4f);
		Assert.True(Shop.panelCenterLabel.activeSelf);
		Frames(1f);
		Assert.False(Shop.panelCenterLabel.activeSelf);
	}

	[Fact]
	public void ComposeResultAlertsItsMessage()
	{
		server.Push(Packet.Type.COMPOSE_CUBES_RESULT, new ComposeCubesResult { status = 2, message = "Not enough cubes." });
		Until(() => Open<Popup_Alert>() != null);
		Assert.Equal("Not enough cubes.", Open<Popup_Alert>().txtMessage.text);
	}

	[Fact]
	public void ShowItemsTabOpensTheItemsCatalog()
	{
		Frames(0.1f);
		// Item 1101 must select tab 0 and open the catalog listing Ghost and Dragon, the same one
		// as menu option 1.
		MyGameManager.Get().DispatchEvent(new GameEvent(GameEventType.SHOW_ITEMS_TAB, new TItem { dataID = 1101 }));
		Assert.Equal(0, Shop.tabManager.selected);
		Assert.Equal(new[] { "Ghost", "Dragon" }, Catalog());
	}
}
