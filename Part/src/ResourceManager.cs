/*
 * Parses the XML on the first Get into an ID-keyed item table and a banner list in document order.
 * Later calls return the same instance without rereading.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// The game's data from Resources/Data/Resources.xml: the items by ID and the banners.
/// </summary>
public class ResourceManager
{
    static ResourceManager _instance;

    public readonly Dictionary<long, ResourceItem> items = new Dictionary<long, ResourceItem>();
    public readonly List<Sprite> banners = new List<Sprite>();

    public static ResourceManager Get()
    {
        if (_instance == null)
        {
            _instance = new ResourceManager();
            _instance.Load(Resources.Load<TextAsset>("Data/Resources").text);
        }
        return _instance;
    }

    void Load(string xml)
    {
        var doc = new XmlDocument();
        doc.LoadXml(xml);
        foreach (XmlNode e in doc.SelectNodes("/Resources/Items/Item"))
        {
            var item = new ResourceItem(e);
            // A repeated ID keeps the last Item with that ID rather than throwing.
            items[item.id] = item;
        }
        foreach (XmlNode e in doc.SelectNodes("/Resources/Banners/Banner"))
            banners.Add(Resources.Load<Sprite>(Utility.GetAttribute(e, "Sprite", null)));
    }
}
