/*
 * Checks how ResourceBase reads an XML element and how LazyResourceSprite loads a sprite on
 * demand. Node parses a literal XML string and hands its root element to the constructors. The
 * tests pin down the ID fallbacks, name trimming, tag de-duplication, and the implicit conversions
 * a lazy sprite offers.
 */
using System.Xml;
using Xunit;

public class ResourceTests
{
	static XmlNode Node(string xml)
	{
		var doc = new XmlDocument();
		doc.LoadXml(xml);
		return doc.DocumentElement;
	}

	[Fact]
	public void ReadsIdNameAndTagsAtAnyDepth()
	{
		// Three Tag elements, one nested under Extra and two repeating AVATAR, must yield two
		// tags, and the Item_ prefix must be gone from the name.
		var res = new ResourceBase(Node("<Item ID='1002'><Name>Item_Fox</Name><Tag>AVATAR</Tag><Extra><Tag>CUBE</Tag></Extra><Tag>AVATAR</Tag></Item>"));
		Assert.Equal(1002L, (long)res.id);
		Assert.Equal("Fox", res.name);
		Assert.Equal(2, res.tags.Count);
		Assert.True(res.ContainsTag(Tag.CUBE));
	}

	[Fact]
	public void MissingIdAndUnknownTag()
	{
		// Without an ID attribute the id is -1, but a null node gives 0; an unrecognised tag name
		// and a number both map to one UNKNOWN entry.
		var res = new ResourceBase(Node("<Item><Tag>NO_SUCH_TAG</Tag><Tag>7</Tag></Item>"));
		Assert.Equal(-1L, (long)res.id);
		Assert.Null(res.name);
		Assert.Equal(new[] { Tag.UNKNOWN }, res.tags);

		var none = new ResourceBase(null);
		Assert.Equal(0L, (long)none.id);
	}

	[Fact]
	public void LazySpriteLoadsOnceByNameOrXml()
	{
		var byName = new LazyResourceSprite("Units/Loading.txt");
		// The implicit conversion loads the sprite, and Get must then return that same instance
		// rather than load it again.
		ResourceSprite first = byName;
		Assert.Same(first, byName.Get());
		Assert.Equal(4, first.animations["Action"].frames.Count);

		var byXml = new LazyResourceSprite(Node("<Sprite Name='Star'><Animation Name='spin' FrameTime='0.2'><Frame>a</Frame></Animation></Sprite>"));
		Assert.Equal("Star", byXml.Get().name);
		Assert.True(byXml);
		Assert.False(byName == byXml);
	}

	[Fact]
	public void LazySpriteThatFailsGivesNull()
	{
		// A missing file and a file that is not a sprite both give null, and the lazy wrapper then
		// converts to false and compares equal to null.
		var missing = new LazyResourceSprite("Units/Nothing.txt");
		Assert.Null(missing.Get());
		Assert.False(missing);
		Assert.True(missing == null);

		var broken = new LazyResourceSprite("Localization.txt");
		Assert.Null(broken.Get());
	}
}
