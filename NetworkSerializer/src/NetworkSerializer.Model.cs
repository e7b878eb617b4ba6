/*
 * Routes protobuf-net's per-type work to hand-written Write and Read overloads through a sparse
 * integer key. GetKeyImpl turns a Type into that key through knownTypes, and Serialize and
 * Deserialize switch on the key, cast the object and call the matching overload. The dictionary
 * and both switches must agree: each key needs an entry in knownTypes and a case in each switch.
 * knownTypes is only read here.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using network;

/// <summary>
/// The dispatch part of the serializer: protobuf-net asks GetKeyImpl for a type's key once, then
/// hands that key back to Serialize and Deserialize, which call the Write or Read of that type.
/// </summary>
public sealed partial class NetworkSerializer : TypeModel
{
	/// <summary>
	/// Lookup is by exact Type, so a class derived from a listed type gets no key of its own and
	/// GetKeyImpl returns -1 for it.
	/// </summary>
	static readonly Dictionary<Type, int> knownTypes;

	/// <summary>
	/// The key the static constructor gave the type, or -1 for a type this model does not know.
	/// </summary>
	protected override int GetKeyImpl(Type key)
	{
		int value;
		// TryGetValue does a single lookup, and on a miss leaves value at 0, which is why the miss
		// path returns -1 explicitly instead of value.
		if (knownTypes.TryGetValue(key, out value))
		{
			return value;
		}
		return -1;
	}

	/// <summary>
	/// The key chooses the cast. If value is of a different type, the cast throws
	/// InvalidCastException before any Write runs. For example, key 176 casts to Packet, and
	/// Write(Packet) then emits field 1 on every call.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		switch (key)
		{

		case 1: Write((AddFriend)value, dest); return;
		case 2: Write((AddFriendResult)value, dest); return;
		case 22: Write((BuyItemResult)value, dest); return;
		case 25: Write((BuyMegaphone)value, dest); return;
		case 64: Write((ComposeCubesResult)value, dest); return;
		case 83: Write((FollowFriend)value, dest); return;
		case 84: Write((FollowFriendResult)value, dest); return;
		case 114: Write((GetFriends)value, dest); return;
		case 115: Write((GetFriendsResult)value, dest); return;
		case 120: Write((GetMatchedPlayerCount)value, dest); return;
		// A nested type such as GetMatchedPlayerCount.Result has its own key, 121, separate from
		// its outer type's key, 120.
		case 121: Write((GetMatchedPlayerCount.Result)value, dest); return;
		case 140: Write((InviteFriend)value, dest); return;
		case 141: Write((InviteFriendResult)value, dest); return;
		case 158: Write((LikePlayer)value, dest); return;
		case 167: Write((MessageFriend)value, dest); return;
		case 168: Write((MessageFriendResult)value, dest); return;
		case 173: Write((OpenCubeSlot)value, dest); return;
		case 174: Write((OpenCubeSlot.Result)value, dest); return;
		case 175: Write((OptionalItemSelected)value, dest); return;
		case 176: Write((Packet)value, dest); return;
		case 181: Write((PlayerUpdated)value, dest); return;
		case 195: Write((RemoveFriend)value, dest); return;
		case 196: Write((RemoveFriendResult)value, dest); return;
		case 201: Write((RoomUpdated)value, dest); return;
		case 203: Write((SearchPlayer)value, dest); return;
		case 204: Write((SearchPlayerResult)value, dest); return;
		case 207: Write((SendCenterLabel)value, dest); return;
		case 231: Write((TBuff)value, dest); return;
		case 257: Write((ToggleFollowing)value, dest); return;
		case 264: Write((TPlayer)value, dest); return;
		case 267: Write((TPlayerFriend)value, dest); return;
		case 268: Write((TPlayerGame)value, dest); return;
		case 269: Write((TPlayerPrivate)value, dest); return;
		case 270: Write((TPlayerPublic)value, dest); return;
		case 276: Write((TRoom)value, dest); return;
		case 278: Write((TRoomTeamResult)value, dest); return;
		case 279: Write((TRoomTeamResultRow)value, dest); return;
		case 282: Write((TSkill)value, dest); return;
		case 283: Write((TStat)value, dest); return;
		case 284: Write((TTile)value, dest); return;
		case 285: Write((TUnit)value, dest); return;
		case 303: Write((UpdatePlayer)value, dest); return;
		// Reached for any key with no case here, including one that knownTypes lists but this
		// switch lacks, so nothing is written for it.
		default: throw new NotSupportedException("No Write for key " + key);
		}
	}

	/// <summary>
	/// value is the object to merge into and may be null. For key 176, a null value reaches
	/// Read(Packet), which builds a fresh packet. The object returned is whatever the Read overload
	/// returns, not necessarily value.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		switch (key)
		{
		case 1: return Read((AddFriend)value, source);
		case 2: return Read((AddFriendResult)value, source);
		case 22: return Read((BuyItemResult)value, source);
		case 25: return Read((BuyMegaphone)value, source);
		case 64: return Read((ComposeCubesResult)value, source);
		case 83: return Read((FollowFriend)value, source);
		case 84: return Read((FollowFriendResult)value, source);
		case 114: return Read((GetFriends)value, source);
		case 115: return Read((GetFriendsResult)value, source);
		case 120: return Read((GetMatchedPlayerCount)value, source);
		case 121: return Read((GetMatchedPlayerCount.Result)value, source);
		case 140: return Read((InviteFriend)value, source);
		case 141: return Read((InviteFriendResult)value, source);
		case 158: return Read((LikePlayer)value, source);
		case 167: return Read((MessageFriend)value, source);
		case 168: return Read((MessageFriendResult)value, source);
		case 173: return Read((OpenCubeSlot)value, source);
		case 174: return Read((OpenCubeSlot.Result)value, source);
		case 175: return Read((OptionalItemSelected)value, source);
		// Read(Packet) rejects an unlisted kind number in field 1 with an exception, so a bad
		// packet kind fails here, not later.
		case 176: return Read((Packet)value, source);
		case 181: return Read((PlayerUpdated)value, source);
		case 195: return Read((RemoveFriend)value, source);
		case 196: return Read((RemoveFriendResult)value, source);
		case 201: return Read((RoomUpdated)value, source);
		case 203: return Read((SearchPlayer)value, source);
		case 204: return Read((SearchPlayerResult)value, source);
		case 207: return Read((SendCenterLabel)value, source);
		case 231: return Read((TBuff)value, source);
		case 257: return Read((ToggleFollowing)value, source);
		case 264: return Read((TPlayer)value, source);
		case 267: return Read((TPlayerFriend)value, source);
		case 268: return Read((TPlayerGame)value, source);
		case 269: return Read((TPlayerPrivate)value, source);
		case 270: return Read((TPlayerPublic)value, source);
		case 276: return Read((TRoom)value, source);
		case 278: return Read((TRoomTeamResult)value, source);
		case 279: return Read((TRoomTeamResultRow)value, source);
		case 282: return Read((TSkill)value, source);
		case 283: return Read((TStat)value, source);
		case 284: return Read((TTile)value, source);
		case 285: return Read((TUnit)value, source);
		case 303: return Read((UpdatePlayer)value, source);
		// Mirrors the Serialize default, so a key without a case fails the same way in both
		// directions instead of returning null.
		default: throw new NotSupportedException("No Read for key " + key);
		}
	}
}
