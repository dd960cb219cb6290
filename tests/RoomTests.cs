/*
 * Exercises the multiplayer side of the client against the single static Backend that TestServer
 * starts. It covers the room registry through direct HttpChannel calls, a joined room's game
 * messages and player-object writes, refused and unreachable joins, dropped connections,
 * background sends, and the binary message format. SignIn and Join wrap the callback-form client
 * calls and run frames with FramesUntil until the success callback fires, so each test reads in
 * order. The tests use distinct user ids or tokens.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using GameServer;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;
using static TestServer;
using M = PlayerIOClient.Internal.ApiChannel;
using Message = PlayerIOClient.Message;

/// <summary>Job 21: the room calls, and a joined room's connection against the room server stand-in.</summary>
public class RoomTests {
	/// <summary>
	/// Subclasses the create-room caller so Call() returns only the RoomId from the output. The
	/// hall room below is created this way and marked invisible.
	/// </summary>
	class CreateRoom : PlayerIOClient.Internal.PlayerIO.__CreateRoomCaller<string> { public override string Convert(PlayerIOClient.Internal.PlayerIO.__CreateRoomOutput o) { return o.RoomId; } }

	readonly Backend backend = TestServer.Backend;

	/// <summary>
	/// Quick-connects through the Facebook OAuth path with the given token and runs frames until
	/// the success callback sets the client. The error callback is null, so a failed sign-in shows
	/// up only as FramesUntil's timeout failure with the recent log lines.
	/// </summary>
	static Client SignIn(string token) {
		Client client = null;
		PlayerIOClient.PlayerIO.QuickConnect.FacebookOAuthConnect("game", token, "", null, c => client = c, null);
		FramesUntil(() => client != null);
		return client;
	}

	static Connection Join(Client client) {
		Connection connection = null;
		// Creates or joins a visible "race" room with a null room id and empty join data. As in
		// SignIn, only the success callback is waited on.
		client.Multiplayer.CreateJoinRoom(null, "race", true, null, new Dictionary<string, string>(), c => connection = c, null);
		FramesUntil(() => connection != null);
		return connection;
	}

	[Fact]
	public void RoomCallsKeepTheRegistry() {
		HttpChannel channel = SignedIn("erin");
		Assert.Equal("lobby", channel.CreateRoom("lobby", "chat", true, new Dictionary<string, string> { { "topic", "a" } }, false));
		Assert.Equal("hall", new CreateRoom { Channel = channel, RoomId = "hall", RoomType = "chat", Visible = false }.Call());
		Assert.NotNull(channel.JoinRoom("lobby", null, false).JoinKey);
		// An id that was never created is refused with NotFound rather than given a join key.
		Assert.Equal(ErrorCode.NotFound, Assert.Throws<PlayerIOError>(() => channel.JoinRoom("nowhere", null, false)).ErrorCode);
		// CreateJoinRoom on an id that already exists joins it instead of failing, and returns the
		// same id.
		Assert.Equal("lobby", channel.CreateJoinRoom("lobby", "chat", true, null, null, false).RoomId);
		// Two chat rooms exist, but only one is listed, and its topic "a" marks it as lobby, so
		// the invisible hall room is left out.
		RoomInfo room = Assert.Single(channel.ListRooms("chat", null, 0, 0, false));
		Assert.Equal("a", room.RoomData["topic"]);
		channel.UpdateRoom("lobby", 1, new Dictionary<string, string> { { "topic", "b" } });
		Assert.Equal("b", channel.ListRooms("chat", null, 0, 0, false)[0].RoomData["topic"]);
		// After UserLeftRoom is sent for lobby with 0 and true, the listing comes back empty.
		channel.UserLeftRoom("lobby", 0, true);
		Assert.Empty(channel.ListRooms("chat", null, 0, 0, false));
	}

	[Fact]
	public void JoinedRoomSavesAndReadsPlayersData() {
		Client client = SignIn("tok1");
		Connection connection = Join(client);
		List<Message> replies = new List<Message>();
		// Replies are kept in arrival order, so the count serves as a step marker for each
		// request.
		connection.OnMessage += (sender, m) => replies.Add(m);
		// Three field names, then "#", then their three values. The server answers with a message
		// of the same type once the data is saved.
		connection.Send("saveLevelData", "level", "stars", "percent", "#", 1, 3, 100);
		FramesUntil(() => replies.Count == 1);
		Assert.Equal("saveLevelData", replies[0].Type);
		DatabaseObject mine = null;
		client.BigDB.LoadMyPlayerObject(o => mine = o);
		FramesUntil(() => mine != null);
		// The save shows up in the player object under levels, then "1" (the level value as a
		// string key), then stars.
		Assert.Equal(3, ((DatabaseObject)((DatabaseObject)mine["levels"])["1"])["stars"]);
		// Asks for level 1's stars for fb1 and fb2. The reply is a header row (level, playerId,
		// stars), then one row per player that has data, each row ended by "#".
		connection.Send("getPlayersData", 1, "fb1", "fb2", "#", "stars");
		FramesUntil(() => replies.Count == 2);
		Message players = replies[1];
		Assert.Equal(new object[] { "level", "playerId", "stars", "#", 1, "fb1", 3, "#" }, new[] { players[0], players[1], players[2], players[3], players[4], players[5], players[6], players[7] });
		// A count of exactly 8 shows that nothing follows fb1's row, so fb2, which saved nothing,
		// is left out.
		Assert.Equal(8, players.Count);
		connection.Disconnect();
	}

	[Fact]
	public void JoinsAreRefusedOrRedirectedAndDropsAreSeen() {
		Client client = SignIn("tok2");
		PlayerIOError refused = null;
		// A join made straight against the room server's port with a key it never issued is
		// refused with this exact message.
		Connection.Join(new ServerEndpoint("127.0.0.1", backend.Rooms.Port), "wrong key", null, e => refused = e);
		FramesUntil(() => refused != null);
		Assert.Equal("Unknown join key", refused.Message);
		PlayerIOError unreachable = null;
		// FreePort releases its probe listener, so nothing listens on that port and the join fails
		// through the error callback.
		client.Multiplayer.DevelopmentServer = new ServerEndpoint("127.0.0.1", FreePort());
		client.Multiplayer.CreateJoinRoom(null, "race", true, null, null, null, e => unreachable = e);
		FramesUntil(() => unreachable != null);
		Assert.StartsWith("Unable to connect", unreachable.Message);
		// The room port must be restored here, because the next Join goes through
		// DevelopmentServer.
		client.Multiplayer.DevelopmentServer = new ServerEndpoint("127.0.0.1", backend.Rooms.Port);
		Connection connection = Join(client);
		// Dropping every connection on the server side must turn Connected false on the client.
		// Otherwise the wait fails after twenty seconds.
		backend.Rooms.DropAll();
		FramesUntil(() => !connection.Connected);
	}

	// A send goes out in the background: it returns even while the peer reads nothing and the socket's buffers are full.
	[Fact]
	public void ASendReturnsWhileThePeerReadsNothing() {
		TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
		peer.Start();
		Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		socket.Connect((IPEndPoint)peer.LocalEndpoint);
		Connection connection = new Connection();
		connection.Setup(socket, socket.RemoteEndPoint, null, 0, 0, false);
		// The accepted socket stays open but is never read, so the sent bytes pile up in the
		// socket buffers.
		using (Socket accepted = peer.AcceptSocket()) {
			// 32 << 20 is 33,554,432 bytes. Send must return within ten seconds and leave the
			// connection up, even though the data cannot all be delivered.
			Task send = Task.Run(() => connection.Send("big", new byte[32 << 20]));
			Assert.True(send.Wait(TimeSpan.FromSeconds(10)));
			Assert.True(connection.Connected);
		}
		peer.Stop();
	}

	[Fact]
	public void MessagesCarryEveryValueTypeWhole() {
		// One value of each type the format carries: string, int, uint, long, ulong, float,
		// double, bool and byte array.
		object[] values = { "text", -5, 7u, -8L, 9UL, 1.5f, 2.25, true, new byte[] { 1, 2, 3 } };
		List<byte> wire = new List<byte>(new Message("all", values).GetBytes());
		// Two messages sit back to back in one buffer. Read must consume exactly one message's
		// bytes, which leaves "next" readable, and a further Read on the emptied buffer returns
		// null.
		wire.AddRange(new Message("next").GetBytes());
		Message read = Message.Read(wire);
		Assert.Equal("all", read.Type);
		for (uint i = 0; i < values.Length; i++) Assert.Equal(values[i], read[i]);
		Assert.Equal("next", Message.Read(wire).Type);
		Assert.Null(Message.Read(wire));
		// A value of a type the format does not carry makes GetBytes throw ArgumentException.
		Assert.Throws<ArgumentException>(() => new Message("bad", new object()).GetBytes());
	}
}
