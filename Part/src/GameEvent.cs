/// <summary>
/// What happened, for the scene and the open popups.
/// </summary>
public enum GameEventType
{
    MY_PLAYER_UPDATED,
    MY_ROOM_UPDATED,
    SOCKET_GOT_PACKET,
    SHOW_ITEMS_TAB,
    KEY_SETTINGS_CHANGED,
}

/// <summary>
/// An event with its arguments, handed by MyGameManager.DispatchEvent to HandleEvent.
/// </summary>
public class GameEvent
{
    public readonly GameEventType type;
    public readonly object[] args;

    public GameEvent(GameEventType type, params object[] args)
    {
        this.type = type;
        this.args = args;
    }
}
