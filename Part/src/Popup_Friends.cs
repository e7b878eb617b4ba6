/*
 * Shows a friends popup with three tables (friends, followers and search results), each bound in
 * Refresh to a TPlayer list that server replies replace wholesale. Start and switching to tab 0 or
 * 1 send GET_FRIENDS, and the reply overwrites the friend and follower lists and the follow
 * toggle, then rebinds all three tables. RefreshCell rewires each row's buttons for the player it
 * shows, sending follow or invite, add, remove and message packets; successful add and remove
 * replies lead to another refresh. The search list is filled from the room's other players when
 * Initialize received a room, otherwise from a SEARCH_PLAYER query.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Linq;
using network;

public class Popup_Friends : UIPopup {
	public UITableView tableFriends;
	public UITableView tableIncomings;
	public UITableView tableSearchFriends;
	public UITabManager tab;
	
	public UnityEngine.UI.InputField inputKeyword;
	public Toggle toggleFollow;
	
	/// <summary>
	/// Chooses the row Follow button's action: true sends INVITE_FRIEND with an invite label, false
	/// sends FOLLOW_FRIEND; set only by Initialize.
	/// </summary>
	bool _showInvites;
	/// <summary>
	/// When non-null, the search tab lists this room's other players locally instead of querying
	/// the server.
	/// </summary>
	network.TRoom _troom;
	/// <summary>
	/// Last following setting known to the server; OnRefreshFollowing compares the toggle against
	/// it so an unchanged toggle sends nothing.
	/// </summary>
	bool _allowFollowing;

	List<network.TPlayer> _friends = new List<network.TPlayer>();
	List<network.TPlayer> _followeres = new List<network.TPlayer>();
	List<network.TPlayer> _searchPlayers = new List<network.TPlayer>();
	
	public override void Start() {
		base.Start();
		// Runs even if Initialize was never called; the GET_FRIENDS reply calls Refresh, so the
		// tables fill once data arrives.
		RequestUpdate();
	}
	
	public void Initialize(bool showInvites, network.TRoom troom = null) {
		_showInvites = showInvites;
		_troom = troom;
		
		// Binds the tables with the current lists, which stay empty until the first GET_FRIENDS
		// reply.
		Refresh ();
	}
	
	public override void Refresh ()
	{
		base.Refresh();
		
		// The cell and click delegates read the list fields when the table calls back, so they
		// index whichever list is current at that moment; the row count is taken at bind time.
		tableFriends.Initialize(_friends.Count, delegate(int index, GameObject obj) {
            RefreshCell(obj, _friends[index]);
		}, delegate(int index) {
			ClickCell(index, _friends[index]);
		});
		
        tableIncomings.Initialize(_followeres.Count, delegate(int index, GameObject obj) {
            RefreshCell(obj, _followeres[index]);
        }, delegate(int index) {
            ClickCell(index, _followeres[index]);
        });

        tableSearchFriends.Initialize(_searchPlayers.Count, delegate(int index, GameObject obj) {
            RefreshCell(obj, _searchPlayers[index]);
        }, delegate(int index) {
            ClickCell(index, _searchPlayers[index]);
        });
        
        // Refresh runs after every reply, so the old tab listener is removed first; otherwise
        // handlers would stack and one tab change would send several requests.
        tab.onChanged.RemoveAllListeners();
        tab.onChanged.AddListener(delegate {
        	if (tab.selected==0 || tab.selected==1) RequestUpdate();
        	// The search tab is filled only while its list is empty, so returning to it keeps
        	// earlier results; with a room, null slots and the local player are dropped, otherwise
        	// an empty-keyword search is sent.
        	if (_searchPlayers.Count==0 && tab.selected==2) {
        		if (_troom!=null) {
        			_searchPlayers = _troom.players.FindAll(x => x != null && x.id != MyGameManager.Get().myPlayer.id).ToList();
        			Refresh();
        		} else {
        			inputKeyword.text = string.Empty;
        			OnSearch();	
        		}
        	}
        });
    }

    /// <summary>
    /// Cells from all three tables go through here, so every child except Name is looked up and
    /// skipped when the row lacks it.
    /// </summary>
    void RefreshCell(GameObject obj, network.TPlayer tplayer) {

        Utility.Get<Text>(obj, "Name").text = Utility.GetColorPlayerLvAndName(tplayer);
        
        var status = Utility.Get<Text>(obj, "Status");
        if (status)
        {
            status.text = tplayer.friend != null ? tplayer.friend.statusText : string.Empty;
        }

        var clanName = Utility.Get<Text>(obj, "ClanName");
        if (clanName)
        {
            // Players without a clan get a localized placeholder in white; otherwise the helper
            // supplies the coloured clan name.
            if (string.IsNullOrEmpty(tplayer.@public.clanName))
            {
                clanName.text = LocalizerUtility.L("(ClanNone)");
                clanName.color = Color.white;
            }
            else 
            {
                clanName.text = Utility.GetColorClanName(tplayer);
            }
        }

        var follow = Utility.Get<Button>(obj, "Follow");
        if (follow) {
            // Visible only when friend data exists and bothFriend is set; the Message button below
            // uses the same rule.
            Utility.SetActive(follow, (tplayer.friend != null && tplayer.friend.bothFriend));
        
            // Cells are reused for other players, so earlier listeners are cleared; without this
            // one click would fire for every player the cell once showed.
            follow.onClick.RemoveAllListeners();

            if (_showInvites) {
                Utility.Get<Text>(follow, "Text").text = LocalizerUtility.L("Popup_Friends_Invite");
                follow.onClick.AddListener(
                    () => WorldClient.Get().SendPacket(Packet.Type.INVITE_FRIEND, new InviteFriend { playerID=tplayer.id }
                       , packet => {
                            // A null reply returns early; otherwise only the server's message is
                            // shown and the lists are not refetched.
                            if (packet == null)
                                return;

                            var result = Utility.Get<InviteFriendResult>(packet);
                            if(!string.IsNullOrEmpty(result.message))
                                MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message); 
                            
                        },true));
            } else {
                Utility.Get<Text>(follow, "Text").text = LocalizerUtility.L("Popup_Friends_Follow");
                follow.onClick.AddListener(
                   () => WorldClient.Get().SendPacket(Packet.Type.FOLLOW_FRIEND, new FollowFriend { playerID=tplayer.id }
                       , packet => {
                            if (packet == null)
                                return;

                            var result = Utility.Get<FollowFriendResult>(packet);
                            if(!string.IsNullOrEmpty(result.message))
                                MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message); 
                            
                    },true));
            }
        }

        var del = Utility.Get<Button>(obj, "Delete");
        if (del) {
            del.onClick.RemoveAllListeners();
            
            del.onClick.AddListener(
				() => MyGameManager.Get().ShowAlert(Popup_Alert.Type.YES_NO, LocalizerUtility.L("Alert_DeleteFriend", tplayer.@public.name), (result) => {
                    // A non-zero result is the confirming answer; on a successful removal the
                    // whole friend list is fetched again.
                    if (result != 0) {
                        WorldClient.Get().SendPacket(Packet.Type.REMOVE_FRIEND, new RemoveFriend { playerID=tplayer.id }
                            , packet => {
                                if (packet == null)
                                    return;
                                
                                var result2 = Utility.Get<RemoveFriendResult>(packet);
                                if(!string.IsNullOrEmpty(result2.message))
                                    MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result2.message); 
                                
                                if (StatusCode.IsSuccess(result2.status))
                                    RequestUpdate();
                            },true);
                    }
				}));
        }

        var add = Utility.Get<Button>(obj, "Add");
        if (add) {
            add.onClick.RemoveAllListeners();

            add.onClick.AddListener(
                () => WorldClient.Get().SendPacket(Packet.Type.ADD_FRIEND, new AddFriend { playerID = tplayer.id }
                    , packet => {
                    if (packet == null)
                        return;

                    var result = Utility.Get<AddFriendResult>(packet);
                    if (!string.IsNullOrEmpty(result.message))
                        MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message);

                    if (StatusCode.IsSuccess(result.status))
                    {
                        // On the search tab the added player is dropped from the local search list
                        // and the tables are rebound without a server call; on other tabs the
                        // lists are refetched.
                        if (tab.selected == 2)
                        {
                            _searchPlayers.Remove(tplayer);
                            Refresh();
                        }
                        else
                            RequestUpdate();
                    }
                }, true));
        }

        var message = Utility.Get<Button>(obj, "Message");
        if (message) {
            Utility.SetActive(message, (tplayer.friend != null && tplayer.friend.bothFriend));

            message.onClick.RemoveAllListeners();
            message.onClick.AddListener(() => {
                var p = MyGameManager.Get().ShowPopup("Popup_Input") as Popup_Input;
                p.Initialize(LocalizerUtility.L("Alert_MessageTo_Title", tplayer.@public.name), (text) => {
                    // Whitespace-only input is trimmed to empty and returns false without sending;
                    // otherwise the message is sent and true is returned at once, before any
                    // reply.
                    text = text.Trim();
                    if (string.IsNullOrEmpty(text)) {
                        return false;
                    }
                    
                    WorldClient.Get().SendPacket(Packet.Type.MESSAGE_FRIEND, new MessageFriend { playerID=tplayer.id, text=text }
                        , packet => {
                        if (packet == null)
                            return;
                        
                        var result = Utility.Get<MessageFriendResult>(packet);
                        if(!string.IsNullOrEmpty(result.message))
                            MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message); 
                        
                    },true);

                    return true;
                }, 128, string.Empty);
            });
        }
    }

    /// <summary>
    /// The index is unused; the clicked player opens in Popup_PlayerInfo.
    /// </summary>
    void ClickCell(int idx, network.TPlayer tplayer) {
        var popup = MyGameManager.Get().ShowPopup("Popup_PlayerInfo") as Popup_PlayerInfo;
        popup.Initialize(tplayer);
    }

    /// <summary>
    /// Fetches both lists together; both are replaced by the reply, not merged.
    /// </summary>
    void RequestUpdate() {
        WorldClient.Get().SendPacket(Packet.Type.GET_FRIENDS, new GetFriends { }, 
                              packet => {
                        		if (packet == null)
                            		return;
                            
                        		var result = Utility.Get<GetFriendsResult>(packet);
								_friends = result.friends;
								_followeres = result.followers;
								
								// _allowFollowing is assigned before the toggle, so a
								// value-changed handler that calls OnRefreshFollowing finds them
								// equal and sends nothing.
								toggleFollow.isOn = (_allowFollowing = result.allowFollowing);
								Refresh();
                        },true);
    }

    public void OnRefreshFollowing()
    {
        // No change from the last known server value means no packet.
        if (toggleFollow.isOn == _allowFollowing)
            return;
        var request = new ToggleFollowing();
        request.enabled = (_allowFollowing = toggleFollow.isOn);
        // Sent without a reply handler; the stored value is updated before sending.
        WorldClient.Get().SendPacket(Packet.Type.TOGGLE_FOLLOWING, request, null, false);
    }

    public void OnAddFriend() {
        
        var popup = MyGameManager.Get().ShowPopup("Popup_Input") as Popup_Input;
		// Adds by typed name rather than by player id, as the row Add button does. The input
		// callback always returns false; the popup is hidden explicitly only after a successful
		// reply, together with a refetch.
		popup.Initialize(LocalizerUtility.L("Popup_AddFriend_Title"), (text)=>{

			WorldClient.Get().SendPacket(Packet.Type.ADD_FRIEND, new AddFriend { name=text }
				, packet => {
				if (packet == null)
					return;

				var result = Utility.Get<AddFriendResult>(packet);
				if (!string.IsNullOrEmpty(result.message))
					MyGameManager.Get().ShowAlert(Popup_Alert.Type.OK, result.message);

				if (StatusCode.IsSuccess(result.status))
				{
						popup.Hide();
						RequestUpdate();
				}
				
			}, true);

			return false;
		}, 7, string.Empty);
    }

    public void OnSearch() {
        // The keyword is trimmed and sent even when empty, which is how the search tab loads its
        // initial results.
        string keyword = inputKeyword.text.Trim();

        WorldClient.Get().SendPacket(Packet.Type.SEARCH_PLAYER, new SearchPlayer { keyword = keyword }
            , packet => {
            if (packet == null)
                return;

            var result = Utility.Get<SearchPlayerResult>(packet);
            // Results replace the search list wholesale and the tables are rebound.
            _searchPlayers = result.players;
            Refresh();
        }, true);
    }
}
