using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

/// <summary>
/// A sprite with named animations, each a list of frames shown for FrameTime seconds:
/// &lt;Sprite Name="..."&gt;&lt;Animation Name="..." FrameTime="0.1"&gt;&lt;Frame&gt;path&lt;/Frame&gt;...
/// </summary>
public class ResourceSprite
{
    public class Animation
    {
        public string name;
        public float frameTime;
        public readonly List<Sprite> frames = new List<Sprite>();
    }

    public readonly string name;
    public readonly Dictionary<string, Animation> animations = new Dictionary<string, Animation>();

    public ResourceSprite(XmlNode e)
    {
        name = Utility.GetAttribute(e, "Name", null);
        foreach (XmlNode a in e.SelectNodes("Animation"))
        {
            var animation = new Animation { name = Utility.GetAttribute(a, "Name", null) };
            animation.frameTime = float.Parse(Utility.GetAttribute(a, "FrameTime", "0.1"), System.Globalization.CultureInfo.InvariantCulture);
            foreach (XmlNode f in a.SelectNodes("Frame"))
                animation.frames.Add(Resources.Load<Sprite>(f.InnerText.Trim()));
            animations[animation.name] = animation;
        }
    }

    /// <summary>
    /// Reads the sprite from a text asset; null when there is no such asset.
    /// </summary>
    public static ResourceSprite Load(string path)
    {
        var asset = Resources.Load<TextAsset>(Path.ChangeExtension(path, null));
        if (asset == null)
            return null;
        var doc = new XmlDocument();
        doc.LoadXml(asset.text);
        return new ResourceSprite(doc.DocumentElement);
    }
}
