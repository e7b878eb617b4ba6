using System;
using System.Collections;
using System.Xml;
using UnityEngine;
using ProtoBuf;
using network;

/// <summary>
/// Small helpers the scripts share: payloads of packets, finding children, delays, time and
/// text formatting, and reading resource data.
/// </summary>
public static class Utility
{
    /// <summary>
    /// The message a packet carries, stored under the packet's own kind; null when it has none.
    /// </summary>
    public static T Get<T>(Packet packet)
    {
        object value;
        if (Extensible.TryGetValue(WorldClient.serializer, typeof(T), packet, (int)packet.type, DataFormat.Default, true, out value))
            return (T)value;
        return default(T);
    }

    /// <summary>
    /// The component on the object itself (null name) or on its first descendant of that name.
    /// </summary>
    public static T Get<T>(GameObject obj, string childName = null)
    {
        if (childName != null)
            obj = Find(obj.transform, childName);
        return obj != null ? obj.GetComponent<T>() : default(T);
    }

    public static T Get<T>(Component c, string childName = null)
    {
        return Get<T>(c.gameObject, childName);
    }

    public static GameObject Get(Component c, string childName)
    {
        return childName == null ? c.gameObject : Find(c.transform, childName);
    }

    /// <summary>
    /// Nearest levels first; Transform.Find has the last word (a placeholder makes the child).
    /// </summary>
    static GameObject Find(Transform t, string name)
    {
        var found = FindBelow(t, name) ?? t.Find(name);
        return found != null ? found.gameObject : null;
    }

    static Transform FindBelow(Transform t, string name)
    {
        foreach (Transform child in t)
        {
            if (child.name == name)
                return child;
        }
        foreach (Transform child in t)
        {
            var found = FindBelow(child, name);
            if (found != null)
                return found;
        }
        return null;
    }

    public static void SetActive(Component c, bool active)
    {
        if (c)
            c.gameObject.SetActive(active);
    }

    /// <summary>
    /// A copy of the object beside it, under the same parent.
    /// </summary>
    public static GameObject Clone(GameObject obj, bool active)
    {
        var clone = UnityEngine.Object.Instantiate(obj, obj.transform.parent);
        clone.name = obj.name;
        clone.SetActive(active);
        return clone;
    }

    public static Coroutine Run(MonoBehaviour owner, Action action, float delay)
    {
        return owner.StartCoroutine(RunLater(action, delay));
    }

    static IEnumerator RunLater(Action action, float delay)
    {
        yield return new WaitForSeconds(delay);
        action();
    }

    /// <summary>
    /// Unix time in seconds, the clock the server's timestamps use.
    /// </summary>
    public static long GetTime()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>
    /// 75 gives "01:15", 3725 gives "1:02:05".
    /// </summary>
    public static string BeautyTime(int seconds)
    {
        if (seconds < 0)
            seconds = 0;
        if (seconds >= 3600)
            return string.Format("{0}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
    }

    public static string GetColorPlayerLvAndName(TPlayer tplayer)
    {
        var p = tplayer.@public;
        return string.Format("Lv.{0} <color=#{1:X6}>{2}</color>", p.level, Color(p.nameColor), p.name);
    }

    public static string GetColorClanName(TPlayer tplayer)
    {
        var p = tplayer.@public;
        return string.Format("<color=#{0:X6}>{1}</color>", Color(p.clanNameColor), p.clanName);
    }

    static uint Color(uint rgb)
    {
        return rgb == 0 ? 0xFFFFFFu : rgb & 0xFFFFFFu;
    }

    public static long GetAttributeLong(XmlNode e, string name, long defaultValue)
    {
        var attr = e.Attributes != null ? e.Attributes[name] : null;
        long value;
        return attr != null && long.TryParse(attr.Value, out value) ? value : defaultValue;
    }

    public static string GetAttribute(XmlNode e, string name, string defaultValue)
    {
        var attr = e.Attributes != null ? e.Attributes[name] : null;
        return attr != null ? attr.Value : defaultValue;
    }

    /// <summary>
    /// The localized text of the first child element of that name.
    /// </summary>
    public static string GetChildLocalizedText(XmlNode e, string childName, string defaultValue)
    {
        var child = e[childName];
        return child != null ? LocalizerUtility.L(child.InnerText.Trim()) : defaultValue;
    }

    public static T ParseEnum<T>(string text, T defaultValue) where T : struct
    {
        T value;
        if (text != null && Enum.TryParse(text.Trim(), out value) && Enum.IsDefined(typeof(T), value))
            return value;
        return defaultValue;
    }
}
