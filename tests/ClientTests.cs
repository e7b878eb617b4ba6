/*
 * Checks that losing the server answers a pending request with null, lowers the loading panel and
 * dispatches a WORLD_DISCONNECT packet event.
 */
using network;
using Xunit;

public class ClientTests : GameTest
{
	[Fact]
	public void LosingTheServerAnswersPendingRequestsWithNull()
	{
		var log = Listen();
		server.Dispose();
		bool answered = false;
		// Non-null at first, so Assert.Null proves the callback set it.
		Packet answer = new Packet();
		WorldClient.Get().SendPacket(Packet.Type.GET_FRIENDS, new GetFriends(), p => { answered = true; answer = p; }, true);

		Until(() => answered);
		Assert.Null(answer);
		Assert.False(MyGameManager.Get().panelLoading.activeSelf);
		Assert.Contains(log.seen, e => e.type == GameEventType.SOCKET_GOT_PACKET && ((Packet)e.args[0]).type == Packet.Type.WORLD_DISCONNECT);
	}
}
