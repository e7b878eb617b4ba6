/*
 * Converts skill, stat, tile and unit records to and from protobuf wire format using protobuf-net.
 * Each Write emits the set fields in ascending field-number order, and each Read walks field
 * headers until the current message ends. TUnit nests its buffs and equipped skills as
 * length-delimited sub-items, written through the element type's Write and read back through the
 * matching Read. Every Read creates its target lazily and registers it with NoteObject. Every
 * Write ends by replaying extension data a Read captured, so unknown fields survive a
 * read-then-write cycle. Each Write's field numbers and wire types must stay equal to the cases in
 * its Read.
 */
using ProtoBuf; using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using network;

public sealed partial class NetworkSerializer : TypeModel {
	/// <summary>
	/// Encodes a TSkill's set fields in ascending field order, the mirror of its Read. Zero values
	/// are left out like in the other Writes.
	/// </summary>
	static void Write(network.TSkill instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.TSkill))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TSkill), instance.GetType());
		}
		if (instance.dataID != default(long)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.dataID, dest);
		}
		if (instance.count != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.count, dest);
		}
		if (instance.cooltimeAt != default(long)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.cooltimeAt, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// A TBuff has no known fields, so its body is only the extension data its Read kept.
	/// </summary>
	static void Write(network.TBuff instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.TBuff))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TBuff), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Every field of a TBuff goes to extension data, so a buff survives a read-then-write whole.
	/// </summary>
	static network.TBuff Read(network.TBuff instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (instance == null)
			{
				instance = new network.TBuff();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new network.TBuff();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Decodes a TSkill from the current message or sub-item. It fills the given instance or, when
	/// that is null, builds a new one. Fields may arrive in any order, and a repeated field
	/// overwrites the earlier value. A field that is absent leaves the instance's current value, so
	/// reading into an existing object merges rather than replaces it.
	/// </summary>
	static network.TSkill Read(network.TSkill instance, ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item,
		// which ends the loop. For a nested skill, this is what stops reading at the sub-item's
		// length instead of running into the parent's fields.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				{
					// The object is created on the first field rather than before the loop.
					// NoteObject registers it with the reader as soon as it exists, before any
					// field is assigned.
					if (instance == null)
					{
						instance = new network.TSkill();
						ProtoReader.NoteObject(instance, source);
					}
					instance.dataID = source.ReadInt64();
					break;
				}
			case 2:
				{
					if (instance == null)
					{
						instance = new network.TSkill();
						ProtoReader.NoteObject(instance, source);
					}
					instance.count = source.ReadInt32();
					break;
				}
			case 3:
				{
					if (instance == null)
					{
						instance = new network.TSkill();
						ProtoReader.NoteObject(instance, source);
					}
					instance.cooltimeAt = source.ReadInt64();
					break;
				}
			// Any field number this method does not handle is kept as extension data on the
			// instance rather than dropped, and the matching Write replays it with
			// AppendExtensionData.
			default:
				{
					if (instance == null)
					{
						instance = new network.TSkill();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		// An empty message has no fields and never enters the loop. This step makes the method
		// return a fresh TSkill instead of null, so callers always get a non-null result.
		if (instance == null)
		{
			instance = new network.TSkill();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Encodes a TStat's set fields in ascending field order. A null instance fails at the GetType
	/// call, so callers must pass an object.
	/// </summary>
	static void Write(network.TStat instance, ProtoWriter dest)
	{
		// Only the exact TStat type is accepted. An instance of a derived type is rejected here,
		// because only TStat's own fields would be written and the subtype's fields would be lost.
		if (instance.GetType() != typeof(network.TStat))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TStat), instance.GetType());
		}
		// A zero job, wins or loses is left out, so the receiver sees the field as absent and
		// keeps whatever value its TStat already holds. A negative value is written as a ten-byte
		// varint, because int32 varints are sign-extended to 64 bits.
		if (instance.job != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.job, dest);
		}
		if (instance.wins != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.wins, dest);
		}
		if (instance.loses != default(int)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.loses, dest);
		}
		// Replays, after the known fields, the raw fields that Read stored from numbers it did not
		// recognise.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Mirrors the TStat Write: fields 1 to 3 are varint int32 values, and each assignment
	/// overwrites what the passed instance held. Numbers outside 1 to 3 go to extension data.
	/// </summary>
	static network.TStat Read(network.TStat instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				{
					if (instance == null)
					{
						instance = new network.TStat();
						ProtoReader.NoteObject(instance, source);
					}
					instance.job = source.ReadInt32();
					break;
				}
			case 2:
				{
					if (instance == null)
					{
						instance = new network.TStat();
						ProtoReader.NoteObject(instance, source);
					}
					instance.wins = source.ReadInt32();
					break;
				}
			case 3:
				{
					if (instance == null)
					{
						instance = new network.TStat();
						ProtoReader.NoteObject(instance, source);
					}
					instance.loses = source.ReadInt32();
					break;
				}
			default:
				{
					if (instance == null)
					{
						instance = new network.TStat();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new network.TStat();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Encodes a TTile. The id is a length-delimited string, and startAt and completeAt are
	/// unsigned varints, so each takes at most five bytes.
	/// </summary>
	static void Write(network.TTile instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.TTile))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TTile), instance.GetType());
		}
		// Both null and the empty string are skipped, so the reader cannot tell them apart: an
		// empty id arrives as whatever value the receiving TTile already had.
		if (!string.IsNullOrEmpty(instance.id)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.id, dest);
		}
		if (instance.dataID != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.dataID, dest);
		}
		if (instance.state != default(int)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.state, dest);
		}
		// Zero timestamps are not sent, so a tile whose startAt is zero looks on the wire the same
		// as one with no startAt.
		if (instance.startAt != default(uint)) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(instance.startAt, dest);
		}
		if (instance.completeAt != default(uint)) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(instance.completeAt, dest);
		}
		if (instance.count != default(int)) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.count, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Decodes a TTile, merging into the passed instance or creating one on the first field. The
	/// six cases match the field numbers and wire types written by the TTile Write.
	/// </summary>
	static network.TTile Read(network.TTile instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				{
					if (instance == null)
					{
						instance = new network.TTile();
						ProtoReader.NoteObject(instance, source);
					}
					// The string is assigned only when ReadString yields a value, so a null result
					// leaves the current id untouched instead of clearing it.
					var value = source.ReadString();
					if (value != null) {
						instance.id = value;
					}
					break;
				}
			case 2:
				{
					if (instance == null)
					{
						instance = new network.TTile();
						ProtoReader.NoteObject(instance, source);
					}
					instance.dataID = source.ReadInt32();
					break;
				}
			case 3:
				{
					if (instance == null)
					{
						instance = new network.TTile();
						ProtoReader.NoteObject(instance, source);
					}
					instance.state = source.ReadInt32();
					break;
				}
			case 4:
				{
					if (instance == null)
					{
						instance = new network.TTile();
						ProtoReader.NoteObject(instance, source);
					}
					instance.startAt = source.ReadUInt32();
					break;
				}
			case 5:
				{
					if (instance == null)
					{
						instance = new network.TTile();
						ProtoReader.NoteObject(instance, source);
					}
					instance.completeAt = source.ReadUInt32();
					break;
				}
			case 6:
				{
					if (instance == null)
					{
						instance = new network.TTile();
						ProtoReader.NoteObject(instance, source);
					}
					instance.count = source.ReadInt32();
					break;
				}
			default:
				{
					if (instance == null)
					{
						instance = new network.TTile();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new network.TTile();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Encodes a TUnit. Field numbers fall in the groups 1 to 6, 10 to 13 and 20 to 48, with gaps
	/// between the groups. The same numbers must appear as cases in the TUnit Read, or the receiver
	/// puts those fields in extension data.
	/// </summary>
	static void Write(network.TUnit instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.TUnit))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TUnit), instance.GetType());
		}
		if (instance.id != default(long)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.id, dest);
		}
		if (instance.type != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.type, dest);
		}
		if (instance.state != default(int)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.state, dest);
		}
		if (!string.IsNullOrEmpty(instance.name)) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(instance.name, dest);
		}
		if (instance.nameColor != default(uint)) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(instance.nameColor, dest);
		}
		// Booleans are sent only when true, so false is what a receiver keeps when the field is
		// missing. The same holds for every flag below.
		if (instance.nameItalic) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.nameItalic, dest);
		}
		// Floats use the Fixed32 wire type and always take four bytes. The skip compares with
		// zero, so negative zero is also left out, while NaN, which never equals zero, is written.
		if (instance.posX != default(float)) {
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(instance.posX, dest);
		}
		if (instance.posY != default(float)) {
			ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(instance.posY, dest);
		}
		if (instance.dirX != default(float)) {
			ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(instance.dirX, dest);
		}
		if (instance.dirY != default(float)) {
			ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(instance.dirY, dest);
		}
		if (instance.hp != default(int)) {
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.hp, dest);
		}
		if (instance.maxHP != default(int)) {
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.maxHP, dest);
		}
		if (instance.level != default(int)) {
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.level, dest);
		}
		if (instance.teamTag != default(int)) {
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.teamTag, dest);
		}
		if (instance.moveSpeed != default(int)) {
			ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.moveSpeed, dest);
		}
		if (instance.playerID != default(long)) {
			ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.playerID, dest);
		}
		if (instance.tag != default(int)) {
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.tag, dest);
		}
		if (instance.visibleTag != default(int)) {
			ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.visibleTag, dest);
		}
		if (instance.dataID != default(long)) {
			ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.dataID, dest);
		}
		if (instance.onlyVisibleTo != default(long)) {
			ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.onlyVisibleTo, dest);
		}
		if (instance.dead) {
			ProtoWriter.WriteFieldHeader(30, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.dead, dest);
		}
		if (instance.moveEnabled) {
			ProtoWriter.WriteFieldHeader(31, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.moveEnabled, dest);
		}
		if (instance.touchable) {
			ProtoWriter.WriteFieldHeader(32, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.touchable, dest);
		}
		if (!string.IsNullOrEmpty(instance.clanName)) {
			ProtoWriter.WriteFieldHeader(33, WireType.String, dest);
			ProtoWriter.WriteString(instance.clanName, dest);
		}
		if (instance.clanNameColor != default(uint)) {
			ProtoWriter.WriteFieldHeader(34, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(instance.clanNameColor, dest);
		}
		if (instance.nameTagID != default(long)) {
			ProtoWriter.WriteFieldHeader(35, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.nameTagID, dest);
		}
		if (instance.unitTrailID != default(long)) {
			ProtoWriter.WriteFieldHeader(36, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.unitTrailID, dest);
		}
		if (instance.unitEffectID != default(long)) {
			ProtoWriter.WriteFieldHeader(37, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.unitEffectID, dest);
		}
		if (instance.emblemID != default(long)) {
			ProtoWriter.WriteFieldHeader(38, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.emblemID, dest);
		}
		if (instance.unitChatBalloonID != default(long)) {
			ProtoWriter.WriteFieldHeader(39, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.unitChatBalloonID, dest);
		}
		// Unlike TTile's unsigned 32-bit completeAt, this completeAt is a signed 64-bit varint.
		if (instance.completeAt != default(long)) {
			ProtoWriter.WriteFieldHeader(40, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.completeAt, dest);
		}
		if (instance.ownerPlayerID != default(long)) {
			ProtoWriter.WriteFieldHeader(41, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.ownerPlayerID, dest);
		}
		// Each buff goes out as its own field 42 entry: a length-delimited sub-item whose body
		// comes from the Write overload for the buff's type. Nothing is written for a null or an
		// empty list, so a receiver sees both the same way.
		if (instance.buffs != null) {
			foreach (var i in instance.buffs)
			{
				ProtoWriter.WriteFieldHeader(42, WireType.String, dest);
				// StartSubItem and EndSubItem surround the nested Write so the length prefix
				// covers exactly the element's fields. The token returned here must be passed
				// to the matching EndSubItem.
				var sub = ProtoWriter.StartSubItem(i, dest);
				Write(i, dest);
				ProtoWriter.EndSubItem(sub, dest);
			}
		}
		if (instance.equipSkillDataID != default(int)) {
			ProtoWriter.WriteFieldHeader(43, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.equipSkillDataID, dest);
		}
		// Skills use the same repeated sub-item layout under field 44, each body written by the
		// TSkill Write overload. A list of three skills produces three field 44 entries, in list
		// order.
		if (instance.equipSkills != null) {
			foreach (var i in instance.equipSkills)
			{
				ProtoWriter.WriteFieldHeader(44, WireType.String, dest);
				var sub = ProtoWriter.StartSubItem(i, dest);
				Write(i, dest);
				ProtoWriter.EndSubItem(sub, dest);
			}
		}
		if (instance.umbrella) {
			ProtoWriter.WriteFieldHeader(45, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.umbrella, dest);
		}
		if (instance.indicateEnabled) {
			ProtoWriter.WriteFieldHeader(46, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.indicateEnabled, dest);
		}
		if (instance.reverseControl) {
			ProtoWriter.WriteFieldHeader(47, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.reverseControl, dest);
		}
		if (instance.alwaysShowHP) {
			ProtoWriter.WriteFieldHeader(48, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.alwaysShowHP, dest);
		}
		// Unknown fields captured by the TUnit Read are appended after field 48.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Decodes a TUnit. Scalar cases assign directly, and cases 42 and 44 each read a run of
	/// consecutive nested messages. Any other number goes to extension data.
	/// </summary>
	static network.TUnit Read(network.TUnit instance, ProtoReader source)
	{
		int field;
		// Fields can come in any order. A scalar that appears more than once in one message is
		// overwritten each time, so the last occurrence wins.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.id = source.ReadInt64();
					break;
				}
			case 2:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.type = source.ReadInt32();
					break;
				}
			case 3:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.state = source.ReadInt32();
					break;
				}
			case 4:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					var value = source.ReadString();
					if (value != null) {
						instance.name = value;
					}
					break;
				}
			case 5:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.nameColor = source.ReadUInt32();
					break;
				}
			case 6:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.nameItalic = source.ReadBoolean();
					break;
				}
			// Cases 10 to 13 read four-byte Fixed32 floats, matching what Write emits for position
			// and direction.
			case 10:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.posX = source.ReadSingle();
					break;
				}
			case 11:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.posY = source.ReadSingle();
					break;
				}
			case 12:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.dirX = source.ReadSingle();
					break;
				}
			case 13:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.dirY = source.ReadSingle();
					break;
				}
			case 20:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.hp = source.ReadInt32();
					break;
				}
			case 21:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.maxHP = source.ReadInt32();
					break;
				}
			case 22:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.level = source.ReadInt32();
					break;
				}
			case 23:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.teamTag = source.ReadInt32();
					break;
				}
			case 24:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.moveSpeed = source.ReadInt32();
					break;
				}
			case 25:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.playerID = source.ReadInt64();
					break;
				}
			case 26:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.tag = source.ReadInt32();
					break;
				}
			case 27:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.visibleTag = source.ReadInt32();
					break;
				}
			case 28:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.dataID = source.ReadInt64();
					break;
				}
			case 29:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.onlyVisibleTo = source.ReadInt64();
					break;
				}
			case 30:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.dead = source.ReadBoolean();
					break;
				}
			case 31:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.moveEnabled = source.ReadBoolean();
					break;
				}
			case 32:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.touchable = source.ReadBoolean();
					break;
				}
			case 33:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					var value = source.ReadString();
					if (value != null) {
						instance.clanName = value;
					}
					break;
				}
			case 34:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.clanNameColor = source.ReadUInt32();
					break;
				}
			case 35:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.nameTagID = source.ReadInt64();
					break;
				}
			case 36:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.unitTrailID = source.ReadInt64();
					break;
				}
			case 37:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.unitEffectID = source.ReadInt64();
					break;
				}
			case 38:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.emblemID = source.ReadInt64();
					break;
				}
			case 39:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.unitChatBalloonID = source.ReadInt64();
					break;
				}
			case 40:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.completeAt = source.ReadInt64();
					break;
				}
			case 41:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.ownerPlayerID = source.ReadInt64();
					break;
				}
			case 42:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					var list = instance.buffs ?? new List<network.TBuff>();
					
// The loop has already consumed the header of the first buff, so its number is kept here to
// recognise further entries of the same field.
var fieldNumber = source.FieldNumber;
// Reads one buff per pass. TryReadFieldHeader consumes the next header only if it carries the same
// field number; otherwise it leaves the header for the outer loop. For headers 42, 42, 43, this
// reads two buffs, and case 43 then handles the third header.
do {
	var sub = ProtoReader.StartSubItem(source);
	// Passing a null instance makes every element a new object instead of merging into an earlier
	// one.
	var value = Read(default(network.TBuff), source);
	ProtoReader.EndSubItem(sub, source);
	list.Add(value);
} while (
	source.TryReadFieldHeader(fieldNumber)
);


					break;
				}
			case 43:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.equipSkillDataID = source.ReadInt32();
					break;
				}
			case 44:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					var list = instance.equipSkills ?? new List<network.TSkill>();
					
// Same run-reading pattern as the buffs case, applied to field 44. Skill elements are decoded by
// the TSkill Read above, which stops at the sub-item's end because ReadFieldHeader returns zero
// there.
var fieldNumber = source.FieldNumber;
do {
	var sub = ProtoReader.StartSubItem(source);
	// Each skill starts from null, so the TSkill Read builds a new object even for an empty
	// sub-item and never adds null to the list.
	var value = Read(default(network.TSkill), source);
	ProtoReader.EndSubItem(sub, source);
	list.Add(value);
} while (
	source.TryReadFieldHeader(fieldNumber)
);


					break;
				}
			case 45:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.umbrella = source.ReadBoolean();
					break;
				}
			case 46:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.indicateEnabled = source.ReadBoolean();
					break;
				}
			case 47:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.reverseControl = source.ReadBoolean();
					break;
				}
			case 48:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					instance.alwaysShowHP = source.ReadBoolean();
					break;
				}
			// Unknown numbers in a unit, such as 7 to 9 or 14 to 19 which Write never emits, are
			// stored as extension data.
			default:
				{
					if (instance == null)
					{
						instance = new network.TUnit();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		// A unit message with no fields still yields a new TUnit, so the result is never null.
		if (instance == null)
		{
			instance = new network.TUnit();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
}
