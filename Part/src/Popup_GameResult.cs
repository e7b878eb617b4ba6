/*
 * Fills an end-of-game popup from a TRoom: one row per player, with names dimmed for dead players,
 * rank and score in pacman mode or the slot number otherwise, and a like button. Liked ids go into
 * _likes, so after the table reloads that player's button hides, and the packet is sent without a
 * reply handler. A random banner is shown when any exist. Sharing hides the game logo for the
 * screenshot, restores it in the callback and shares the saved image.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using network;

public class Popup_GameResult : UIPopup {

	public Text txtTitle;
	public UITableView table;
	public Image imgBanner;
	public Text txtHeadPoints;
	public Text txtHeadNumbers;

	/// <summary>
	/// Player ids liked while this popup lives; Contains checks here decide which like buttons stay
	/// visible.
	/// </summary>
	List<long> _likes = new List<long>();

	public void Initialize(network.TRoom troom) {
		txtTitle.text = troom.winText;

        Utility.SetActive(txtHeadPoints, false);

        // The mode is read from the manager's current room, not from the troom passed in.
        if (MyGameManager.Get().room != null && MyGameManager.Get().room.mode == (int)RoomMode.PACMAN)
            Utility.SetActive(txtHeadPoints, true);

		var players = troom.players.ToArray();
		table.Initialize(players.Length, (index, obj) => {
		    var row = players[index];
			bool mine = (row.id == MyGameManager.Get().myPlayer.id);
			
			// Dead players get dark grey; everyone else gets light grey.
			var color = row.game.dead ? new Color32(80, 80, 80, 255) : new Color32(220, 220, 220, 255);
			Utility.Get<Image>(obj, "Mine").enabled = mine;
			Utility.Get<Text>(obj, "Name").text = row.@public.name ;
			Utility.Get<Text>(obj, "Name").color = color;
			Utility.SetActive(Utility.Get<Text>(obj, "Points"), false);

		    if (MyGameManager.Get().room != null && MyGameManager.Get().room.mode == (int)RoomMode.PACMAN)
		    {
		        txtHeadNumbers.text = LocalizerUtility.L("Popup_GameResult_Rank");
                // In pacman mode the number is the row position plus one (index 0 shows 1), so the
                // ranking follows the order of troom.players; otherwise slot + 1 is shown, so slot
                // 0 shows 1.
                Utility.Get<Text>(obj, "Number").text = "" + (index + 1);
                Utility.Get<Text>(obj, "Number").color = color;
                Utility.SetActive(Utility.Get<Text>(obj, "Points"), true);
                Utility.Get<Text>(obj, "Points").text = LocalizerUtility.L("Mode_Pacman_Score", row.game.extPoints);
				Utility.Get<Text>(obj, "Points").color = color;
            }
		    else
		    {
		        txtHeadNumbers.text = LocalizerUtility.L("Popup_GameResult_Number");
                Utility.Get<Text>(obj, "Number").text = "" + (row.game.slot + 1);
                Utility.Get<Text>(obj, "Number").color = color;
            }

            var btnLike = Utility.Get<Button>(obj, "Like");
            // Hidden on the player's own row and for anyone already liked.
            Utility.SetActive(btnLike, (row.id != MyGameManager.Get().myPlayer.id && !_likes.Contains(row.id)));
            // Rows are rebound on ReloadData, so listeners are cleared before attaching one for
            // this row's player.
            btnLike.onClick.RemoveAllListeners();
            btnLike.onClick.AddListener(() =>
            {
                LikePlayer(row);
            });
            
		}, null);
		
		if (ResourceManager.Get().banners.Count>0)
		{
			Utility.SetActive(imgBanner, true);
			// The integer overload excludes the upper bound, so with three banners the index is 0,
			// 1 or 2.
			int id = UnityEngine.Random.Range(0, ResourceManager.Get().banners.Count);
			imgBanner.sprite = ResourceManager.Get().banners[id];
		}
		else
		{
			Utility.SetActive(imgBanner, false);
		}
		
    }

    void LikePlayer(TPlayer data)
    {
        // Recorded before ReloadData, so the rebound row hides its like button right away.
        _likes.Add(data.id);

        table.ReloadData();
        
        EdgeClient.Get().SendPacket(Packet.Type.LIKE_PLAYER,
            new LikePlayer() { playerID = data.id }, null, false);
    }


    public override void OnOK () {
		PlayClick();
		
	    Hide();
	}
	
	public void OnShareFacebook()
	{
		Utility.SetActive(Scene_Game.Get().imgGameLogo, false);
		// The logo is restored in the callback whatever the outcome; the toast and share happen
		// only for a non-empty path.
		Scene_Game.Get().snapShot.CaptureAndSaveToAlbum((string path)=>{
			Utility.SetActive(Scene_Game.Get().imgGameLogo, true);
			if(!string.IsNullOrEmpty(path)) {
				MyGameManager.Get().ShowToast(LocalizerUtility.L("Toast_Screenshot_Taken"));
				PlatformManager.SharePhoto(LocalizerUtility.L("FBShare_Name"), LocalizerUtility.L("FBShare_Desc"), path);
			}
		});
	}
}
