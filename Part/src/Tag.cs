/// <summary>
/// The tags that resource data may carry; text that matches none becomes UNKNOWN.
/// </summary>
public enum Tag
{
    UNKNOWN,
    AVATAR,
    UNIT,
    CUBE,
    MEGAPHONE,
    LIMITED,
}
