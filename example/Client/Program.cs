/*
 * Calls each backend operation once, in a fixed order, and prints one line per call through Show.
 * The first HttpChannel is signed in by Connect and carries that token into registration, the
 * object-database calls and WriteError. QuickConnect then yields a Client whose notification and
 * room calls report through callbacks, and Wait pumps engine frames until those callbacks have
 * run. A second HttpChannel takes its token from a Facebook token connect and runs the pay-vault,
 * social and achievement calls, with Try turning refusals into printed errors. Last, the channel
 * from PlayerIO.GetChannel runs the developer calls, passing the AuthenticateDownload key on to
 * the calls after it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using PlayerIOClient;
using PlayerIOClient.Internal;
using UnityEngine;
using M = PlayerIOClient.Internal.ApiChannel;

/// <summary>
/// Signs in to the backend (PLAYERIO_API_URL) and makes one call of each kind, printing the
/// replies. The first argument is a Facebook access token from the backend's users file.
/// </summary>
public static class Program {
	/// <summary>
	/// Each nested caller turns its reply into the single value Main prints. The request fields are
	/// filled in as object initializers where Call runs, and Channel names the channel that carries
	/// the request.
	/// </summary>
	class Register : M.SimpleRegisterCaller<string> { public override string Convert(M.SimpleRegisterOutput o) { return o.UserId; } }
	class SimpleConnect : M.SimpleConnectCaller<string> { public override string Convert(M.SimpleConnectOutput o) { return o.UserId; } }
	class FacebookToken : PlayerIOChannel.FacebookOAuthConnectCall<string> { public override string Convert(PlayerIOChannel.FacebookOAuthConnectOutput o) { return o.Token; } }
	class Award : PlayerIOMessages.AwardAchievementCaller<bool> { public override bool Convert(PlayerIOMessages.AwardAchievementOutput o) { return o.completedNow; } }
	class Complete : PlayerIOMessages.CompleteAchievementCaller<bool> { public override bool Convert(PlayerIOMessages.CompleteAchievementOutput o) { return o.completedNow; } }
	class CreateTable : PlayerIOMessages.CreateTableCaller<string> { public override string Convert(PlayerIOMessages.CreateTableOutput o) { return o.Table != null ? "a table" : "none"; } }
	class DevLogin : PlayerIOChannel.AuthenticateDownloadCaller<string> { public override string Convert(PlayerIOChannel.AuthenticateDownloadOutput o) { return o.ClusterAccessKey; } }
	class JoinCluster : SolroTia.GetPayVaultBalance<string> { public override string Convert(SolroTia.GetPayVaultBalanceResponse o) { return o.InstanceId + " in " + o.JoinedClusterName; } }
	class Heartbeat : PlayerIOChannel.HeartbeatCaller<string> { public override string Convert(PlayerIOChannel.MembershipOutput o) { return o.State; } }
	class Downloads : PlayerIOChannel.ListDownloadServersCaller<int> { public override int Convert(PlayerIOChannel.ListDownloadServersOutput o) { return o.FileUrls == null ? 0 : o.FileUrls.Count; } }

	public static void Main(string[] args) {
		string accessToken = args.Length > 0 ? args[0] : "tok1";
		HttpChannel channel = new HttpChannel();
		M.ConnectOutput connected = channel.Connect("game", null, "alice", "auth", null, null, "csharp", null);
		// The Connect reply's token is stored on the channel before any other call on it, so every
		// later call on channel goes out with it.
		channel.Token = connected.Token;
		Show("Connect", connected.UserId);
		// Ticks makes the name differ on each run. The same name is the login for both
		// SimpleConnect calls, the start of the email, the Scores object key and part of the
		// device id given to RegisterEndpoint.
		string name = "user" + DateTime.Now.Ticks;
		Show("SimpleRegister", new Register { Channel = channel, Username = name, Password = "secret", Email = name + "@example.com" }.Call());
		Show("SimpleConnect", new SimpleConnect { Channel = channel, UsernameOrEmail = name, Password = "secret" }.Call());
		// Only a PlayerIOError is caught and printed. If the wrong password is accepted, nothing
		// is printed, and any other exception ends Main.
		try {
			new SimpleConnect { Channel = channel, UsernameOrEmail = name, Password = "wrong" }.Call();
		} catch (PlayerIOError e) {
			Show("SimpleConnect, wrong password", e);
		}

		// One int property, points = 42, is the new object's contents and is reused as the change
		// list for SaveObjectChanges.
		List<M.ObjectProperty> properties = new List<M.ObjectProperty> { new M.ObjectProperty { Name = "points", Value = new M.ValueObject { ValueType = M.ValueObjectType.Int, Int = 42 } } };
		// created[0] here and versions[0] below assume that each reply holds at least one entry;
		// an empty reply makes the index throw.
		List<M.BigDBObject> created = channel.CreateObjects(new List<M.NewBigDBObject> { new M.NewBigDBObject { Table = "Scores", Key = name, Properties = properties } }, false);
		Show("CreateObjects", created[0].Key + " version " + created[0].Version);
		List<string> versions = channel.SaveObjectChanges(M.LockType.NoLocks, new List<M.InsertTableKeyChanges> { new M.InsertTableKeyChanges { Table = "Scores", Key = name, Changes = properties } }, false);
		Show("SaveObjectChanges", "version " + versions[0]);
		Show("LoadObjects", channel.LoadObjects(new List<M.BigDBObjectIds> { new M.BigDBObjectIds { Table = "Scores", Keys = new List<string> { name } } }).Count + " object(s)");
		Show("LoadMyPlayerObject", channel.LoadMyPlayerObject().Key);
		channel.WriteError("example/Client", "a test error", "details", "stack", null);
		Show("WriteError", "sent");

		Client client = null;
		// On failure the error is printed and the process exits with code 1; on success client is
		// set. If neither callback runs within Wait's 500 frames, Wait throws TimeoutException.
		PlayerIOClient.PlayerIO.QuickConnect.FacebookOAuthConnect("game", accessToken, "", null, c => client = c, e => { Show("FacebookOAuthConnect", e); Environment.Exit(1); });
		Wait(() => client != null);
		Show("FacebookOAuthConnect", client.ConnectUserId);
		bool done = false;
		// The error callbacks here only print and never set done, so a refused request still ends
		// in Wait's TimeoutException.
		client.Notifications.RegisterEndpoint("android", "device-" + name, null, true, () => done = true, e => Show("RegisterEndpoint", e));
		Wait(() => done);
		Show("RegisterEndpoint", client.Notifications.MyEndpoints.Length + " endpoint(s)");
		// done is reset before each reuse; if it were left true, the next Wait would return at
		// once.
		done = false;
		client.Notifications.Send(new[] { new Notification(client.ConnectUserId, "android").Set("message", "hello") }, () => done = true, e => Show("Send", e));
		Wait(() => done);
		Show("Notifications.Send", "sent");

		Connection connection = null;
		Message reply = null;
		client.Multiplayer.CreateJoinRoom(null, "game", true, null, new Dictionary<string, string>(), c => connection = c, e => Show("CreateJoinRoom", e));
		Wait(() => connection != null);
		Show("CreateJoinRoom", "connected " + connection.Connected);
		// The handler is attached before the first Send so that its answer is caught. It keeps
		// only the last message, which is why reply is set to null before the next request.
		connection.OnMessage += (sender, m) => reply = m;
		connection.Send("saveLevelData", "level", "stars", "#", 0, 3);
		Wait(() => reply != null);
		Show("saveLevelData", reply);
		reply = null;
		connection.Send("getPlayersData", -1, client.ConnectUserId, "#", "stars");
		Wait(() => reply != null);
		Show("getPlayersData", reply);
		Show("ListRooms", channel.ListRooms("game", null, 10, 0, false).Length + " room(s)");
		connection.Disconnect();
		Wait(() => !connection.Connected);
		Show("Disconnect", "connected " + connection.Connected);

		// A second channel for the token-connected user. Every call up to WithdrawCurrency goes
		// through it, not through the first channel.
		HttpChannel fb = new HttpChannel();
		fb.Token = new FacebookToken { Channel = fb, GameId = "game", AccessToken = accessToken }.Call();
		M.PayVaultContents vault = fb.PayVaultRefresh(null);
		// Items, history entries and Friends may come back null. Each is replaced by an empty
		// list, so its count prints 0.
		Show("PayVaultRefresh", vault.Coins + " coin(s), " + (vault.Items ?? new List<M.PayVaultItem>()).Count + " item(s)");
		Show("PayVaultReadHistory", (fb.PayVaultReadHistory(0, 10) ?? new List<M.PayVaultHistoryEntry>()).Count + " entry(ies)");
		List<M.PayVaultBuyItemInfo> sword = new List<M.PayVaultBuyItemInfo> { new M.PayVaultBuyItemInfo { ItemKey = "sword" } };
		// Try turns a PlayerIOError into the printed result, so a refused purchase, debit or
		// payment does not stop the calls after it.
		Show("PayVaultBuy", Try(() => fb.PayVaultBuy(sword, true)));
		Show("PayVaultDebit", Try(() => fb.PayVaultDebit(5, "hat")));
		Show("PayVaultCredit", Try(() => fb.PayVaultCredit(5, "gift")));
		Show("PayVaultGive", Try(() => fb.PayVaultGive(sword)));
		Show("PayVaultConsume", Try(() => fb.PayVaultConsume(new List<string> { "item1" })));
		Show("PayVaultPaymentInfo", Try(() => fb.PayVaultPaymentInfo("paypal", new Dictionary<string, string>(), sword)));
		Show("PayVaultUsePaymentInfo", Try(() => fb.PayVaultUsePaymentInfo("paypal", new Dictionary<string, string>())));
		fb.PartnerPayTrigger("levelup", 1);
		done = false;
		fb.PartnerPaySetTag("partner1", () => done = true, e => Show("PartnerPaySetTag", e));
		Wait(() => done);
		Show("PartnerPayTrigger, PartnerPaySetTag", "recorded");
		M.SocialRefreshOutput social = fb.SocialRefresh();
		Show("SocialRefresh", social.MyProfile.DisplayName + ", friends: " + string.Join(", ", (social.Friends ?? new List<M.SocialProfile>()).ConvertAll(p => p.DisplayName)));
		Show("SocialLoadProfiles", string.Join(", ", fb.SocialLoadProfiles(new List<string> { "fb2", "alice" }).ConvertAll(p => p.UserId + " " + p.DisplayName)));
		Show("AwardAchievement", "completed now " + new Award { Channel = fb, AchievementId = "runner", Progress = 40 }.Call());
		Show("CompleteAchievement", "completed now " + new Complete { Channel = fb, AchievementId = "runner" }.Call());
		Show("CreateTable", new CreateTable { Channel = fb }.Call());
		new PlayerIOMessages.ShowInvitationDialogCaller { Channel = fb, InvitingUserId = "fb2", InvitationChannel = "facebook" }.Call();
		Show("ShowInvitationDialog", "recorded");
		new PlayerIOMessages.WatchForEventsCaller { Channel = fb, Events = new List<PlayerIOMessages.Event> { new PlayerIOMessages.Event { EventType = "jump", Value = 3 } } }.Call();
		Show("WatchForEvents", "recorded");
		// WithdrawCurrency has no result, so the lambda returns "done" to give Try a value.
		Show("WithdrawCurrency", Try(() => { new PlayerIOMessages.WithdrawCurrencyCaller { Channel = fb, Currency = "coins", Amount = 5 }.Call(); return "done"; }));

		// The developer calls use the channel from PlayerIO.GetChannel. The key from
		// AuthenticateDownload is reused by JoinCluster and ListDownloadServers.
		ApiChannel dev = PlayerIOClient.Internal.PlayerIO.GetChannel();
		string key = new DevLogin { Channel = dev, Username = "dev", Password = "devpass" }.Call();
		Show("AuthenticateDownload", key);
		Show("JoinCluster", new JoinCluster { Channel = dev, ClusterAccessKey = key, MachineName = Environment.MachineName }.Call());
		Show("Heartbeat", new Heartbeat { Channel = dev, ServerId = "instance0" }.Call());
		Show("ListDownloadServers", new Downloads { Channel = dev, ClusterAccessKey = key }.Call() + " file(s)");
		Show("WebserviceOnlineTest", dev.WebserviceOnlineTest());
		Show("GetServerInfo", "ports " + string.Join(", ", dev.GetServerInfo(Environment.MachineName)));
	}

	/// <summary>The call's result, or the error the backend refused it with.</summary>
	static object Try(Func<object> call) {
		try {
			return call();
		} catch (PlayerIOError e) {
			return e;
		}
	}

	static void Show(string call, object result) {
		// String concatenation prints errors and messages through their ToString, and a null
		// result as empty text.
		Console.WriteLine(call + ": " + result);
	}

	/// <summary>Runs the engine's frames, where callbacks arrive, until done() holds.</summary>
	static void Wait(Func<bool> done) {
		// At most 500 frames of 0.02 engine time each, with a 10 ms sleep after each, so the wait
		// lasts about 5 s of wall time plus frame cost. done() is tested before each frame, so a
		// condition that is already true runs no frame.
		for (int i = 0; i < 500 && !done(); i++) {
			Engine.Frame(0.02f);
			Thread.Sleep(10);
		}
		// done() is tested once more after the loop, so a condition met in the last frame still
		// counts.
		if (!done()) throw new TimeoutException("No reply");
	}
}
