/*
 * Fills the three labels from the TPlayer handed to Initialize.
 */
using UnityEngine;
using UnityEngine.UI;
using network;

/// <summary>
/// A player's name with level, clan and status.
/// </summary>
public class Popup_PlayerInfo : UIPopup
{
    public Text txtName;
    public Text txtClan;
    public Text txtStatus;

    public void Initialize(TPlayer tplayer)
    {
        txtName.text = Utility.GetColorPlayerLvAndName(tplayer);
        txtClan.text = string.IsNullOrEmpty(tplayer.@public.clanName) ? LocalizerUtility.L("(ClanNone)") : Utility.GetColorClanName(tplayer);
        // A player with no friend record gets an empty status, so no earlier text stays on the
        // label.
        txtStatus.text = tplayer.friend != null ? tplayer.friend.statusText : string.Empty;
    }
}
