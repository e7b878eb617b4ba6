/*
 * Builds a ResourceSprite only when it is first asked for, either from an XML node or by passing a
 * name to ResourceSprite.Load, and caches it. The conversion and equality operators all go through
 * Get, so testing or comparing an instance can trigger the load.
 */
using UnityEngine;
using System.Xml;
using System;

public class LazyResourceSprite
{
    private string _name;
    private XmlNode _element;
    private ResourceSprite _obj;
    public LazyResourceSprite(string name)
    {
        _name = name;
    }
    public LazyResourceSprite(XmlNode element)
    {
        _element = element;
    }
    public ResourceSprite Get()
    {
        if (_obj != null || (string.IsNullOrEmpty(_name) && _element == null))
        {
            return _obj;
        }
        try
        {
            if (_element != null)
            {
                _obj = new ResourceSprite(_element);
            }
            else if (!string.IsNullOrEmpty(_name))
            {
                _obj = ResourceSprite.Load(_name);
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(e);
        }
        // A failed load clears both sources, so later Get calls return null at once without
        // retrying or logging again.
        if (_obj == null)
        {
            _name = null;
            _element = null;
        }
        return _obj;
    }

    public static implicit operator ResourceSprite(LazyResourceSprite obj)
    {
        if (obj != null)
        {
            return obj.Get();
        }
        else
        {
            return null;
        }
    }
    public static implicit operator bool(LazyResourceSprite obj)
    {
        return (object.ReferenceEquals(obj, null) == false) && obj.Get() != null;
    }
    public static bool operator ==(LazyResourceSprite a, LazyResourceSprite b)
    {
        if (object.ReferenceEquals(a, b))
        {
            return true;
        }
        else if (object.ReferenceEquals(a, null))
        {
            // A null reference equals an instance whose sprite cannot be produced, so a failed
            // lazy sprite compares equal to null.
            return object.ReferenceEquals(b, null) || (b.Get() == null);
        }
        else if (object.ReferenceEquals(b, null))
        {
            return object.ReferenceEquals(a, null) || (a.Get() == null);
        }
        else
        {
            return a.Get() == b.Get();
        }
    }

    public static bool operator !=(LazyResourceSprite a, LazyResourceSprite b)
    {
        return !(a == b);
    }
}
