using network;

/// <summary>
/// What the data says about an item the player owns.
/// </summary>
public static class TItemExtensions
{
    public static ResourceItem GetData(this TItem item)
    {
        return ResourceItem.Get(item.dataID);
    }

    /// <summary>
    /// The name, with the count when there is more than one: "Megaphone x3".
    /// </summary>
    public static string GetNameDetails(this TItem item)
    {
        var data = item.GetData();
        var name = data != null ? data.name : "" + item.dataID;
        return item.count > 1 ? name + " x" + item.count : name;
    }
}
