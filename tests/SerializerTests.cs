/*
 * Round-trips network messages through NetworkSerializer and checks that every value comes back.
 * Bytes and Read wrap one shared serializer, RoundTrip chains them, and AssertSame compares the
 * result recursively. The test values push past 32-bit ranges and use negative numbers and long
 * lists to exercise field encoding. Other tests feed hand-written byte arrays to check that
 * reading accepts both list encodings, rejects packet kinds the serializer does not accept, and
 * writes unknown fields back out unchanged.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using network;
using Xunit;

public class SerializerTests
{
	static readonly NetworkSerializer model = new NetworkSerializer();

	internal static byte[] Bytes(object value)
	{
		var ms = new MemoryStream();
		model.Serialize(ms, value);
		return ms.ToArray();
	}

	internal static T Read<T>(byte[] bytes)
	{
		// Passing null as the existing value makes the serializer build a fresh instance of T.
		return (T)model.Deserialize(new MemoryStream(bytes), null, typeof(T));
	}

	internal static T RoundTrip<T>(T value)
	{
		var back = Read<T>(Bytes(value));
		AssertSame(value, back);
		return back;
	}

	/// <summary>Compares every public field, lists element by element and messages field by field.</summary>
	internal static void AssertSame(object expected, object actual, string path = "")
	{
		if (expected == null || actual == null || expected is string || expected.GetType().IsValueType)
		{
			Assert.True(Equals(expected, actual), path + ": " + expected + " != " + actual);
			return;
		}
		if (expected is IList list)
		{
			var other = (IList)actual;
			Assert.Equal(list.Count, other.Count);
			for (int i = 0; i < list.Count; i++) AssertSame(list[i], other[i], path + "[" + i + "]");
			return;
		}
		foreach (var f in expected.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			AssertSame(f.GetValue(expected), f.GetValue(actual), path + "." + f.Name);
	}

	[Fact]
	public void UnitWithBuffsAndSkillsComesBack()
	{
		// The id of 2^40 and completeAt of 2^33 need more than 32 bits, and the negative state and
		// direction values check sign handling.
		var unit = new TUnit { id = 1L << 40, type = 3, state = -2, name = "Rabbit", nameColor = 0xFF00FFu, nameItalic = true,
			posX = 1.5f, posY = -2.25f, dirX = 0.5f, dirY = -1f, hp = 90, maxHP = 100, level = 7, teamTag = 2, moveSpeed = 5,
			playerID = 77, tag = 4, visibleTag = 8, dataID = 1001, onlyVisibleTo = 12, dead = true, moveEnabled = true,
			touchable = true, clanName = "Owls", clanNameColor = 0x123456u, nameTagID = 21, unitTrailID = 22, unitEffectID = 23,
			emblemID = 24, unitChatBalloonID = 25, completeAt = 1L << 33, ownerPlayerID = 26, equipSkillDataID = 9,
			umbrella = true, indicateEnabled = true, reverseControl = true, alwaysShowHP = true };
		// Default buffs still have to come back as two entries, not be dropped as empty.
		unit.buffs.Add(new TBuff());
		unit.buffs.Add(new TBuff());
		unit.equipSkills.Add(new TSkill { dataID = 5, count = 2, cooltimeAt = 99 });
		unit.equipSkills.Add(new TSkill { dataID = 6 });

		var back = RoundTrip(unit);
		Assert.Equal(2, back.buffs.Count);
		Assert.Equal(6, back.equipSkills[1].dataID);
	}

	[Fact]
	public void StatTileAndSkillComeBack()
	{
		RoundTrip(new TStat { job = 2, wins = 10, loses = -1 });
		// startAt of 4000000000 lies above int.MaxValue and checks that the unsigned field is not
		// read as signed.
		RoundTrip(new TTile { id = "t-1", dataID = 3, state = 1, startAt = 4000000000u, completeAt = 5, count = 6 });
		RoundTrip(new TSkill { dataID = long.MaxValue, count = 1, cooltimeAt = -5 });
	}

	[Fact]
	public void CubeSlotMessagesComeBack()
	{
		RoundTrip(new OpenCubeSlot { slot = 3 });
		RoundTrip(new OpenCubeSlot.Result { status = 4, message = "no room" });
		var selected = new OptionalItemSelected { optionalItem = 42 };
		selected.selectedItemIndexes.AddRange(new[] { 0, 2, 5 });
		RoundTrip(selected);
	}

	[Fact]
	public void IndexesAreReadPackedAndUnpacked()
	{
		// The same index list must be readable when written as separate entries and when written
		// as one packed run, and both reads are checked only by their resulting values.
		var unpacked = Read<OptionalItemSelected>(new byte[] { 0x10, 1, 0x10, 2, 0x08, 9, 0x10, 3 });
		Assert.Equal(new[] { 1, 2, 3 }, unpacked.selectedItemIndexes);
		Assert.Equal(9, unpacked.optionalItem);
		var packed = Read<OptionalItemSelected>(new byte[] { 0x12, 3, 4, 5, 6 });
		Assert.Equal(new[] { 4, 5, 6 }, packed.selectedItemIndexes);
	}

	[Fact]
	public void PacketKindAndIdComeBack()
	{
		var back = RoundTrip(new Packet { type = Packet.Type.EntityMultiUpdateMovement, id = 1234567890123 });
		// The numeric kind of EntityMultiUpdateMovement must stay 506 after the round trip.
		Assert.Equal(506, (int)back.type);
		Assert.Equal(Packet.Type.Ping, Read<Packet>(Bytes(new Packet { type = Packet.Type.Ping })).type);
		Assert.Equal(Packet.Type.ADD_FRIEND, Read<Packet>(Bytes(new Packet { type = Packet.Type.ADD_FRIEND, id = 1 })).type);
	}

	[Theory]
	[InlineData(116)]
	[InlineData(125)]
	[InlineData(133)]
	[InlineData(400)]
	[InlineData(99)]
	[InlineData(507)]
	public void PacketKindOutsideTheTableIsRejected(int kind)
	{
		// Writing these kinds succeeds; only reading them back must throw.
		var bytes = Bytes(new Packet { type = (Packet.Type)kind, id = 1 });
		Assert.ThrowsAny<Exception>(() => Read<Packet>(bytes));
	}

	[Fact]
	public void UnknownFieldsSurviveReadThenWrite()
	{
		// TStat field 1 = 2, then an unknown field 9 (string "hi"); a unit with a buff that has an unknown varint field 3.
		var stat = new byte[] { 0x08, 2, 0x4A, 2, (byte)'h', (byte)'i' };
		// Writing the read value again must reproduce the input byte for byte, so unknown fields
		// are kept in their original order.
		Assert.Equal(stat, Bytes(Read<TStat>(stat)));
		var unit = new byte[] { 0x08, 1, 0xD2, 0x02, 2, 0x18, 7 };
		Assert.Equal(unit, Bytes(Read<TUnit>(unit)));
	}
}
