// Stands in for the game's world and edge servers, which can't be had: a loopback TCP server answering the client's packets.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using network;

/// <summary>
/// A loopback server speaking length-prefixed <see cref="Packet"/>s (Base128, field 0) through one
/// <see cref="NetworkSerializer"/>. Every connection plays player 1, "Hero". The state is public; lock
/// <see cref="Sync"/> to read or change it.
/// </summary>
public class WorldServer : IDisposable
{
	public const long Me = 1;
	public const int MegaphonePrice = 100;

	public readonly object Sync = new object();
	public readonly List<TPlayer> players = new List<TPlayer>();
	/// <summary>Directed adds: Key added Value.</summary>
	public readonly HashSet<KeyValuePair<long, long>> adds = new HashSet<KeyValuePair<long, long>>();
	public bool allowFollowing = true;
	public int matchedPlayers = 3;
	public readonly List<long> likes = new List<long>();
	public readonly List<MessageFriend> messages = new List<MessageFriend>();
	public readonly List<Packet> received = new List<Packet>();

	readonly NetworkSerializer model = new NetworkSerializer();
	readonly TcpListener listener;
	readonly List<Client> clients = new List<Client>();
	bool disposed;

	sealed class Client
	{
		public TcpClient tcp;
		public NetworkStream stream;
		public readonly object writeLock = new object();
	}

	public int Port { get; private set; }

	public WorldServer(int port = 0)
	{
		Seed(1, "Hero", 12, 0xFFFFFFu, "Owls", 0x3399FFu, 1234567, 500, "Ready to play!");
		Seed(2, "Ann", 25, 0xFF8080u, "Owls", 0x3399FFu, 80000, 20, "Let's play!");
		Seed(3, "Bob", 7, 0x80FF80u, null, 0, 3000, 0, "Busy");
		Seed(4, "Cindy", 30, 0x8080FFu, "Cats", 0xFFCC00u, 999999, 1000, "Hi there");
		Seed(5, "Dave", 1, 0xFFFFFFu, null, 0, 0, 0, "New here");
		Add(1, 2);
		Add(2, 1);
		Add(1, 3);
		Add(4, 1);

		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		new Thread(AcceptLoop) { IsBackground = true, Name = "WorldServer accept" }.Start();
	}

	void Seed(long id, string name, int level, uint nameColor, string clan, uint clanColor, long money, long cash, string status)
	{
		players.Add(new TPlayer
		{
			id = id,
			@public = new TPlayerPublic { name = name, level = level, nameColor = nameColor, clanName = clan, clanNameColor = clanColor },
			@private = new TPlayerPrivate { gameMoney = money, cashMoney = cash },
			friend = new TPlayerFriend { statusText = status },
			game = new TPlayerGame { slot = players.Count },
		});
	}

	void Add(long who, long whom)
	{
		adds.Add(new KeyValuePair<long, long>(who, whom));
	}

	bool Added(long who, long whom)
	{
		return adds.Contains(new KeyValuePair<long, long>(who, whom));
	}

	TPlayer Find(long id)
	{
		return players.Find(x => x.id == id);
	}

	static string NameOf(TPlayer p)
	{
		return p.@public != null ? p.@public.name : "Player " + p.id;
	}

	string NameOf(long id)
	{
		var p = Find(id);
		return p != null ? NameOf(p) : "Player " + id;
	}

	/// <summary>
	/// A copy to send: the public and game parts shared, the private part only when asked, and a new friend part
	/// (the seeded status text and whether both added each other) when asked.
	/// </summary>
	TPlayer Copy(TPlayer p, bool withPrivate, bool withFriend)
	{
		var copy = new TPlayer { id = p.id, @public = p.@public, game = p.game };
		if (withPrivate) copy.@private = p.@private;
		if (withFriend)
		{
			copy.friend = new TPlayerFriend
			{
				statusText = p.friend != null ? p.friend.statusText : "",
				bothFriend = Added(Me, p.id) && Added(p.id, Me),
			};
		}
		return copy;
	}

	// ---- connections ----

	void AcceptLoop()
	{
		while (true)
		{
			TcpClient tcp;
			try
			{
				tcp = listener.AcceptTcpClient();
			}
			catch (Exception)
			{
				return;
			}
			var client = new Client { tcp = tcp, stream = tcp.GetStream() };
			lock (clients)
			{
				if (disposed)
				{
					tcp.Close();
					return;
				}
				clients.Add(client);
			}
			new Thread(() => ReadLoop(client)) { IsBackground = true, Name = "WorldServer client" }.Start();
		}
	}

	void ReadLoop(Client client)
	{
		try
		{
			while (true)
			{
				var packet = (Packet)model.DeserializeWithLengthPrefix(client.stream, null, typeof(Packet), PrefixStyle.Base128, 0);
				if (packet == null) break;
				Handle(client, packet);
			}
		}
		catch (Exception)
		{
		}
		Drop(client);
	}

	void Drop(Client client)
	{
		lock (clients)
		{
			clients.Remove(client);
		}
		try
		{
			client.tcp.Client.Shutdown(SocketShutdown.Both);
		}
		catch (Exception)
		{
		}
		client.tcp.Close();
	}

	void Send(Client client, Packet packet)
	{
		try
		{
			lock (client.writeLock)
			{
				model.SerializeWithLengthPrefix(client.stream, packet, typeof(Packet), PrefixStyle.Base128, 0);
			}
		}
		catch (Exception)
		{
			Drop(client);
		}
	}

	/// <summary>
	/// A packet of that kind and id carrying msg. The payload is serialized now (a snapshot of the state);
	/// a type the serializer has no Write for (an empty Result) goes without payload.
	/// </summary>
	Packet Make(Packet.Type type, long id, object msg)
	{
		var packet = new Packet { type = type, id = id };
		if (msg != null)
		{
			try
			{
				Extensible.AppendValue(model, packet, (int)type, DataFormat.Default, msg);
			}
			catch (NotSupportedException)
			{
			}
		}
		return packet;
	}

	T Get<T>(Packet packet) where T : class, new()
	{
		object value;
		if (Extensible.TryGetValue(model, typeof(T), packet, (int)packet.type, DataFormat.Default, true, out value) && value is T)
		{
			return (T)value;
		}
		return new T();
	}

	/// <summary>Sends a packet of that kind, id 0, carrying msg (if not null), to every connected client.</summary>
	public void Push(Packet.Type type, object msg)
	{
		Packet packet;
		lock (Sync)
		{
			packet = Make(type, 0, msg);
		}
		Client[] all;
		lock (clients)
		{
			all = clients.ToArray();
		}
		foreach (var client in all)
		{
			Send(client, packet);
		}
	}

	public void Dispose()
	{
		Client[] all;
		lock (clients)
		{
			if (disposed) return;
			disposed = true;
			all = clients.ToArray();
		}
		listener.Stop();
		foreach (var client in all)
		{
			Drop(client);
		}
	}

	// ---- requests ----

	void Handle(Client client, Packet request)
	{
		Packet answer, then = null;
		lock (Sync)
		{
			received.Add(request);
			answer = Answer(request, ref then);
		}
		Send(client, answer);
		if (then != null)
		{
			Send(client, then);
		}
	}

	Packet Answer(Packet p, ref Packet then)
	{
		var type = p.type;
		var id = p.id;
		switch (type)
		{
		case Packet.Type.GET_FRIENDS:
		{
			var result = new GetFriendsResult { allowFollowing = allowFollowing };
			foreach (var player in players)
			{
				if (player.id == Me) continue;
				if (Added(Me, player.id)) result.friends.Add(Copy(player, false, true));
				else if (Added(player.id, Me)) result.followers.Add(Copy(player, false, true));
			}
			return Make(type, id, result);
		}
		case Packet.Type.ADD_FRIEND:
		{
			var request = Get<AddFriend>(p);
			TPlayer target = request.playerID != 0
				? Find(request.playerID)
				: players.Find(x => x.@public != null && string.Equals(x.@public.name, request.name, StringComparison.OrdinalIgnoreCase));
			var result = new AddFriendResult { message = "" };
			if (target == null)
			{
				result.status = 1;
				result.message = "No player is called " + (request.playerID != 0 ? "#" + request.playerID : request.name) + ".";
			}
			else if (target.id == Me)
			{
				result.status = 3;
				result.message = "You can't add yourself.";
			}
			else if (Added(Me, target.id))
			{
				result.status = 2;
				result.message = NameOf(target) + " is already your friend.";
			}
			else
			{
				Add(Me, target.id);
			}
			return Make(type, id, result);
		}
		case Packet.Type.REMOVE_FRIEND:
		{
			var request = Get<RemoveFriend>(p);
			var result = new RemoveFriendResult { message = "" };
			if (!adds.Remove(new KeyValuePair<long, long>(Me, request.playerID)))
			{
				result.status = 1;
				result.message = NameOf(request.playerID) + " is not your friend.";
			}
			return Make(type, id, result);
		}
		case Packet.Type.FOLLOW_FRIEND:
			return Make(type, id, new FollowFriendResult { message = NameOf(Get<FollowFriend>(p).playerID) + " is not in a game right now." });
		case Packet.Type.INVITE_FRIEND:
			return Make(type, id, new InviteFriendResult { message = "Invited " + NameOf(Get<InviteFriend>(p).playerID) + "." });
		case Packet.Type.MESSAGE_FRIEND:
		{
			var request = Get<MessageFriend>(p);
			messages.Add(request);
			return Make(type, id, new MessageFriendResult { message = "Message sent to " + NameOf(request.playerID) + "." });
		}
		case Packet.Type.SEARCH_PLAYER:
		{
			var keyword = Get<SearchPlayer>(p).keyword ?? "";
			var result = new SearchPlayerResult();
			foreach (var player in players)
			{
				if (player.id != Me && NameOf(player).IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					result.players.Add(Copy(player, false, true));
				}
			}
			return Make(type, id, result);
		}
		case Packet.Type.TOGGLE_FOLLOWING:
			allowFollowing = Get<ToggleFollowing>(p).enabled;
			return Make(type, id, new ToggleFollowing.Result());
		case Packet.Type.GetMatchedPlayerCount:
			return Make(type, id, new GetMatchedPlayerCount.Result { count = matchedPlayers });
		case Packet.Type.LIKE_PLAYER:
			likes.Add(Get<LikePlayer>(p).playerID);
			return Make(type, id, new LikePlayer.Result());
		case Packet.Type.UPDATE_PLAYER:
			return Make(type, id, new PlayerUpdated { player = Copy(Find(Me), true, false) });
		case Packet.Type.BUY_MEGAPHONE:
		{
			var me = Find(Me);
			if (me.@private == null || me.@private.cashMoney < MegaphonePrice)
			{
				return Make(type, id, new BuyItemResult { status = 1, message = "Not enough rubies." });
			}
			me.@private.cashMoney -= MegaphonePrice;
			then = Make(Packet.Type.UPDATE_PLAYER, 0, new PlayerUpdated { player = Copy(me, true, false) });
			return Make(type, id, new BuyItemResult { status = 0, message = "" });
		}
		default:
			return Make(type, id, null);
		}
	}
}
