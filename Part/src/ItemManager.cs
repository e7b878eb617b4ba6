using System;
using network;

/// <summary>
/// The player's item purchases; Refresh tells the screens that what the player owns has changed.
/// </summary>
public class ItemManager
{
    static ItemManager _instance;

    public event Action Refresh;

    public static ItemManager Get()
    {
        if (_instance == null)
            _instance = new ItemManager();
        return _instance;
    }

    public void BuyMegaphone()
    {
        WorldClient.Get().SendPacket(Packet.Type.BUY_MEGAPHONE, new BuyMegaphone(), packet => {
            if (packet == null)
                return;

            var result = Utility.Get<BuyItemResult>(packet);
            MyGameManager.Get().HandleCommonStatus(result.status, result.message);
            if (StatusCode.IsSuccess(result.status) && Refresh != null)
                Refresh();
        }, true);
    }
}
