/*
 * Drives the library's backend calls over an HttpChannel against TestServer's Backend and checks
 * what comes back: sign-ins of each kind, the errors a refused sign-in carries, BigDB storage and
 * index queries, notification endpoints and sends, and the error log. Synchronous calls return or
 * throw at once. Callback-form calls are awaited with FramesUntil, on a condition that only the
 * callback can make true. The nested caller classes each pick one field out of a call's output, so
 * a test can compare Call()'s result directly. Effects on the server side are read back from the
 * shared backend's SentNotifications and ErrorLog.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using PlayerIOClient;
using PlayerIOClient.Internal;
using GameServer;
using Xunit;
using static TestServer;
using M = PlayerIOClient.Internal.ApiChannel;

/// <summary>Jobs 20, 22, 24 and 25: the library's calls through the channel to the backend stand-in.</summary>
public class BackendTests {
	/// <summary>
	/// Each caller subclass overrides Convert to return one field, so Call() yields that value: a
	/// user id, a captcha key, an object count or a list of versions.
	/// </summary>
	class Register : M.SimpleRegisterCaller<string> { public override string Convert(M.SimpleRegisterOutput o) { return o.UserId; } }
	class SimpleConnect : M.SimpleConnectCaller<string> { public override string Convert(M.SimpleConnectOutput o) { return o.UserId; } }
	class Captcha : M.SimpleGetCaptchaCaller<string> { public override string Convert(M.SimpleGetCaptchaOutput o) { return o.CaptchaKey; } }
	class Kongregate : M.GameAuthTokenConnectCaller<string> { public override string Convert(M.GameAuthTokenConnectOutput o) { return o.UserId; } }
	class Steam : PlayerIOChannel.SteamConnectCall<string> { public override string Convert(PlayerIOChannel.SteamConnectOutput o) { return o.UserId; } }
	class Matching : PIOCalls.LoadFromTableIndexAndIndexValueCaller<int> { public override int Convert(PIOCalls.LoadFromTableIndexAndIndexValueOutput o) { return o.Objects.Count; } }
	class Between : PIOCalls.LoadFromTableIndexBetweenIndexValueCaller<int> { public override int Convert(PIOCalls.LoadFromTableIndexBetweenIndexValueOutput o) { return o.Objects.Count; } }
	class Insert : PIOCalls.InsertTableKeyChangesCaller<List<string>> { public override List<string> Convert(PIOCalls.InsertTableKeyChangesInput o) { return o.Versions; } }

	/// <summary>
	/// This is the same backend the library talks to, so notifications it sent and errors it wrote
	/// can be read back here.
	/// </summary>
	readonly Backend backend = TestServer.Backend;

	/// <summary>
	/// Builds an Int-typed value; Prop wraps one as a named property, the form that BigDB objects,
	/// changes and index values below take.
	/// </summary>
	static M.ValueObject Int(int v) { return new M.ValueObject { ValueType = M.ValueObjectType.Int, Int = v }; }
	static M.ObjectProperty Prop(string name, int v) { return new M.ObjectProperty { Name = name, Value = Int(v) }; }

	[Fact]
	public void SignInOfEveryKind() {
		HttpChannel channel = new HttpChannel();
		// Connect is synchronous and returns its output. Authenticate below reports only through
		// its callback, so the test waits for auth to be set before reading it.
		Assert.Equal("alice", channel.Connect("game", null, "alice", "auth", null, null, "csharp", null).UserId);
		M.AuthenticateOutput auth = null;
		channel.Authenticate("game", null, new Dictionary<string, string> { { "userId", "bob" } }, null, "csharp", null, null, r => auth = r, null);
		FramesUntil(() => auth != null);
		Assert.Equal("bob", auth.UserId);
		// Registering carol and then connecting with her email rather than her username must
		// resolve to the same user id.
		Assert.Equal("carol", new Register { Channel = channel, Username = "carol", Password = "pw", Email = "c@x" }.Call());
		Assert.Equal("carol", new SimpleConnect { Channel = channel, UsernameOrEmail = "c@x", Password = "pw" }.Call());
		new M.SimpleRecoverPasswordCaller { Channel = channel, UsernameOrEmail = "carol" }.Call();
		Assert.NotNull(new Captcha { Channel = channel, Width = 100, Height = 50 }.Call());
		Assert.Equal("k1", new Kongregate { Channel = channel, UserId = "k1", GameAuthToken = "t" }.Call());
		Assert.Equal("steamT", new Steam { Channel = channel, SteamSessionTicket = "T" }.Call());
		Client client = null;
		// QuickConnect's Facebook form hands back a whole Client; for token tok2 its ConnectUserId
		// is expected to be fb2.
		PlayerIOClient.PlayerIO.QuickConnect.FacebookOAuthConnect("game", "tok2", "", null, c => client = c, null);
		FramesUntil(() => client != null);
		Assert.Equal("fb2", client.ConnectUserId);
	}

	[Fact]
	public void RefusedSignInsCarryTheServersError() {
		HttpChannel channel = new HttpChannel();
		// A failed synchronous call throws a PlayerIOError that carries the code and message the
		// server sent.
		PlayerIOError wrong = Assert.Throws<PlayerIOError>(() => new SimpleConnect { Channel = channel, UsernameOrEmail = "nobody", Password = "x" }.Call());
		Assert.Equal(ErrorCode.UnknownUser, wrong.ErrorCode);
		Assert.Equal("Unknown user or wrong password", wrong.Message);
		PlayerIOError facebook = null;
		// Only the error callback is given, because this token is expected to be refused.
		PlayerIOClient.PlayerIO.QuickConnect.FacebookOAuthConnect("game", "bad token", "", null, null, e => facebook = e);
		FramesUntil(() => facebook != null);
		Assert.Equal(ErrorCode.AccessDenied, facebook.ErrorCode);
		// Every field is invalid at once (an empty username, no password, an email without @, a
		// wrong captcha answer), and each field's own message comes back on the thrown
		// PlayerIORegistrationError.
		PlayerIORegistrationError registration = Assert.Throws<PlayerIORegistrationError>(() => new Register { Channel = channel, Username = "", Email = "no-at", CaptchaKey = "k", CaptchaValue = "v" }.Call());
		Assert.Equal(ErrorCode.InvalidRegistrationData, registration.ErrorCode);
		Assert.Equal("A username is needed", registration.UsernameError);
		Assert.Equal("A password is needed", registration.PasswordError);
		Assert.Equal("The email is not valid", registration.EmailError);
		Assert.Equal("The captcha is wrong", registration.CaptchaError);
		// This channel never signed in, so loading the player object is refused.
		Assert.Equal(ErrorCode.AccessDenied, Assert.Throws<PlayerIOError>(() => channel.LoadMyPlayerObject()).ErrorCode);
	}

	// With the API unreachable, a callback-form call still calls its error callback, with an error of its own type.
	[Fact]
	public void AnUnreachableApiReachesTheErrorCallback() {
		// The old value is saved so the finally block can put it back even when the wait throws,
		// and the change does not outlast this test.
		string api = Environment.GetEnvironmentVariable("PLAYERIO_API_URL");
		// Points the API at a loopback port from FreePort to make it unreachable.
		Environment.SetEnvironmentVariable("PLAYERIO_API_URL", "http://127.0.0.1:" + FreePort() + "/api");
		PlayerIORegistrationError error = null;
		try {
			// Only an error callback is passed, and it must receive a PlayerIORegistrationError
			// even though the failure is a transport failure.
			new Register { Channel = new HttpChannel(), Username = "erin", Password = "pw" }.CallAsync(null, e => error = e);
			FramesUntil(() => error != null);
		} finally {
			Environment.SetEnvironmentVariable("PLAYERIO_API_URL", api);
		}
		// A transport failure maps to GeneralError and carries no per-field errors.
		Assert.True(error.ErrorCode == ErrorCode.GeneralError && error.UsernameError == null);
	}

	[Fact]
	public void BigDBStoresLoadsQueriesAndDeletes() {
		HttpChannel channel = SignedIn("dave");
		List<M.NewBigDBObject> objects = new List<M.NewBigDBObject>();
		// Creates s1, s2 and s3 in Scores with points 10, 20 and 30.
		for (int i = 1; i <= 3; i++) objects.Add(new M.NewBigDBObject { Table = "Scores", Key = "s" + i, Properties = new List<M.ObjectProperty> { Prop("points", i * 10) } });
		Assert.Equal(3, channel.CreateObjects(objects, false).Count);
		List<M.BigDBObjectIds> ids = new List<M.BigDBObjectIds> { new M.BigDBObjectIds { Table = "Scores", Keys = new List<string> { "s1", "s2" } } };
		Assert.Equal(2, channel.LoadObjects(ids).Count);
		// Sets s1's points to 15, but only if s1 is still at version 1.
		List<M.InsertTableKeyChanges> change = new List<M.InsertTableKeyChanges> { new M.InsertTableKeyChanges { Table = "Scores", Key = "s1", OnlyIfVersion = "1", Changes = new List<M.ObjectProperty> { Prop("points", 15) } } };
		Assert.Equal(new List<string> { "2" }, channel.SaveObjectChanges(M.LockType.NoLocks, change, false));
		// Sending the same change again still names version 1, which is now stale, so the save is
		// refused with StaleVersion.
		Assert.Equal(ErrorCode.StaleVersion, Assert.Throws<PlayerIOError>(() => channel.SaveObjectChanges(M.LockType.NoLocks, change, false)).ErrorCode);
		// CreateIfMissing lets this change set make s4, with points 40, even though s4 does not
		// exist yet.
		Assert.Equal("2", new Insert { Channel = channel, Changesets = new List<M.InsertTableKeyChanges> { new M.InsertTableKeyChanges { Table = "Scores", Key = "s4", Changes = new List<M.ObjectProperty> { Prop("points", 40) } } }, CreateIfMissing = true }.Call()[0]);
		// Points now stand at s1 15, s2 20, s3 30 and s4 40, so exactly one object matches 15 and
		// exactly one matches 40.
		Assert.Single(channel.LoadMatchingObjects("Scores", "points", new List<M.ValueObject> { Int(15) }, 0));
		Assert.Equal(1, new Matching { Channel = channel, Table = "Scores", Index = "points", IndexValue = new List<M.ValueObject> { Int(40) } }.Call());
		// The range 15 to 30 includes both ends and comes back ordered by points: s1, s2, s3.
		List<M.BigDBObject> range = channel.LoadIndexRange("Scores", "points", new List<M.ValueObject> { Int(15) }, new List<M.ValueObject> { Int(30) }, 0);
		Assert.Equal(new[] { "s1", "s2", "s3" }, range.ConvertAll(o => o.Key));
		// From 20 upward, s2, s3 and s4 qualify, and Limit cuts the result to 2.
		Assert.Equal(2, new Between { Channel = channel, Table = "Scores", Index = "points", StartIndexValue = new List<M.ValueObject> { Int(20) }, Limit = 2 }.Call());
		// Deletes by index range 30 to 40 (s3 and s4), then deletes s2 by key, then passes the ids
		// list naming s1 and s2 to the PlayerInsight caller.
		channel.DeleteIndexRange("Scores", "points", new List<M.ValueObject> { Int(30) }, new List<M.ValueObject> { Int(40) });
		channel.DeleteObjects(new List<M.BigDBObjectIds> { new M.BigDBObjectIds { Table = "Scores", Keys = new List<string> { "s2" } } });
		new PIOCalls.PlayerInsightDeleteTablesCaller { Channel = channel, ObjectIds = ids }.Call();
		// After these deletions, a load with both bounds null returns null rather than an empty
		// list.
		Assert.Null(channel.LoadIndexRange("Scores", "points", null, null, 0));
		// The signed-in user's player object is keyed by that user's id.
		Assert.Equal("dave", channel.LoadMyPlayerObject().Key);
		DatabaseObject mine = null;
		// The BigDB wrapper's callback form, over the same channel, must deliver the object too.
		new BigDB(channel).LoadMyPlayerObject(o => mine = o);
		FramesUntil(() => mine != null);
	}

	[Fact]
	public void NotificationsRegisterRefreshAndSend() {
		Client client = null;
		PlayerIOClient.PlayerIO.QuickConnect.FacebookOAuthConnect("game", "tok3", "", null, c => client = c, null);
		FramesUntil(() => client != null);
		bool done = false;
		// done is reset before each step, so each wait sees only that step's callback, and Refresh
		// runs only after the endpoint is registered.
		client.Notifications.RegisterEndpoint("android", "device-1", null, true, () => done = true, null);
		FramesUntil(() => done);
		done = false;
		client.Notifications.Refresh(() => done = true, null);
		FramesUntil(() => done);
		// After Refresh, MyEndpoints holds exactly the one registered endpoint.
		Assert.Equal("device-1", Assert.Single(client.Notifications.MyEndpoints).Identifier);
		done = false;
		client.Notifications.Send(new[] { new Notification("fb1", "android").Set("message", "beaten") }, () => done = true, null);
		FramesUntil(() => done);
		// The backend records each notification it was sent, so the recipient and data set on the
		// client can be checked where they arrived.
		Notification sent = backend.SentNotifications.Find(n => n.Recipient == "fb1");
		Assert.Equal("beaten", sent.Data["message"]);
	}

	[Fact]
	public void ErrorLogTakesWritesAndSocketErrors() {
		// WriteError through the internal channel lands in the backend's log as "source: error
		// (details)".
		PlayerIOClient.Internal.PlayerIO.GetChannel().WriteError("Tests", "boom", "details", "trace", null);
		Assert.Contains("Tests: boom (details)", backend.ErrorLog);
		// Port 0 lets the OS pick a free loopback port; the listener accepts the client's
		// connection and sends it data the client cannot decode.
		TcpListener garbage = new TcpListener(IPAddress.Loopback, 0);
		garbage.Start();
		Connection.Join(new ServerEndpoint("127.0.0.1", ((IPEndPoint)garbage.LocalEndpoint).Port), "key", null, null);
		Socket socket = garbage.AcceptSocket();
		// The client's decode failure is expected to reach the backend's error log under the
		// SocketLibrary source.
		socket.Send(new byte[] { 0, 0, 0, 9, 0, 0, 0, 0, 0, 0, 0, 1, 99 });
		FramesUntil(() => backend.ErrorLog.Exists(e => e.StartsWith("PlayerIOClient.SocketLibrary: Unknown value kind 99")));
		garbage.Stop();
	}
}
