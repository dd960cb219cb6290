/*
 * Checks the payment, social, achievement, table, invitation, event and cluster calls against the
 * shared Backend, in both the blocking and the callback forms. The nested classes subclass caller
 * types so that Call or CallAsync yields one field of the output. Async and Refused turn
 * callback-form calls into plain values by running frames until the success or error callback
 * fires. Payment calls that would charge are expected to be refused with PaymentRefused, and only
 * coins set with SetCoins can be debited. Recorded effects such as PartnerPay triggers, tags,
 * tables, invitations and events are read back from the backend's public collections.
 */
using System;
using System.Collections.Generic;
using GameServer;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;
using M = PlayerIOClient.Internal.ApiChannel;
using P = PlayerIOClient.Internal.PlayerIOMessages;
using C = PlayerIOClient.Internal.PlayerIOChannel;

/// <summary>Jobs 23, 26 and 27: PayVault and PartnerPay answered unpaid, the social and player services, and the development and cluster calls.</summary>
public class ServicesTests {
	/// <summary>
	/// Counts history entries and treats a null list as zero, because an account with no
	/// transactions gets null history.
	/// </summary>
	class History : M.PayVaultReadHistoryCaller<int> { public override int Convert(M.PayVaultReadHistoryOutput o) { return o.Entries == null ? 0 : o.Entries.Count; } }
	class Award : P.AwardAchievementCaller<bool> { public override bool Convert(P.AwardAchievementOutput o) { return o.completedNow; } }
	class Complete : P.CompleteAchievementCaller<bool> { public override bool Convert(P.CompleteAchievementOutput o) { return o.completedNow; } }
	class CreateTable : P.CreateTableCaller<bool> { public override bool Convert(P.CreateTableOutput o) { return o.Table != null; } }
	class EditorCreateTable : P.EditorCreateTableCaller<bool> { public override bool Convert(P.EditorCreateTableOutput o) { return o.Table != null; } }
	/// <summary>
	/// Convert returns the InstanceId from the response. The cluster test expects it to start with
	/// "instance" for a valid access key, and expects AccessDenied for an unknown key.
	/// </summary>
	class JoinCluster : SolroTia.GetPayVaultBalance<string> { public override string Convert(SolroTia.GetPayVaultBalanceResponse o) { return o.InstanceId; } }
	class Heartbeat : C.HeartbeatCaller<string> { public override string Convert(C.MembershipOutput o) { return o.State; } }
	class Downloads : C.ListDownloadServersCaller<int> { public override int Convert(C.ListDownloadServersOutput o) { return o.FileUrls == null ? 0 : o.FileUrls.Count; } }
	class DevLogin : C.AuthenticateDownloadCaller<string> { public override string Convert(C.AuthenticateDownloadOutput o) { return o.ClusterAccessKey; } }
	class Online : C.ListServersCaller<string> { public override string Convert(C.ListServersOutput o) { return o.Message; } }
	/// <summary>
	/// Returns the listen-port list unchanged, for comparison with the room server's port.
	/// </summary>
	class Ports : C.ListPortsForMachineCaller<List<int>> { public override List<int> Convert(C.ListPortsForMachineOutput o) { return o.ListenPorts; } }

	readonly Backend backend = TestServer.Backend;

	/// <summary>Makes a callback-form call and runs frames until its success arrives.</summary>
	static T Async<T>(Action<Callback<T>> call) {
		// The callers pass null as the error callback. A refused call therefore never sets done,
		// and it is reported only by FramesUntil failing after twenty seconds.
		bool done = false;
		T result = default(T);
		call(r => { result = r; done = true; });
		TestServer.FramesUntil(() => done);
		return result;
	}

	/// <summary>
	/// Same as Async&lt;T&gt;, for calls whose success callback carries no value.
	/// </summary>
	static void Async(Action<Callback> call) {
		bool done = false;
		call(() => done = true);
		TestServer.FramesUntil(() => done);
	}

	/// <summary>Makes a callback-form call and returns the error it delivers.</summary>
	static ErrorCode Refused(Action<Callback<PlayerIOError>> call) {
		PlayerIOError error = null;
		call(e => error = e);
		TestServer.FramesUntil(() => error != null);
		// FramesUntil fails the test if no error arrives, so error is never null when ErrorCode is
		// read here.
		return error.ErrorCode;
	}

	/// <summary>
	/// Blocking-form counterpart: the call must throw PlayerIOError, and its code is returned.
	/// </summary>
	static ErrorCode Refused(Action call) {
		return Assert.Throws<PlayerIOError>(call).ErrorCode;
	}

	/// <summary>
	/// A one-item purchase list, built fresh for each item payment call.
	/// </summary>
	static List<M.PayVaultBuyItemInfo> Sword() {
		return new List<M.PayVaultBuyItemInfo> { new M.PayVaultBuyItemInfo { ItemKey = "sword" } };
	}

	[Fact]
	public void PayVaultAndPartnerPayAnswerUnpaid() {
		HttpChannel channel = TestServer.SignedIn("payer");
		// A fresh account's vault has zero coins and a null item list rather than an empty one.
		M.PayVaultContents vault = channel.PayVaultRefresh(null);
		Assert.Equal(0, vault.Coins);
		Assert.Null(vault.Items);
		Assert.Equal(0, Async<M.PayVaultContents>(done => channel.PayVaultRefresh("0", done, null)).Coins);
		// An account with no transactions gets null history, not an empty list, from both forms.
		// The caller class maps that null to 0.
		Assert.Null(channel.PayVaultReadHistory(0, 10));
		Assert.Null(Async<List<M.PayVaultHistoryEntry>>(done => channel.PayVaultReadHistory(0, 10, done, null)));
		Assert.Equal(0, new History { Channel = channel, PageSize = 10 }.Call());
		// Consuming an empty list succeeds and leaves zero coins, unlike consuming an item the
		// user does not own.
		Assert.Equal(0, channel.PayVaultConsume(new List<string>()).Coins);
		Assert.Equal(ErrorCode.PaymentRefused, Refused(() => channel.PayVaultPaymentInfo("paypal", new Dictionary<string, string>(), Sword())));
		Assert.Equal(ErrorCode.PaymentRefused, Refused(error => channel.PayVaultUsePaymentInfo("paypal", new Dictionary<string, string>(), null, error)));
		// The backend records the trigger as "user: trigger xcount" and keys the tag by user id,
		// which the asserts below read.
		channel.PartnerPayTrigger("levelup", 2);
		Async(done => channel.PartnerPaySetTag("partner1", done, null));
		Assert.Contains("payer: levelup x2", backend.PartnerPayTriggers);
		Assert.Equal("partner1", backend.PartnerTags["payer"]);
		// A new channel that never signed in has no token and gets AccessDenied.
		Assert.Equal(ErrorCode.AccessDenied, Refused(() => new HttpChannel().PayVaultRefresh(null)));
	}

	[Fact]
	public void BuyDebitCreditAndGiveAreRefusedWhileUnpaid() {
		HttpChannel channel = TestServer.SignedIn("unpaid");
		Assert.Equal(ErrorCode.PaymentRefused, Refused(() => channel.PayVaultBuy(Sword(), true)));
		Assert.Equal(ErrorCode.PaymentRefused, Refused(error => channel.PayVaultBuy(Sword(), false, null, error)));
		// Debit spends existing coins rather than charging, so it fails with NotEnoughCoins, not
		// PaymentRefused. WithdrawCurrency fails the same way.
		Assert.Equal(ErrorCode.NotEnoughCoins, Refused(() => channel.PayVaultDebit(5, "hat")));
		Assert.Equal(ErrorCode.PaymentRefused, Refused(() => channel.PayVaultCredit(5, "gift")));
		Assert.Equal(ErrorCode.PaymentRefused, Refused(() => channel.PayVaultGive(Sword())));
		Assert.Equal(ErrorCode.NotEnoughCoins, Refused(() => new P.WithdrawCurrencyCaller { Channel = channel, Currency = "coins", Amount = 1 }.Call()));
	}

	[Fact]
	public void ConsumeOfAnItemNotOwnedIsRefused() {
		HttpChannel channel = TestServer.SignedIn("consumer");
		Assert.Equal(ErrorCode.NotFound, Refused(() => channel.PayVaultConsume(new List<string> { "item1" })));
		Assert.Equal(ErrorCode.NotFound, Refused(error => channel.PayVaultConsume(new List<string> { "item1" }, null, error)));
	}

	[Fact]
	public void ADebitWithinATestsBalanceSucceedsAndOneBeyondItIsRefused() {
		HttpChannel channel = TestServer.SignedIn("rich");
		// The balance goes 10 − 4 = 6. A debit of 7 is more than 6 and is refused, leaving 6. Then
		// 6 − 5 = 1.
		backend.SetCoins("rich", 10);
		Assert.Equal(6, channel.PayVaultDebit(4, "hat").Coins);
		Assert.Equal(ErrorCode.NotEnoughCoins, Refused(() => channel.PayVaultDebit(7, "boat")));
		Assert.Equal(1, Async<M.PayVaultContents>(done => channel.PayVaultDebit(5, "cap", done, null)).Coins);
		// Credit is still refused while the account holds coins.
		Assert.Equal(ErrorCode.PaymentRefused, Refused(() => channel.PayVaultCredit(5, "gift")));
		// Page 0 of size 1 holds the newest entry, the 5-coin "cap" debit. The refused debit of 7
		// adds no entry, so the full history holds two.
		M.PayVaultHistoryEntry last = channel.PayVaultReadHistory(0, 1)[0];
		Assert.Equal(5, last.Amount);
		Assert.Equal("cap", last.Reason);
		Assert.Equal(2, new History { Channel = channel }.Call());
		Assert.Equal(1, channel.PayVaultRefresh(null).Coins);
	}

	[Fact]
	public void SocialAchievementsTablesInvitationsEventsAndCurrency() {
		HttpChannel channel = TestServer.SignedIn("fb1");
		M.SocialRefreshOutput social = channel.SocialRefresh();
		// Profiles come from the users file TestServer writes. fb1 resolves to the entry named Ann
		// Long-Name, whose friends are Bob and Cid, in that order.
		Assert.Equal("Ann Long-Name", social.MyProfile.DisplayName);
		Assert.Equal(new[] { "Bob", "Cid" }, social.Friends.ConvertAll(p => p.DisplayName));
		// A user absent from that file gets its own id as display name.
		Assert.Equal("plain", Async<M.SocialRefreshOutput>(done => TestServer.SignedIn("plain").SocialRefresh(done, null)).MyProfile.DisplayName);
		// Unknown ids such as "x" still come back, named by their id, in request order.
		Assert.Equal(new[] { "Bob", "x" }, channel.SocialLoadProfiles(new List<string> { "fb2", "x" }).ConvertAll(p => p.DisplayName));
		Assert.Equal("fb3", Assert.Single(Async<List<M.SocialProfile>>(done => channel.SocialLoadProfiles(new List<string> { "fb3" }, done, null))).UserId);

		// Progress 40 does not complete the achievement. Reaching Backend.AchievementGoal does. A
		// later Complete by the same user then reports false, while another user's first Complete
		// reports true.
		Assert.False(new Award { Channel = channel, AchievementId = "runner", Progress = 40 }.Call());
		Assert.True(Async<bool>(done => new Award { Channel = channel, AchievementId = "runner", Progress = Backend.AchievementGoal }.CallAsync(done, null)));
		Assert.False(new Complete { Channel = channel, AchievementId = "runner" }.Call());
		Assert.True(new Complete { Channel = TestServer.SignedIn("other"), AchievementId = "runner" }.Call());

		Assert.True(new CreateTable { Channel = channel }.Call());
		Assert.True(Async<bool>(done => new EditorCreateTable { Channel = channel, Segments = new List<string> { "a", "b" } }.CallAsync(done, null)));
		// Table entries are recorded as "user: table" up to "for" plus the joined segments. Only
		// the prefix and suffix are matched, because the middle is not fixed.
		Assert.Contains(backend.CreatedTables, t => t.StartsWith("fb1: table") && t.EndsWith("for a, b"));
		Async(done => new P.ShowInvitationDialogCaller { Channel = channel, InvitingUserId = "fb2", InvitationChannel = "facebook" }.CallAsync(done, null));
		Assert.Contains("fb1: invited by fb2 on facebook", backend.Invitations);
		new P.WatchForEventsCaller { Channel = channel, Events = new List<P.Event> { new P.Event { EventType = "jump", Value = 3 } } }.Call();
		Assert.Contains("fb1: jump=3", backend.Events);
		// fb1 has no coins set, so the withdrawal is refused. The success callback is null because
		// only the error is awaited.
		Assert.Equal(ErrorCode.NotEnoughCoins, Refused(error => new P.WithdrawCurrencyCaller { Channel = channel, Currency = "coins", Amount = 5 }.CallAsync(null, error)));
	}

	[Fact]
	public void DevelopmentAndClusterCalls() {
		// Cluster calls use the API channel from GetChannel, not a signed-in HttpChannel.
		ApiChannel channel = PlayerIOClient.Internal.PlayerIO.GetChannel();
		// The development login yields the cluster access key that the join and download calls
		// below need.
		string key = channel.DevServerLogin(Backend.DevUsername, Backend.DevPassword).ClusterAccessKey;
		Assert.Equal(ErrorCode.AccessDenied, Refused(() => new DevLogin { Channel = channel, Username = Backend.DevUsername, Password = "wrong" }.Call()));
		Assert.StartsWith("instance", new JoinCluster { Channel = channel, ClusterAccessKey = key, MachineName = "m1" }.Call());
		Assert.Equal(ErrorCode.AccessDenied, Refused(error => new JoinCluster { Channel = channel, ClusterAccessKey = "nope" }.CallAsync(null, error)));
		Assert.Equal("OK", Async<string>(done => new Heartbeat { Channel = channel, ServerId = "instance0" }.CallAsync(done, null)));
		// No download servers are listed, so Downloads reports zero through its null-or-count
		// mapping.
		Assert.Equal(0, new Downloads { Channel = channel, ClusterAccessKey = key }.Call());
		Assert.Equal("online", channel.WebserviceOnlineTest());
		Assert.Equal("online", Async<string>(done => new Online { Channel = channel }.CallAsync(done, null)));
		// Both the blocking and the callback port queries for machine m1 list just the room
		// server's port.
		Assert.Equal(new List<int> { backend.Rooms.Port }, channel.GetServerInfo("m1"));
		Assert.Equal(new List<int> { backend.Rooms.Port }, Async<List<int>>(done => new Ports { Channel = channel, MachineId = "m1" }.CallAsync(done, null)));
	}
}
