using System.Xml;

/// <summary>
/// The unit an item shows as: its animated sprite, loaded on first use from the file the data names.
/// </summary>
public class ResourceUnit
{
    readonly LazyResourceSprite _resSprite;

    public ResourceUnit(XmlNode e)
    {
        _resSprite = new LazyResourceSprite(Utility.GetAttribute(e, "Sprite", null));
    }

    public ResourceSprite resSprite
    {
        get { return _resSprite; }
    }
}
