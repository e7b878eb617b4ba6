/*
 * Shows team standings from a TRoom's teamResult and hides the scoreboard when there are none. On
 * each MY_ROOM_UPDATED event it runs the setup again from the manager's current room. Sharing
 * hides the game logo for the screenshot, restores it, and shares the image when a path comes
 * back.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using network;

public class Popup_GameResultTeam : UIPopup {

    public GameObject scoreBoard;
    public UITableView table;

    public void Initialize(TRoom troom)
    {
        // With no team result the scoreboard is hidden and the table is left as it was.
        if (troom.teamResult == null)
        {
            scoreBoard.SetActive(false);

            return;
        }

        scoreBoard.SetActive(true);

        var rows = troom.teamResult.teams;
        table.Initialize(rows.Count, (index, obj) =>
        {
            var row = rows[index];

            // Rank, score and revive count are shown exactly as the server sent them.
            Utility.SetActive(Utility.Get<Image>(obj, "Mine"), row.isMine);
            Utility.Get<Text>(obj, "Rank").text = "" + row.rank;
            Utility.Get<Text>(obj, "Name").text = row.name;
            Utility.Get<Text>(obj, "Score").text = "" + row.score;
            Utility.Get<Text>(obj, "Revive").text = "" + row.revive;

        }, null);
    }

    public override void OnOK()
    {
        PlayClick();

        Hide();
    }

    public void OnShareFacebook()
    {
        Utility.SetActive(Scene_Game.Get().imgGameLogo, false);
        Scene_Game.Get().snapShot.CaptureAndSaveToAlbum((string path) => {
            Utility.SetActive(Scene_Game.Get().imgGameLogo, true);
            if (!string.IsNullOrEmpty(path))
            {
                MyGameManager.Get().ShowToast(LocalizerUtility.L("Toast_Screenshot_Taken"));
                PlatformManager.SharePhoto(LocalizerUtility.L("FBShare_Name"), LocalizerUtility.L("FBShare_Desc"), path);
            }
        });
    }

    public override void HandleEvent(GameEvent e)
    {
        base.HandleEvent(e);
        
		switch (e.type) {
		    case GameEventType.MY_ROOM_UPDATED:
			    var room = MyGameManager.Get().room;
				// A null room is ignored, so the last standings stay on screen.
				if(room != null)
				    Initialize(room.troom);
				break;
		}
	}
}
