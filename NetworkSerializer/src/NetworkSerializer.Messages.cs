/*
 * Writes and reads the game's own messages: the player and room records and the requests and answers
 * of the friends, search, likes, matching, player update, room update, center label and shop
 * features. Same rules as the other parts: set fields only, in ascending field order; nested
 * messages and lists as length-delimited sub-items; the target created on the first field and noted
 * with NoteObject; unknown fields kept as extension data and written back after the known ones.
 * On the wire a message travels inside a Packet, as the extension field numbered by the packet's
 * kind.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using network;

public sealed partial class NetworkSerializer : TypeModel
{
	static void Write(network.TPlayer instance, ProtoWriter dest)
	{
		// The exact-type test means an instance of a derived class throws through
		// ThrowUnexpectedSubtype instead of being written with only the base fields. Every Write
		// overload below starts with the same test.
		if (instance.GetType() != typeof(network.TPlayer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TPlayer), instance.GetType());
		}
		// An id of 0 writes nothing, so a reader cannot tell it from an absent id. For id 150 the
		// bytes are the header 0x08 (field 1 shifted left by 3, wire type 0) followed by the
		// varint 0x96 0x01.
		if (instance.id != default(long)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.id, dest);
		}
		if (instance.@public != null) {
			// WireType.String marks a length-delimited item, which nested records also use.
			// StartSubItem and EndSubItem must pair around the recursive Write, because the length
			// prefix can only be filled in once the nested record's bytes are known.
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			// The call resolves to the TPlayerPublic overload by static type. Each nested part of
			// a player has its own Write and Read pair further down.
			var sub = ProtoWriter.StartSubItem(instance.@public, dest);
			Write(instance.@public, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		if (instance.@private != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			var sub = ProtoWriter.StartSubItem(instance.@private, dest);
			Write(instance.@private, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		if (instance.friend != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			var sub = ProtoWriter.StartSubItem(instance.friend, dest);
			Write(instance.friend, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		if (instance.game != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			var sub = ProtoWriter.StartSubItem(instance.game, dest);
			Write(instance.game, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		// Extension data goes out after the known fields. Unknown fields picked up when the record
		// was read are sent on again, but at the end and not where they first stood.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads fields until the current sub-item or stream ends, and fills either the instance passed
	/// in or a new one. Passing an existing player merges the incoming fields into it, and the
	/// returned object is the one to keep.
	/// </summary>
	static network.TPlayer Read(network.TPlayer instance, ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns 0 when the current sub-item or the stream has no more fields,
		// which ends the loop. Field numbers start at 1, so any positive value is a real field.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			// Creating the object lazily lets a caller pass null. The new object is registered
			// with NoteObject before any nested record is read into it.
			if (instance == null)
			{
				instance = new network.TPlayer();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				// A varint is decoded straight into the id. A repeated field 1 overwrites the
				// earlier value, so the last id seen wins.
				instance.id = source.ReadInt64();
				break;
			case 2:
				{
					var sub = ProtoReader.StartSubItem(source);
					// The current nested value is passed in, so a second field-2 item merges its
					// fields into the first record instead of replacing it. When the field is
					// still null, the nested Read creates the record.
					instance.@public = Read(instance.@public, source);
					ProtoReader.EndSubItem(sub, source);
					break;
				}
			case 3:
				{
					var sub = ProtoReader.StartSubItem(source);
					instance.@private = Read(instance.@private, source);
					ProtoReader.EndSubItem(sub, source);
					break;
				}
			case 4:
				{
					var sub = ProtoReader.StartSubItem(source);
					instance.friend = Read(instance.friend, source);
					ProtoReader.EndSubItem(sub, source);
					break;
				}
			case 5:
				{
					var sub = ProtoReader.StartSubItem(source);
					instance.game = Read(instance.game, source);
					ProtoReader.EndSubItem(sub, source);
					break;
				}
			default:
				// Field numbers this reader does not know, such as a field 6, are kept on the
				// instance. The matching Write appends them again, so they survive a read and
				// write round trip.
				source.AppendExtensionData(instance);
				break;
			}
		}
		// A message with no fields at all still produces an object here, so the method does not
		// return null, even for an empty sub-item.
		if (instance == null)
		{
			instance = new network.TPlayer();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the public part of a player as two strings and three numbers, each written only when
	/// it is not empty, zero or null.
	/// </summary>
	static void Write(network.TPlayerPublic instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.TPlayerPublic))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TPlayerPublic), instance.GetType());
		}
		// Null and empty names are both skipped, so on the wire an empty name looks the same as no
		// name.
		if (!string.IsNullOrEmpty(instance.name)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.name, dest);
		}
		if (instance.level != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.level, dest);
		}
		// nameColor goes out as an unsigned varint, seven bits per byte. A value of 300 encodes as
		// 0xAC 0x02 after the header byte 0x18.
		if (instance.nameColor != default(uint)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(instance.nameColor, dest);
		}
		if (!string.IsNullOrEmpty(instance.clanName)) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(instance.clanName, dest);
		}
		if (instance.clanNameColor != default(uint)) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(instance.clanNameColor, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Decodes the public part of a player with the same lazy-create and merge pattern as the
	/// TPlayer reader.
	/// </summary>
	static network.TPlayerPublic Read(network.TPlayerPublic instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.TPlayerPublic();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					var value = source.ReadString();
					// The null check leaves any existing name in place rather than overwriting it
					// with null.
					if (value != null) {
						instance.name = value;
					}
					break;
				}
			case 2:
				// A varint is decoded into an int. A negative level sent by WriteInt32 takes ten
				// bytes on the wire but decodes back to the same value.
				instance.level = source.ReadInt32();
				break;
			case 3:
				instance.nameColor = source.ReadUInt32();
				break;
			case 4:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.clanName = value;
					}
					break;
				}
			case 5:
				instance.clanNameColor = source.ReadUInt32();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.TPlayerPublic();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the two long balances of a player. A zero balance is left out.
	/// </summary>
	static void Write(network.TPlayerPrivate instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.TPlayerPrivate))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TPlayerPrivate), instance.GetType());
		}
		// A negative balance is sign-extended to a 64-bit varint and takes ten bytes. A value of 1
		// takes one byte after the header 0x08.
		if (instance.gameMoney != default(long)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.gameMoney, dest);
		}
		if (instance.cashMoney != default(long)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.cashMoney, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the two balances. A balance that is absent on the wire keeps whatever the instance
	/// already holds, which matters when merging into an existing record.
	/// </summary>
	static network.TPlayerPrivate Read(network.TPlayerPrivate instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.TPlayerPrivate();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.gameMoney = source.ReadInt64();
				break;
			case 2:
				instance.cashMoney = source.ReadInt64();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.TPlayerPrivate();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the friend part of a player as a status text and one flag.
	/// </summary>
	static void Write(network.TPlayerFriend instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.TPlayerFriend))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TPlayerFriend), instance.GetType());
		}
		if (!string.IsNullOrEmpty(instance.statusText)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.statusText, dest);
		}
		// Only true is sent. Both false and absent read back as the instance's current value,
		// which for a new object is false.
		if (instance.bothFriend) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.bothFriend, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Decodes the friend part. A field-2 item overwrites bothFriend each time it appears, so the
	/// last value on the wire wins.
	/// </summary>
	static network.TPlayerFriend Read(network.TPlayerFriend instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.TPlayerFriend();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					var value = source.ReadString();
					// A null string from the reader does not clear a status text already on a
					// merged instance.
					if (value != null) {
						instance.statusText = value;
					}
					break;
				}
			case 2:
				instance.bothFriend = source.ReadBoolean();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.TPlayerFriend();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the in-game part of a player as a slot number, a flag and a point count.
	/// </summary>
	static void Write(network.TPlayerGame instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.TPlayerGame))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TPlayerGame), instance.GetType());
		}
		// A slot of 0 writes nothing, so slot 0 and a missing slot read back alike.
		if (instance.slot != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.slot, dest);
		}
		if (instance.dead) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.dead, dest);
		}
		if (instance.extPoints != default(int)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.extPoints, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the in-game part. Fields arriving in any order are accepted, because the switch
	/// handles each header as it comes.
	/// </summary>
	static network.TPlayerGame Read(network.TPlayerGame instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.TPlayerGame();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.slot = source.ReadInt32();
				break;
			case 2:
				instance.dead = source.ReadBoolean();
				break;
			case 3:
				instance.extPoints = source.ReadInt32();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.TPlayerGame();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a room as a mode number, a list of players, a text and a nested team result, in field
	/// order 1 to 4.
	/// </summary>
	static void Write(network.TRoom instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.TRoom))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TRoom), instance.GetType());
		}
		if (instance.mode != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.mode, dest);
		}
		// Each player becomes its own field-2 item with a repeated header, since lists of records
		// are not packed. An empty list writes nothing at all.
		foreach (var i in instance.players)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			var sub = ProtoWriter.StartSubItem(i, dest);
			Write(i, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		if (!string.IsNullOrEmpty(instance.winText)) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(instance.winText, dest);
		}
		// The team result is nested one level deeper and contains its own list of rows, so one
		// room can write three levels of sub-items.
		if (instance.teamResult != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			var sub = ProtoWriter.StartSubItem(instance.teamResult, dest);
			Write(instance.teamResult, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads a room, appending every decoded player to the players list of the target instance.
	/// </summary>
	static network.TRoom Read(network.TRoom instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.TRoom();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.mode = source.ReadInt32();
				break;
			case 2:
				{
					// The field number is captured so that the do-while loop keeps reading only
					// while the next header repeats the same field.
					var fieldNumber = source.FieldNumber;
					do {
						// The first header was already consumed by the outer loop, so the do-while
						// body runs once before it checks for more items.
						var sub = ProtoReader.StartSubItem(source);
						// Passing default(network.TPlayer) makes every list element a fresh
						// object, unlike the single nested fields, which merge into the existing
						// value.
						var value = Read(default(network.TPlayer), source);
						ProtoReader.EndSubItem(sub, source);
						// Items are appended and the list is not cleared first. A room that
						// already holds 2 players and reads 3 more ends with 5.
						instance.players.Add(value);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
			case 3:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.winText = value;
					}
					break;
				}
			case 4:
				{
					var sub = ProtoReader.StartSubItem(source);
					// A second field-4 item merges into the team result already read, because its
					// current value is passed in.
					instance.teamResult = Read(instance.teamResult, source);
					ProtoReader.EndSubItem(sub, source);
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.TRoom();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the team result as one sub-item per row under field 1 and nothing else besides
	/// extension data.
	/// </summary>
	static void Write(network.TRoomTeamResult instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.TRoomTeamResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TRoomTeamResult), instance.GetType());
		}
		foreach (var i in instance.teams)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			var sub = ProtoWriter.StartSubItem(i, dest);
			Write(i, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the rows of a team result. Runs of field 1 that are split by other fields are appended
	/// in wire order across several passes of the outer loop.
	/// </summary>
	static network.TRoomTeamResult Read(network.TRoomTeamResult instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.TRoomTeamResult();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					var fieldNumber = source.FieldNumber;
					do {
						var sub = ProtoReader.StartSubItem(source);
						// Each row starts from a new TRoomTeamResultRow, so rows do not merge into
						// one another.
						var value = Read(default(network.TRoomTeamResultRow), source);
						ProtoReader.EndSubItem(sub, source);
						instance.teams.Add(value);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.TRoomTeamResult();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes one row of a team result as up to five fields, skipping zero numbers, empty text and
	/// a false flag.
	/// </summary>
	static void Write(network.TRoomTeamResultRow instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.TRoomTeamResultRow))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.TRoomTeamResultRow), instance.GetType());
		}
		if (instance.rank != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.rank, dest);
		}
		if (!string.IsNullOrEmpty(instance.name)) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.name, dest);
		}
		// A score of 0 is not written, so a reader leaves score at its default or merged value.
		if (instance.score != default(int)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.score, dest);
		}
		if (instance.revive != default(int)) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.revive, dest);
		}
		// isMine is written only when true. A row that is false writes no field 5.
		if (instance.isMine) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.isMine, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads a row. An unknown field inside the row goes to the row's own extension data, not to
	/// that of the enclosing team result.
	/// </summary>
	static network.TRoomTeamResultRow Read(network.TRoomTeamResultRow instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.TRoomTeamResultRow();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				// rank is read as a plain int from the varint. A later field-1 item overwrites the
				// earlier one.
				instance.rank = source.ReadInt32();
				break;
			case 2:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.name = value;
					}
					break;
				}
			case 3:
				instance.score = source.ReadInt32();
				break;
			case 4:
				instance.revive = source.ReadInt32();
				break;
			case 5:
				instance.isMine = source.ReadBoolean();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.TRoomTeamResultRow();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// The request has no known fields, so its body holds only stored extension data. When there is
	/// none, the sub-item carries zero bytes.
	/// </summary>
	static void Write(network.GetFriends instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.GetFriends))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetFriends), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// With no known fields there is no switch, and every field that arrives is kept as extension
	/// data.
	/// </summary>
	static network.GetFriends Read(network.GetFriends instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.GetFriends();
				ProtoReader.NoteObject(instance, source);
			}
			// The loop still creates and notes the instance on the first field, so the extension
			// data has an object to attach to.
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new network.GetFriends();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes two player lists, friends under field 1 and followers under field 2, and then the
	/// flag as field 3.
	/// </summary>
	static void Write(network.GetFriendsResult instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.GetFriendsResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetFriendsResult), instance.GetType());
		}
		// Each friend is written as a complete TPlayer sub-item, with all its nested parts.
		foreach (var i in instance.friends)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			var sub = ProtoWriter.StartSubItem(i, dest);
			Write(i, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		foreach (var i in instance.followers)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			var sub = ProtoWriter.StartSubItem(i, dest);
			Write(i, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		// false is not written, so the default flag value needs no bytes.
		if (instance.allowFollowing) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.allowFollowing, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the two lists and the flag. Each list uses the same do-while pattern as the room
	/// reader and appends to the instance's existing items.
	/// </summary>
	static network.GetFriendsResult Read(network.GetFriendsResult instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.GetFriendsResult();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					// The headers are read in this order: 1, 1, 2, 1. The first pass adds two
					// friends and stops at the 2. The followers list then gets one player, and the
					// outer loop comes back to this case to append a third friend.
					var fieldNumber = source.FieldNumber;
					do {
						var sub = ProtoReader.StartSubItem(source);
						var value = Read(default(network.TPlayer), source);
						ProtoReader.EndSubItem(sub, source);
						instance.friends.Add(value);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
			case 2:
				{
					// followers keeps its own captured field number, so a friend header that
					// follows ends this run without being consumed.
					var fieldNumber = source.FieldNumber;
					do {
						var sub = ProtoReader.StartSubItem(source);
						var value = Read(default(network.TPlayer), source);
						ProtoReader.EndSubItem(sub, source);
						instance.followers.Add(value);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
			case 3:
				// The last field-3 value on the wire decides allowFollowing.
				instance.allowFollowing = source.ReadBoolean();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.GetFriendsResult();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a friend request that can carry a player id, a name or both. A zero id and an empty
	/// name are each left out.
	/// </summary>
	static void Write(network.AddFriend instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.AddFriend))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.AddFriend), instance.GetType());
		}
		if (instance.playerID != default(long)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.playerID, dest);
		}
		if (!string.IsNullOrEmpty(instance.name)) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.name, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the request. A message holding only the name leaves playerID at the instance's current
	/// value, which is 0 for a new object.
	/// </summary>
	static network.AddFriend Read(network.AddFriend instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.AddFriend();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.playerID = source.ReadInt64();
				break;
			case 2:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.name = value;
					}
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.AddFriend();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a status number and a message text. Status 0 is not sent, so a reader sees it as the
	/// default.
	/// </summary>
	static void Write(network.AddFriendResult instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.AddFriendResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.AddFriendResult), instance.GetType());
		}
		// A negative status is sign-extended by WriteInt32, so -1 takes ten varint bytes after the
		// header 0x08.
		if (instance.status != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.status, dest);
		}
		if (!string.IsNullOrEmpty(instance.message)) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.message, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the status and message in any order. Unknown fields are kept for a later write.
	/// </summary>
	static network.AddFriendResult Read(network.AddFriendResult instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.AddFriendResult();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.status = source.ReadInt32();
				break;
			case 2:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.message = value;
					}
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.AddFriendResult();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a removal request as just a player id, which is left out when it is 0.
	/// </summary>
	static void Write(network.RemoveFriend instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.RemoveFriend))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.RemoveFriend), instance.GetType());
		}
		if (instance.playerID != default(long)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.playerID, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the id. An empty body gives a new instance whose id keeps its default.
	/// </summary>
	static network.RemoveFriend Read(network.RemoveFriend instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.RemoveFriend();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.playerID = source.ReadInt64();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.RemoveFriend();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Same layout as the add result: a status as field 1 and a message as field 2, each skipped
	/// when zero or empty.
	/// </summary>
	static void Write(network.RemoveFriendResult instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.RemoveFriendResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.RemoveFriendResult), instance.GetType());
		}
		if (instance.status != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.status, dest);
		}
		if (!string.IsNullOrEmpty(instance.message)) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.message, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the status and message. An existing instance passed in keeps any field that the wire
	/// does not carry.
	/// </summary>
	static network.RemoveFriendResult Read(network.RemoveFriendResult instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.RemoveFriendResult();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.status = source.ReadInt32();
				break;
			case 2:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.message = value;
					}
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.RemoveFriendResult();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a follow request as one id field.
	/// </summary>
	static void Write(network.FollowFriend instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.FollowFriend))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.FollowFriend), instance.GetType());
		}
		if (instance.playerID != default(long)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.playerID, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the follow request. A repeated field 1 keeps only the last id.
	/// </summary>
	static network.FollowFriend Read(network.FollowFriend instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.FollowFriend();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.playerID = source.ReadInt64();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.FollowFriend();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// The follow answer carries only a message text as field 1, and an empty text writes no field.
	/// </summary>
	static void Write(network.FollowFriendResult instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.FollowFriendResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.FollowFriendResult), instance.GetType());
		}
		if (!string.IsNullOrEmpty(instance.message)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.message, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the message. A null string leaves the previous text on a merged instance.
	/// </summary>
	static network.FollowFriendResult Read(network.FollowFriendResult instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.FollowFriendResult();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.message = value;
					}
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.FollowFriendResult();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes an invite request as one id field under the same rule that a zero id is left out.
	/// </summary>
	static void Write(network.InviteFriend instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.InviteFriend))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.InviteFriend), instance.GetType());
		}
		if (instance.playerID != default(long)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.playerID, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the invite. Any other field number is kept as extension data.
	/// </summary>
	static network.InviteFriend Read(network.InviteFriend instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.InviteFriend();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.playerID = source.ReadInt64();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.InviteFriend();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// The invite answer carries only a message text, written when it is not null or empty.
	/// </summary>
	static void Write(network.InviteFriendResult instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.InviteFriendResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.InviteFriendResult), instance.GetType());
		}
		if (!string.IsNullOrEmpty(instance.message)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.message, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the invite answer in the same way as the follow answer.
	/// </summary>
	static network.InviteFriendResult Read(network.InviteFriendResult instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.InviteFriendResult();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.message = value;
					}
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.InviteFriendResult();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a direct message as a target player id and a text, each left out when zero or empty.
	/// </summary>
	static void Write(network.MessageFriend instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.MessageFriend))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.MessageFriend), instance.GetType());
		}
		if (instance.playerID != default(long)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.playerID, dest);
		}
		// Strings go out as a length prefix and the string's bytes. A three-character ASCII text
		// takes five bytes with its header 0x12.
		if (!string.IsNullOrEmpty(instance.text)) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.text, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the target id and the text. Either can be missing, and the instance then keeps its
	/// prior value.
	/// </summary>
	static network.MessageFriend Read(network.MessageFriend instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.MessageFriend();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.playerID = source.ReadInt64();
				break;
			case 2:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.text = value;
					}
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.MessageFriend();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// The answer to a direct message is one text field.
	/// </summary>
	static void Write(network.MessageFriendResult instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.MessageFriendResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.MessageFriendResult), instance.GetType());
		}
		if (!string.IsNullOrEmpty(instance.message)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.message, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads that text. An empty body yields a new instance with no text set by this method.
	/// </summary>
	static network.MessageFriendResult Read(network.MessageFriendResult instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.MessageFriendResult();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.message = value;
					}
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.MessageFriendResult();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a search request as one keyword. An empty keyword produces an empty body.
	/// </summary>
	static void Write(network.SearchPlayer instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.SearchPlayer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.SearchPlayer), instance.GetType());
		}
		if (!string.IsNullOrEmpty(instance.keyword)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.keyword, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the keyword. A null string from the reader does not overwrite an existing keyword.
	/// </summary>
	static network.SearchPlayer Read(network.SearchPlayer instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.SearchPlayer();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.keyword = value;
					}
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.SearchPlayer();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the search answer as one TPlayer sub-item per match under field 1. No matches means
	/// no bytes apart from extension data.
	/// </summary>
	static void Write(network.SearchPlayerResult instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.SearchPlayerResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.SearchPlayerResult), instance.GetType());
		}
		foreach (var i in instance.players)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			var sub = ProtoWriter.StartSubItem(i, dest);
			Write(i, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the matches, each into a new TPlayer appended to players. Split runs of field 1 are
	/// joined in wire order.
	/// </summary>
	static network.SearchPlayerResult Read(network.SearchPlayerResult instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.SearchPlayerResult();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					var fieldNumber = source.FieldNumber;
					do {
						var sub = ProtoReader.StartSubItem(source);
						var value = Read(default(network.TPlayer), source);
						ProtoReader.EndSubItem(sub, source);
						instance.players.Add(value);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.SearchPlayerResult();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes one flag, which is sent only when true, so turning it off sends an empty body.
	/// </summary>
	static void Write(network.ToggleFollowing instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.ToggleFollowing))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.ToggleFollowing), instance.GetType());
		}
		if (instance.enabled) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(instance.enabled, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the flag. An empty body leaves enabled at the instance's value, which is false for a
	/// new object.
	/// </summary>
	static network.ToggleFollowing Read(network.ToggleFollowing instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.ToggleFollowing();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.enabled = source.ReadBoolean();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.ToggleFollowing();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a like request as one id field, left out when the id is 0.
	/// </summary>
	static void Write(network.LikePlayer instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.LikePlayer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.LikePlayer), instance.GetType());
		}
		if (instance.playerID != default(long)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(instance.playerID, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the id of the liked player. An unknown field is kept as extension data.
	/// </summary>
	static network.LikePlayer Read(network.LikePlayer instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.LikePlayer();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.playerID = source.ReadInt64();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.LikePlayer();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// The count request carries no fields of its own, only stored extension data.
	/// </summary>
	static void Write(network.GetMatchedPlayerCount instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.GetMatchedPlayerCount))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetMatchedPlayerCount), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Every field that arrives is kept as extension data, since this request knows no fields.
	/// </summary>
	static network.GetMatchedPlayerCount Read(network.GetMatchedPlayerCount instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.GetMatchedPlayerCount();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new network.GetMatchedPlayerCount();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// The nested Result type carries one count, which is left out when it is 0.
	/// </summary>
	static void Write(network.GetMatchedPlayerCount.Result instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.GetMatchedPlayerCount.Result))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.GetMatchedPlayerCount.Result), instance.GetType());
		}
		// A count of 0 writes nothing, so an empty body reads back as a count of 0 on a new
		// instance.
		if (instance.count != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.count, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the count. A repeated field 1 leaves the last value.
	/// </summary>
	static network.GetMatchedPlayerCount.Result Read(network.GetMatchedPlayerCount.Result instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.GetMatchedPlayerCount.Result();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.count = source.ReadInt32();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.GetMatchedPlayerCount.Result();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// The update request has no known fields and writes only extension data.
	/// </summary>
	static void Write(network.UpdatePlayer instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.UpdatePlayer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.UpdatePlayer), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Every field is kept as extension data, in the same way as the other field-less requests.
	/// </summary>
	static network.UpdatePlayer Read(network.UpdatePlayer instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.UpdatePlayer();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new network.UpdatePlayer();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the update answer as one nested TPlayer, which is skipped when player is null.
	/// </summary>
	static void Write(network.PlayerUpdated instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.PlayerUpdated))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.PlayerUpdated), instance.GetType());
		}
		// A player record whose parts are all unset still writes the header and a zero length, so
		// the reader creates an empty player instead of leaving null.
		if (instance.player != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			var sub = ProtoWriter.StartSubItem(instance.player, dest);
			Write(instance.player, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the answer and merges the nested player into any player already on the instance.
	/// </summary>
	static network.PlayerUpdated Read(network.PlayerUpdated instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.PlayerUpdated();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					var sub = ProtoReader.StartSubItem(source);
					// Because the current player is passed in, a second field-1 item overlays the
					// first rather than replacing it.
					instance.player = Read(instance.player, source);
					ProtoReader.EndSubItem(sub, source);
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.PlayerUpdated();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the room answer as one nested TRoom, which brings its player list and team result
	/// along as deeper sub-items.
	/// </summary>
	static void Write(network.RoomUpdated instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.RoomUpdated))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.RoomUpdated), instance.GetType());
		}
		if (instance.room != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			var sub = ProtoWriter.StartSubItem(instance.room, dest);
			Write(instance.room, dest);
			ProtoWriter.EndSubItem(sub, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the room answer. A room already on the instance gets the new players appended and its
	/// single fields overwritten.
	/// </summary>
	static network.RoomUpdated Read(network.RoomUpdated instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.RoomUpdated();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					var sub = ProtoReader.StartSubItem(source);
					// Merging here reaches the room's list, so a room read twice into the same
					// object ends with both sets of players.
					instance.room = Read(instance.room, source);
					ProtoReader.EndSubItem(sub, source);
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.RoomUpdated();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes one text to be shown, left out when it is null or empty.
	/// </summary>
	static void Write(network.SendCenterLabel instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.SendCenterLabel))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.SendCenterLabel), instance.GetType());
		}
		if (!string.IsNullOrEmpty(instance.text)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.text, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the text. A null result from ReadString keeps any earlier text.
	/// </summary>
	static network.SendCenterLabel Read(network.SendCenterLabel instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.SendCenterLabel();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.text = value;
					}
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.SendCenterLabel();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a status and a message under fields 1 and 2, with the same rules as the other result
	/// types.
	/// </summary>
	static void Write(network.ComposeCubesResult instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.ComposeCubesResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.ComposeCubesResult), instance.GetType());
		}
		if (instance.status != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.status, dest);
		}
		if (!string.IsNullOrEmpty(instance.message)) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.message, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the status and message. Fields are taken in whatever order they arrive.
	/// </summary>
	static network.ComposeCubesResult Read(network.ComposeCubesResult instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.ComposeCubesResult();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.status = source.ReadInt32();
				break;
			case 2:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.message = value;
					}
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new network.ComposeCubesResult();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// The purchase request carries no fields of its own, so its body is only stored extension
	/// data.
	/// </summary>
	static void Write(network.BuyMegaphone instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.BuyMegaphone))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.BuyMegaphone), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Every field that arrives is kept as extension data on the instance.
	/// </summary>
	static network.BuyMegaphone Read(network.BuyMegaphone instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.BuyMegaphone();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new network.BuyMegaphone();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a status and a message for a purchase. Status 0 and an empty message both cost no
	/// bytes.
	/// </summary>
	static void Write(network.BuyItemResult instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(network.BuyItemResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(network.BuyItemResult), instance.GetType());
		}
		if (instance.status != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.status, dest);
		}
		if (!string.IsNullOrEmpty(instance.message)) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.message, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads the purchase answer and returns a non-null instance even when the body is empty.
	/// </summary>
	static network.BuyItemResult Read(network.BuyItemResult instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new network.BuyItemResult();
				ProtoReader.NoteObject(instance, source);
			}
			switch (field)
			{
			case 1:
				instance.status = source.ReadInt32();
				break;
			case 2:
				{
					var value = source.ReadString();
					if (value != null) {
						instance.message = value;
					}
					break;
				}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		// This is the empty-body case: the object is created and noted here because the loop above
		// saw no field.
		if (instance == null)
		{
			instance = new network.BuyItemResult();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
}
