/*
 * Round-trips protobuf messages through NetworkSerializer and the SerializerTests helpers: a
 * friends result carried as a packet extension, and a room with players and team rows.
 */
using ProtoBuf;
using network;
using Xunit;

public class MessageTests
{
	static TPlayer Player(long id, string name, bool dead)
	{
		// Every TPlayer part is filled so a round trip covers each section; only the dead flag
		// varies.
		return new TPlayer { id = id,
			@public = new TPlayerPublic { name = name, level = 12, nameColor = 0xFF0000u, clanName = "Owls", clanNameColor = 7 },
			@private = new TPlayerPrivate { gameMoney = 1234567, cashMoney = 89 },
			friend = new TPlayerFriend { statusText = "hello", bothFriend = true },
			game = new TPlayerGame { slot = 3, dead = dead, extPoints = 40 } };
	}

	[Fact]
	public void FriendsTravelInsideAPacket()
	{
		var model = new NetworkSerializer();
		var result = new GetFriendsResult { allowFollowing = true };
		result.friends.Add(Player(2, "Ann", false));
		result.friends.Add(Player(3, "Bob", true));
		result.followers.Add(new TPlayer { id = 4, @public = new TPlayerPublic { name = "Cy" } });
		var packet = new Packet { type = Packet.Type.GET_FRIENDS, id = 9 };
		// The payload's field number is the packet type's value, the scheme WorldServer uses in
		// Make and Get.
		Extensible.AppendValue(model, packet, (int)packet.type, DataFormat.Default, result);

		var back = SerializerTests.Read<Packet>(SerializerTests.Bytes(packet));
		Assert.Equal(Packet.Type.GET_FRIENDS, back.type);
		object payload;
		// Reading back needs the same model, type and field number.
		Assert.True(Extensible.TryGetValue(model, typeof(GetFriendsResult), back, (int)back.type, DataFormat.Default, true, out payload));
		SerializerTests.AssertSame(result, payload);
	}

	[Fact]
	public void RoomWithPlayersAndTeamResultComesBack()
	{
		var room = new TRoom { mode = 1, winText = "Blue wins", teamResult = new TRoomTeamResult() };
		room.players.Add(Player(5, "Dee", true));
		room.players.Add(Player(6, "Eve", false));
		room.teamResult.teams.Add(new TRoomTeamResultRow { rank = 1, name = "Blue", score = 30, revive = 2, isMine = true });
		room.teamResult.teams.Add(new TRoomTeamResultRow { rank = 2, name = "Red", score = 10 });
		SerializerTests.RoundTrip(room);
	}
}
