/// <summary>
/// The mode of a room, as TRoom.mode carries it.
/// </summary>
public enum RoomMode
{
    NORMAL,
    PACMAN,
}
