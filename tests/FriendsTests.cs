/*
 * Drives the friends popup against WorldServer's seeded state: Hero (id 1, Me) has added Ann (2)
 * and Bob (3), Ann has added Hero back, Cindy (4) has added Hero, and Dave (5) is linked to
 * nobody. That makes Ann a mutual friend, Bob a one-way friend and Cindy a follower. Rows are
 * found by their Name cell, whose text wraps the name in a color tag. Server state is read under
 * server.Sync because the server's client threads change it.
 */
using System.Collections.Generic;
using System.Linq;
using network;
using UnityEngine;
using Xunit;

public class FriendsTests : GameTest
{
	/// <summary>
	/// Level, then the name tinted with the seeded nameColor as six hex digits: Ann is level 25
	/// with 0xFF8080.
	/// </summary>
	const string AnnName = "Lv.25 <color=#FF8080>Ann</color>";
	const string BobName = "Lv.7 <color=#80FF80>Bob</color>";

	/// <summary>The shop's Friends button, then the first list from the server.</summary>
	static Popup_Friends OpenFriends()
	{
		((Scene_Shop)MyGameManager.Get().scene).OnFriends();
		return Loaded(Open<Popup_Friends>());
	}

	static Popup_Friends OpenFriends(bool showInvites, TRoom troom = null)
	{
		var popup = MyGameManager.Get().ShowPopup("Popup_Friends") as Popup_Friends;
		popup.Initialize(showInvites, troom);
		return Loaded(popup);
	}

	static Popup_Friends Loaded(Popup_Friends popup)
	{
		// Hero has two seeded friends, so the table is empty only until the first friends list has
		// been applied.
		Until(() => popup.tableFriends.cells.Count > 0);
		return popup;
	}

	static bool Lists(UITableView table, string name)
	{
		// Matching ">name<" compares the whole text inside the color tag, so a name that merely
		// contains the given one does not match.
		return Column(table, "Name").Any(n => n.Contains(">" + name + "<"));
	}

	static GameObject Row(UITableView table, string name)
	{
		return table.cells.Single(c => Text(c, "Name").Contains(">" + name + "<"));
	}

	static Popup_Alert Alert()
	{
		Until(() => Open<Popup_Alert>() != null);
		return Open<Popup_Alert>();
	}

	static bool Loading
	{
		get { return MyGameManager.Get().panelLoading.activeSelf; }
	}

	int Sent(Packet.Type type)
	{
		lock (server.Sync)
			return server.received.Count(p => p.type == type);
	}

	bool Friends(long who, long whom)
	{
		lock (server.Sync)
			return server.adds.Contains(new KeyValuePair<long, long>(who, whom));
	}

	// ---- opening and the follow setting ----

	[Fact]
	public void OpeningListsFriendsAndFollowersAndTheServersFollowSetting()
	{
		var popup = OpenFriends();
		// Hero added Ann and Bob, so both are friends; Cindy added Hero without being added back,
		// so she is the only incoming row.
		Assert.Equal(new[] { AnnName, BobName }, Column(popup.tableFriends, "Name"));
		Assert.Equal(new[] { "Lv.30 <color=#8080FF>Cindy</color>" }, Column(popup.tableIncomings, "Name"));
		Assert.True(popup.toggleFollow.isOn);
	}

	[Fact]
	public void TogglingFollowingSendsTheNewValue()
	{
		var popup = OpenFriends();
		popup.toggleFollow.isOn = false;
		popup.OnRefreshFollowing();
		Until(() => { lock (server.Sync) return !server.allowFollowing; });
	}

	// ---- adding ----

	[Fact]
	public void AddByNameKeepsTheInputOnAnUnknownNameAndListsAKnownOne()
	{
		var popup = OpenFriends();
		popup.OnAddFriend();
		var input = Open<Popup_Input>();
		Assert.True(EngineHost.TypeText(input.input, "Zed"));
		input.OnOK();
		Assert.Equal("No player is called Zed.", Alert().txtMessage.text);
		// An unknown name gets status 1 from the server, and the same input popup is expected to
		// stay open for another try.
		Assert.Same(input, Open<Popup_Input>());

		Open<Popup_Alert>().OnOK();
		Assert.True(EngineHost.TypeText(input.input, "Dave"));
		input.OnOK();
		Until(() => Lists(popup.tableFriends, "Dave"));
		Assert.Null(Open<Popup_Input>());
		// The server records the directed add from Hero to Dave once the second name is accepted.
		Assert.True(Friends(WorldServer.Me, 5));
	}

	[Fact]
	public void AddFromASearchRowDropsThatPlayerFromTheResults()
	{
		var popup = OpenFriends();
		popup.tab.selected = 2;
		Until(() => Lists(popup.tableSearchFriends, "Dave"));
		Click(Row(popup.tableSearchFriends, "Dave"), "Add");
		Until(() => !Lists(popup.tableSearchFriends, "Dave"));
		// An empty keyword makes the server list every player but Hero, four in all; after adding
		// Dave, three rows remain.
		Assert.Equal(3, popup.tableSearchFriends.cells.Count);
		Assert.True(Friends(WorldServer.Me, 5));
	}

	// ---- row buttons ----

	[Fact]
	public void DeleteAsksFirstAndRemovesOnlyOnYes()
	{
		var popup = OpenFriends();
		Click(Row(popup.tableFriends, "Bob"), "Delete");
		Assert.Equal("Remove Bob from your friends?", Open<Popup_Alert>().txtMessage.text);
		Open<Popup_Alert>().OnCancel();
		// Cancel sends nothing, so the loading cover never goes up and Bob stays listed.
		Assert.False(Loading);
		Assert.True(Lists(popup.tableFriends, "Bob"));

		Click(Row(popup.tableFriends, "Bob"), "Delete");
		Open<Popup_Alert>().OnOK();
		Until(() => !Lists(popup.tableFriends, "Bob"));
		Assert.True(Lists(popup.tableFriends, "Ann"));
		Assert.False(Friends(WorldServer.Me, 3));
		Assert.Equal(1, Sent(Packet.Type.REMOVE_FRIEND));
	}

	[Fact]
	public void FollowShowsOnlyForMutualFriendsAndAlertsTheServersAnswer()
	{
		var popup = OpenFriends();
		// Bob's row hides Follow because Bob never added Hero, so the server's bothFriend is false
		// for him; Ann added Hero, so her button shows.
		Assert.False(Utility.Get(Row(popup.tableFriends, "Bob").transform, "Follow").activeSelf);
		var follow = Utility.Get(Row(popup.tableFriends, "Ann").transform, "Follow");
		Assert.Equal("Follow", Text(follow, "Text"));
		Click(follow);
		Assert.Equal("Ann is not in a game right now.", Alert().txtMessage.text);
	}

	[Fact]
	public void OpenedForInvitesTheSameButtonInvites()
	{
		var popup = OpenFriends(true);
		var invite = Utility.Get(Row(popup.tableFriends, "Ann").transform, "Follow");
		Assert.Equal("Invite", Text(invite, "Text"));
		Click(invite);
		Assert.Equal("Invited Ann.", Alert().txtMessage.text);
		// In invite mode the button sends INVITE_FRIEND, and no follow request is made.
		Assert.Equal(0, Sent(Packet.Type.FOLLOW_FRIEND));
	}

	[Fact]
	public void MessageRefusesBlankTextAndSendsText()
	{
		var popup = OpenFriends();
		Click(Row(popup.tableFriends, "Ann"), "Message");
		var input = Open<Popup_Input>();
		Assert.Equal("Message to Ann", input.txtTitle.text);
		Assert.True(EngineHost.TypeText(input.input, "   "));
		input.OnOK();
		// Blank text keeps the input open and sends no request, so the loading cover stays down.
		Assert.Same(input, Open<Popup_Input>());
		Assert.False(Loading);

		Assert.True(EngineHost.TypeText(input.input, " See you "));
		input.OnOK();
		Assert.Null(Open<Popup_Input>());
		Assert.Equal("Message sent to Ann.", Alert().txtMessage.text);
		lock (server.Sync)
		{
			var sent = Assert.Single(server.messages);
			Assert.Equal(2, sent.playerID);
			// The message goes to Ann, id 2, with its surrounding spaces trimmed.
			Assert.Equal("See you", sent.text);
		}
	}

	[Fact]
	public void ClickingARowShowsThatPlayer()
	{
		var popup = OpenFriends();
		Click(Row(popup.tableIncomings, "Cindy"));
		var info = Open<Popup_PlayerInfo>();
		Assert.Equal("Lv.30 <color=#8080FF>Cindy</color>", info.txtName.text);
		Assert.Equal("Hi there", info.txtStatus.text);
	}

	// ---- the search tab ----

	[Fact]
	public void SearchTabSearchesWithTheKeywordCleared()
	{
		var popup = OpenFriends();
		popup.inputKeyword.text = "Ann";
		popup.tab.selected = 2;
		Until(() => popup.tableSearchFriends.cells.Count > 0);
		// The keyword is emptied on the search tab, so all four other players come back;
		// Split('>', '<') on "Lv.25 <color=#FF8080>Ann</color>" gives "Lv.25 ", "color=#FF8080",
		// "Ann", and index 2 is the name.
		Assert.Equal(new[] { "Ann", "Bob", "Cindy", "Dave" }, Column(popup.tableSearchFriends, "Name").Select(n => n.Split('>', '<')[2]));
		Assert.Equal("", popup.inputKeyword.text);
	}

	[Fact]
	public void SearchTabInARoomListsTheOtherRoomPlayers()
	{
		var room = new TRoom();
		room.players.Add(new TPlayer { id = WorldServer.Me, @public = new TPlayerPublic { name = "Hero", level = 12 } });
		// The null slot and Hero's own entry are expected to be left out of the search list.
		room.players.Add(null);
		room.players.Add(new TPlayer { id = 2, @public = new TPlayerPublic { name = "Ann", level = 25, nameColor = 0xFF8080u } });
		room.players.Add(new TPlayer { id = 3, @public = new TPlayerPublic { name = "Bob", level = 7, nameColor = 0x80FF80u } });
		var popup = OpenFriends(false, room);
		popup.tab.selected = 2;
		// Checked without waiting, so the room's players are expected at once.
		Assert.Equal(new[] { AnnName, BobName }, Column(popup.tableSearchFriends, "Name"));
		// Every request of this popup, SEARCH_PLAYER too, puts the loading cover up as it is sent.
		Assert.False(Loading);
	}
}
