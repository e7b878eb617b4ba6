/*
 * Builds a base record from an XML node, reading its ID, its localized name and every Tag element
 * below it into a set that later membership checks query.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Xml;

// resourceBase是所有xml中含有Tag属性的节点数据的父类
public class ResourceBase
{
    public readonly ObscuredLong id;
    public readonly string name;
    public readonly HashSet<Tag> tags = new HashSet<Tag>();

    public ResourceBase(XmlNode e)
    {
        // A null node leaves id at its default, name null and tags empty.
        if (e != null)
        {
            id = Utility.GetAttributeLong(e, "ID", -1);
            name = Utility.GetChildLocalizedText(e, "Name", null);

            // The ".//Tag" path matches Tag elements at any depth under e, so tags inside nested
            // child nodes are collected too.
            var tagNodes = e.SelectNodes(".//Tag");
            if (tagNodes != null)
            {
                for (int i = 0; i < tagNodes.Count; i++)
                {
                    // Repeated tag texts collapse to one entry in the set.
                    tags.Add(Utility.ParseEnum(tagNodes.Item(i).InnerText, Tag.UNKNOWN));
                }
            }
        }
    }

    public bool ContainsTag(Tag tag)
    {
        return tags.Contains(tag);
    }


}
