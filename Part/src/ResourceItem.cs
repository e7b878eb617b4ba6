using System;
using System.Xml;
using UnityEngine;

/// <summary>
/// An item of the data: its icon, the unit it shows as (if any), the shop tab that sells it, and
/// the cash price per started minute of opening a cube now.
/// </summary>
public class ResourceItem : ResourceBase
{
    public enum ShopTab
    {
        None,
        Avatar,
        MadAvatar,
        Special,
    }

    public readonly Sprite sprite;
    public readonly ResourceUnit unit;
    public readonly ShopTab shopTab;
    public readonly bool visible;
    readonly long _openNowCashPerMinute;

    public ResourceItem(XmlNode e) : base(e)
    {
        sprite = Resources.Load<Sprite>(Utility.GetAttribute(e, "Icon", "Items/" + (long)id));
        var unitNode = e["Unit"];
        if (unitNode != null)
            unit = new ResourceUnit(unitNode);
        shopTab = Utility.ParseEnum(Utility.GetAttribute(e, "ShopTab", null), ShopTab.None);
        visible = Utility.GetAttribute(e, "Visible", "true") != "false";
        _openNowCashPerMinute = Utility.GetAttributeLong(e, "OpenNowCashPerMinute", 0);
    }

    public static ResourceItem Get(long id)
    {
        ResourceItem item;
        return ResourceManager.Get().items.TryGetValue(id, out item) ? item : null;
    }

    /// <summary>
    /// Each started minute left costs the per-minute price: 61 seconds cost two minutes.
    /// </summary>
    public long GetOpenNowCashPrice(int remainingSeconds)
    {
        return (remainingSeconds + 59) / 60 * _openNowCashPerMinute;
    }
}
