/*
 * Runs the game's scene end to end against a backend of each test's own and a loopback pictures
 * server shared by all tests, checking login, leaderboards, uploads, brag notifications and push
 * registration. The static constructor starts the pictures server once and counts its requests per
 * path. Each instance writes its own users file, starts its own backend and points
 * PLAYERIO_API_URL at it, and Dispose undoes all three. Tests call Boot before Login, because
 * Login presses the menu's connect button and Boot builds the scene with this instance's data
 * folder, API address, room port and users file. Reflection helpers reach the network controller's
 * non-public members to feed it replies and read its flags.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using GameServer;
using PlayerIOClient;
using UnityEngine;
using Xunit;
using static TestServer;
using Message = PlayerIOClient.Message;

/// <summary>
/// Jobs 6 to 11 through example/Game's scene against a backend stand-in of each test's own (fresh data, its own users
/// file), with the players' pictures served by a loopback server; then the rules these rest on.
/// </summary>
public class OnlineTests : IDisposable {
	// The pictures server answers /any/path/N.png with an N x N PNG and counts the requests per path.
	static readonly HttpListener pictures = new HttpListener();
	/// <summary>
	/// Shared by every test in the class, so each instance asks for pictures under its own random
	/// folder (picturePath) to keep its counts apart.
	/// </summary>
	static readonly ConcurrentDictionary<string, int> requests = new ConcurrentDictionary<string, int>();
	static readonly string picturesUrl;

	static OnlineTests() {
		picturesUrl = "http://127.0.0.1:" + FreePort() + "/";
		pictures.Prefixes.Add(picturesUrl);
		pictures.Start();
		// A background thread does not keep the test process alive, and the loop answers one
		// request at a time.
		new Thread(() => {
			while (true) {
				HttpListenerContext c = pictures.GetContext();
				// Counted before the reply is built, so a picture the game takes from its cache
				// adds no request; the first test expects exactly 1 for Bob's picture over two
				// starts.
				requests.AddOrUpdate(c.Request.Url.AbsolutePath, 1, (k, n) => n + 1);
				// The file name is the size: a request for /x/32.png gives a 32 by 32 picture.
				int size = int.Parse(Path.GetFileNameWithoutExtension(c.Request.Url.AbsolutePath));
				byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, (byte)size, 0, 0, 0, (byte)size, 8, 6, 0, 0, 0 };
				c.Response.OutputStream.Write(png, 0, png.Length);
				c.Response.Close();
			}
		}) { IsBackground = true }.Start();
	}

	const string RegistrationIdKey = NotificationsNetworkController.REGISTRATIONID_KEY;
	readonly Backend backend;
	readonly string apiUrl, usersFile, oldApiUrl, picturePath = "/" + Guid.NewGuid().ToString("N") + "/";
	/// <summary>
	/// One data folder per instance, reused by every Boot in a test, so a later start reads what an
	/// earlier one saved.
	/// </summary>
	readonly string data = Path.Combine(Path.GetTempPath(), "online-" + Guid.NewGuid().ToString("N"));

	// Ann (me) has a 40x40 picture, Bob a 32x32 one, Cid the default picture and a long name.
	public OnlineTests() {
		int apiPort = FreePort();
		// Kept so Dispose can restore it, since environment variables are process-wide.
		oldApiUrl = Environment.GetEnvironmentVariable("PLAYERIO_API_URL");
		usersFile = Path.Combine(Path.GetTempPath(), "online-users-" + Guid.NewGuid().ToString("N") + ".json");
		string pic = picturesUrl.TrimEnd('/') + picturePath;
		// "me" makes Ann the player, and Cid's empty picture makes the game fall back to its
		// default one. The tests store these users' levels under "fb" plus the id, so fb2 is Bob.
		File.WriteAllText(usersFile, "{\"me\":\"1\",\"users\":[{\"id\":\"1\",\"name\":\"Ann Lee\",\"token\":\"tokA\",\"picture\":\"" + pic + "40.png\",\"friends\":[\"2\",\"3\"]},"
			+ "{\"id\":\"2\",\"name\":\"Bob Stone\",\"token\":\"tokB\",\"picture\":\"" + pic + "32.png\",\"friends\":[\"1\"]},"
			+ "{\"id\":\"3\",\"name\":\"Cidalia-Maximiliana Moreno\",\"token\":\"tokC\",\"picture\":\"\",\"friends\":[\"1\"]}]}");
		backend = new Backend(apiPort, FreePort(), usersFile);
		backend.Start();
		apiUrl = "http://127.0.0.1:" + apiPort + "/api";
		// Set after the backend starts; one test points it elsewhere mid-test, and Dispose
		// restores the value from before.
		Environment.SetEnvironmentVariable("PLAYERIO_API_URL", apiUrl);
	}

	public void Dispose() {
		Engine.Reset();
		backend.Stop();
		// FB.UsersFile is static, so it is cleared to keep this test's users file out of the next
		// test.
		FB.UsersFile = null;
		Environment.SetEnvironmentVariable("PLAYERIO_API_URL", oldApiUrl);
	}

	void Boot() {
		Engine.Reset();
		Scene.Build(new Dictionary<string, string> { ["GAME_DATA_DIR"] = data, ["PLAYERIO_API_URL"] = apiUrl, ["GAMESERVER_ROOM_PORT"] = backend.Rooms.Port.ToString(), ["FB_USERS_FILE"] = usersFile });
		FramesUntil(() => Active("Menu") && !Active("Loading"));
		Program.Frames(3); // the connect button takes its state in its first update
	}

	void Login() {
		// Execute answers "pressed <object path> ..." for a press; checking the path shows the
		// press reached the connect button and not some other object.
		Assert.StartsWith("pressed Menu/TopPanel/Connect", Program.Execute("press TopPanelButton.onClickButton"));
		FramesUntil(() => DataController.instance.isLogged() && DataController.instance.isConnected());
	}

	/// <summary>
	/// Picks the "&lt;ui&gt;: ..." line from the screen dump; "" when that UI isn't listed makes
	/// Contains checks fail instead of throwing.
	/// </summary>
	static string Screen(string ui) { return Program.Execute("screen").Split('\n').FirstOrDefault(l => l.StartsWith(ui + ":")) ?? ""; }

	/// <summary>
	/// A stars value below zero (the default -1) leaves the stars field out, giving a
	/// percentage-only crash result, while 0 stars is kept. Result(80f, -1, "Cid") gives
	/// {percentage: 80, name: "Cid"}.
	/// </summary>
	static DataItem Result(float percentage, int stars = -1, string name = null) {
		DataItem r = new DataItem();
		if (stars >= 0) r.set(ParkourStarGameController.STARS_KEY, stars);
		r.set(ParkourStarGameController.PERCENTAGE_KEY, percentage);
		if (name != null) r.set("name", name);
		return r;
	}
	/// <summary>
	/// Arguments alternate key and value, so their count must be even and each key a string.
	/// Fields("stars", 2, "percentage", 100f) gives {stars: 2, percentage: 100}.
	/// </summary>
	static Dictionary<string, object> Fields(params object[] pairs) {
		Dictionary<string, object> d = new Dictionary<string, object>();
		for (int i = 0; i < pairs.Length; i += 2) d[(string)pairs[i]] = pairs[i + 1];
		return d;
	}
	/// <summary>
	/// The backend keys levels by level number as a string; null means nothing is stored for that
	/// user and level.
	/// </summary>
	Dictionary<string, object> Stored(string userId, int level) {
		object fields;
		return backend.LoadLevels(userId).TryGetValue(level.ToString(), out fields) ? (Dictionary<string, object>)fields : null;
	}

	/// <summary>
	/// Looks for a method by name first and falls back to a field, so one helper both calls
	/// non-public methods and reads flags such as m_mustShow; an overloaded method name would make
	/// GetMethod throw AmbiguousMatchException.
	/// </summary>
	static object Private(object o, string name, params object[] args) {
		const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		MethodInfo m = o.GetType().GetMethod(name, all);
		return m != null ? m.Invoke(o, args) : o.GetType().GetField(name, all).GetValue(o);
	}
	static void SetPrivate(object o, string field, object value) { o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value); }
	static YahooGamesNetworkController Ygn { get { return MainNetworkController.instance.m_ygnController; } }

	// Start, track 1, how to play closed, then the runner runs into the wall and the results popup opens.
	static void PlayCityTrack() {
		// The 12 frames after each press let the panel's transition finish before the next press.
		Program.Execute("press MenuController.onClickStart");
		Program.Frames(12);
		Assert.StartsWith("pressed", Program.Execute("level 1"));
		// How to play opens by itself only on a first game, which each test's fresh data folder
		// makes this one.
		FramesUntil(() => Active("HowToPlay"));
		Program.Frames(12);
		Program.Execute("press HowToPlayController.hide");
		FramesUntil(() => Active("Results"));
		Program.Frames(12);
	}

	[Fact]
	public void LoginThenLeaderboardWithTwoFriends_TracksInviteReconnectAndALaterStart() {
		// Level 0 is CITY and level 1 BEACH, as the track names checked below show.
		backend.SaveLevel("fb2", 0, Fields("percentage", 40f));
		backend.SaveLevel("fb3", 0, Fields("stars", 2, "percentage", 100f));
		backend.SaveLevel("fb2", 1, Fields("stars", 1, "percentage", 100f));
		Boot();
		Assert.Contains("ConnectInfo=\"LOG IN TO SEE YOUR FRIENDS' RESULTS\" Connect=\"CONNECT\"", Screen("Menu"));
		Login();
		// Best first, the long name cut; Cid has the default picture, Bob's comes from the pictures server.
		FramesUntil(() => Screen("Menu").Contains("Connect=\"INVITE FRIENDS\" State=\"UPDATED\"") && Screen("Menu").Contains("images Picture=64x64 Picture=32x32"));
		// Cid's 2 stars rank above Bob's 40 % because stars outrank percentage. Names show only up
		// to the first space and are cut to ten characters plus "..".
		Assert.Contains("Rank=\"1\" Name=\"Cidalia-Ma..\" Value=\"2\" Rank=\"2\" Name=\"Bob\" Value=\"40,00 %\" Connect=", Screen("Menu"));
		Assert.Equal("default_player", MenuController.instance.m_topPanel.topPanelItems[0].m_image.mainTexture.name);
		// A throw here would show up in Engine.Exceptions, which is checked at the end.
		DataController.instance.getPlayerAvatarTexture(new DataItem()); // no callback: nothing to hand the default picture to

		Program.Execute("swipe left");
		Assert.Contains("Rank=\"1\" Name=\"Bob\" Value=\"1\" Connect=\"INVITE FRIENDS\" State=\"UPDATED\" TrackName=\"BEACH\"", Screen("Menu"));
		Program.Execute("press TopPanelTrackSelector.onClickRightButton");
		Assert.Contains("Name=\"Bob\" Value=\"40,00 %\" Connect=\"INVITE FRIENDS\" State=\"UPDATED\" TrackName=\"CITY\"", Screen("Menu"));

		// Once the friends are loaded, the same button sends an app request aimed at friends who
		// don't play yet.
		Assert.Equal("pressed Menu/TopPanel/Connect (TopPanelButton.onClickButton); Facebook app request \"Come and beat my record in Parkour Star!\" filters app_non_users",
			Program.Execute("press TopPanelButton.onClickButton"));

		// The room drops the connection: offline, then a new sign-in and join after m_reconnectionMinTime.
		backend.Rooms.DropAll();
		FramesUntil(() => !DataController.instance.isConnected());
		float dropped = Time.time;
		Program.Frames(20);
		Assert.Contains("State=\"OFFLINE\"", Screen("Menu"));
		FramesUntil(() => DataController.instance.isConnected());
		// The new sign-in waited at least the controller's minimum reconnection time after the
		// drop.
		Assert.True(Time.time - dropped > Ygn.m_reconnectionMinTime);
		Assert.True(DataController.instance.isLogged());

		// A later start shows the players data saved to its file before any login, then logs in by itself; pictures come from the cache.
		Assert.True(File.Exists(Path.Combine(data, DataController.PLAYERSDATA_FILENAME)));
		// Reset and Build replace the singletons, so the wait below is for a new DataController,
		// not for the old one's isLoaded.
		DataController before = DataController.instance;
		Engine.Reset();
		Scene.Build(new Dictionary<string, string> { ["GAME_DATA_DIR"] = data, ["PLAYERIO_API_URL"] = apiUrl, ["GAMESERVER_ROOM_PORT"] = backend.Rooms.Port.ToString(), ["FB_USERS_FILE"] = usersFile });
		FramesUntil(() => !ReferenceEquals(DataController.instance, before) && DataController.instance.isLoaded());
		Assert.Equal(new[] { "fb2", "fb3" }, DataController.instance.getLevelPlayersData(0).Keys.OrderBy(k => k));
		Assert.False(MainNetworkController.instance.isLogged());
		FramesUntil(() => MainNetworkController.instance.isLogged() && Screen("Menu").Contains("images Picture=64x64 Picture=32x32"));
		// Bob's picture was fetched once over both starts.
		Assert.Equal(1, requests[picturePath + "32.png"]);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ANewBestIsUploadedAndShowsAfterTheNextDownload() {
		// Bob's 1 star outranks any percentage, so Ann's crash result can only rank second.
		backend.SaveLevel("fb2", 0, Fields("stars", 1, "percentage", 100f));
		Boot();
		Login();
		FramesUntil(() => Screen("Menu").Contains("Rank=\"1\" Name=\"Bob\""));
		PlayCityTrack();
		FramesUntil(() => Stored("fb1", 0) != null);
		DataItem best = DataController.instance.getBestResult(0);
		Assert.Equal(best.get<float>("percentage"), Stored("fb1", 0)["percentage"]);
		// A crash result has no stars, and the upload adds none.
		Assert.False(Stored("fb1", 0).ContainsKey("stars"));
		Program.Execute("press ResultsController.hide");
		// Ann appears only after the next download, below Bob, with the pictures in rank order.
		FramesUntil(() => Screen("Menu").Contains("Rank=\"2\" Name=\"Ann\" Value=\"" + best.getValueString() + "\"") && Screen("Menu").Contains("images Picture=32x32 Picture=40x40"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PassingAFriendOpensTheBragPopup_BragSendsThemAPushNotification() {
		// Bob's 5 % is below a wall crash's 22 to 25 % and Cid's 3 stars are above it, so Ann,
		// unranked before, passes Bob alone: she becomes 2nd and Bob 3rd.
		backend.SaveLevel("fb2", 0, Fields("percentage", 5f));
		backend.SaveLevel("fb3", 0, Fields("stars", 3, "percentage", 100f));
		Boot();
		Login();
		FramesUntil(() => Screen("Menu").Contains("Rank=\"2\" Name=\"Bob\""));
		PlayCityTrack();
		Program.Execute("press ResultsController.hide");
		FramesUntil(() => Screen("Brag").Contains("images UpPicture=40x40 DownPicture=32x32"));
		Assert.StartsWith("Brag: Title=\"YOU PASSED A FRIEND!\" UpPosition=\"2\" DownPosition=\"3\" DownName=\"Bob\" Brag=\"BRAG\" Close=\"X\"", Screen("Brag"));
		Program.Frames(12);
		Assert.Equal("pressed Brag/Panel/Brag (BragController.onClickBrag)", Program.Execute("press BragController.onClickBrag"));
		// Two notifications to Bob, one per endpoint type, with Android first.
		FramesUntil(() => backend.SentNotifications.Count == 2);
		Notification android = backend.SentNotifications[0], ios = backend.SentNotifications[1];
		string message = "Ann has beaten your result in Parkour Star!";
		Assert.Equal(new[] { "fb2", "google-cloud-messaging", "fb2", "ios-push-notifications" }, new[] { android.Recipient, android.EndpointType, ios.Recipient, ios.EndpointType });
		Assert.Equal(Fields("title", "Parkour Star", "subtitle", message, "tickerText", message, "vibrate", "1", "sound", "1"), android.Data.ToDictionary(d => d.Key, d => (object)d.Value));
		Assert.Equal(Fields("alert", message, "badge", "1", "sound", "default"), ios.Data.ToDictionary(d => d.Key, d => (object)d.Value));
		FramesUntil(() => !Active("Brag"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PlayersDataRepliesAreRecordsOfNamesAndValuesPerLevel() {
		Boot();
		Dictionary<string, DataItem>[] all = null;
		Dictionary<string, DataItem> level0 = null, level1 = null;
		// The test's callbacks replace the controller's, so the replies reach the test. The
		// per-level array is indexed by level number.
		SetPrivate(Ygn, "m_onGetAllPlayersDataAction", (Action<Dictionary<string, DataItem>[]>)(d => all = d));
		SetPrivate(Ygn, "m_onGetPlayersDataAction", new Action<Dictionary<string, DataItem>>[] { d => level0 = d, d => level1 = d });
		// A reply is a run of records, each made of field names, "#", values, "#". Here there are
		// two records for level 0, one per player, and level and playerId are left out of each
		// player's fields.
		Private(Ygn, "filterPlayersDataMessage", new Message("getPlayersData", "level", "playerId", "percentage", "#", 0, "fb2", 12.5f, "#",
			"level", "playerId", "stars", "percentage", "#", 0, "fb3", 2, 100f, "#"));
		// One dictionary per level for 2 levels; level 1 got no record, so it stays empty and its
		// own callback is not called.
		Assert.Equal(2, all.Length);
		Assert.Same(all[0], level0);
		Assert.Null(level1);
		Assert.Empty(all[1]);
		Assert.Equal(new[] { "fb2", "fb3" }, level0.Keys.OrderBy(k => k));
		Assert.Equal(Fields("percentage", 12.5f), level0["fb2"].getDictionary());
		Assert.Equal(Fields("stars", 2, "percentage", 100f), level0["fb3"].getDictionary());

		// The all-levels callback serves one reply: a later reply for one level reaches only that level's own.
		all = null;
		Private(Ygn, "filterPlayersDataMessage", new Message("getPlayersData", "level", "playerId", "percentage", "#", 0, "fb2", 20f, "#"));
		Assert.Null(all);
		Assert.Equal(Fields("percentage", 20f), level0["fb2"].getDictionary());

		// An empty reply gives empty levels to the all-levels callback and calls no level's own.
		SetPrivate(Ygn, "m_onGetAllPlayersDataAction", (Action<Dictionary<string, DataItem>[]>)(d => all = d));
		level0 = null;
		Private(Ygn, "filterPlayersDataMessage", new Message("getPlayersData"));
		Assert.True(all.All(l => l.Count == 0));
		Assert.Null(level0);
	}

	[Fact]
	public void OnlyAResultThatBeatsTheStoredOneIsSent() {
		backend.SaveLevel("fb1", 0, Fields("percentage", 50f, "attempt", 0));
		Boot();
		Login();
		// sendResult answers through its callback, so frames run until the callback has been
		// called.
		Func<int, DataItem, bool> send = (level, result) => {
			bool? sent = null;
			Ygn.sendResult(level, result, ok => sent = ok);
			FramesUntil(() => sent != null);
			return sent.Value;
		};
		DataItem worse = Result(30f), equal = Result(50f), elsewhere = Result(1f), better = Result(70f);
		worse.set("attempt", 1); equal.set("attempt", 2); elsewhere.set("attempt", 3); better.set("attempt", 4);
		// A worse or an equal result is still reported as sent, while the stored 50 % stays, as
		// checked below.
		Assert.True(send(0, worse));
		Assert.True(send(0, equal));
		// A level with nothing stored takes any result; its reply also tells that nothing went before it.
		Assert.True(send(1, elsewhere));
		Assert.Equal(Fields("percentage", 1f, "attempt", 3), Stored("fb1", 1));
		Assert.Equal(Fields("percentage", 50f, "attempt", 0), Stored("fb1", 0));
		Assert.True(send(0, better));
		Assert.Equal(Fields("percentage", 70f, "attempt", 4), Stored("fb1", 0));
		// Called with null as its first argument, shouldOverride takes even the worse 30 % result.
		Assert.True((bool)Private(Ygn, "shouldOverride", null, worse, 0));
		// The stored player object can't be loaded: the result is reported as not sent.
		Environment.SetEnvironmentVariable("PLAYERIO_API_URL", "http://127.0.0.1:" + FreePort() + "/api");
		Assert.False(send(0, Result(90f)));
	}

	[Fact]
	public void AResultMadeLoggedOutIsFlaggedAndSentOnceLoggedIn() {
		Boot();
		// Passing true while logged out leaves a must-synchronize flag for level 0 and sends
		// nothing yet.
		DataController.instance.addResult(Result(33f), 0, true);
		Assert.True(EncryptedPlayerPrefs.hasKey(DataController.MUSTSYNCHRONIZE_KEY + 0));
		Assert.Null(Stored("fb1", 0));
		Login();
		FramesUntil(() => !EncryptedPlayerPrefs.hasKey(DataController.MUSTSYNCHRONIZE_KEY + 0));
		Assert.Equal(Fields("percentage", 33f), Stored("fb1", 0));
	}

	[Fact]
	public void TheBragPopupIsDueOnlyWhenTheResultPassesSomeoneAboveThePlayer() {
		Boot();
		Login();
		// Waits for the download to be saved and finished, so it can't overwrite the entries set
		// below.
		FramesUntil(() => File.Exists(Path.Combine(data, DataController.PLAYERSDATA_FILENAME)) && !DataController.instance.isUpdating());
		Dictionary<string, DataItem> players = DataController.instance.getLevelPlayersData(0);
		// Ranked by percentage: Cid first with 80, Ann second with 50, Bob third with 20.
		players["fb3"] = Result(80f, -1, "Cid");
		players["fb1"] = Result(50f, -1, "Ann");
		players["fb2"] = Result(20f, -1, "Bob");
		BragController brag = BragController.instance;
		Func<float, string> due = percentage => {
			brag.configurePosibleBrag(Result(percentage), 0);
			// Gives "up position, down position, down name" when the popup is due.
			return (bool)Private(brag, "m_mustShow") ? brag.m_upPlayerPositionLabel.text + " " + brag.m_downPlayerPositionLabel.text + " " + brag.m_downPlayerName.text : "none";
		};
		// The player is second: passing only players below is no brag.
		Assert.Equal("none", due(60f));
		// 90 passes Cid, so Ann would be 1st and Cid 2nd.
		Assert.Equal("1 2 Cid", due(90f));
		// Not in the list yet: passing anyone is.
		players.Remove("fb1");
		// Without Ann's entry, 30 passes Bob's 20 but not Cid's 80, so she would be 2nd and Bob
		// 3rd.
		Assert.Equal("2 3 Bob", due(30f));
		Assert.Equal("none", due(10f));
		players.Clear();
		Assert.Equal("none", due(90f));
	}

	[Fact]
	public void ThePushRegistrationIdIsStoredAndItsEndpointRegisteredOnlyWhenNotListed() {
		Boot();
		// The registration id for this sender is stored during Boot, before any login.
		string id = GoogleCloudMessaging.RegistrationIdFor("123456789012");
		Assert.Equal(id, EncryptedPlayerPrefs.getString(RegistrationIdKey));
		Login();
		FramesUntil(() => (bool)Private(Ygn, "m_isNotificationRegistered"));
		Client client = null;
		// A separate client signed in with Ann's token lists her endpoints straight from the
		// backend.
		PlayerIOClient.PlayerIO.QuickConnect.FacebookOAuthConnect("parkour-star", "tokA", "", null, c => client = c, null);
		FramesUntil(() => client != null);
		Func<NotificationEndpoint[]> listed = () => {
			bool done = false;
			client.Notifications.Refresh(() => done = true, null);
			FramesUntil(() => done);
			return client.Notifications.MyEndpoints;
		};
		NotificationEndpoint endpoint = Assert.Single(listed());
		Assert.Equal(new[] { "google-cloud-messaging", id }, new[] { endpoint.Type, endpoint.Identifier });
		// The game registered the endpoint with no configuration, so a configuration found there
		// later shows it was not registered again.
		Assert.Empty(endpoint.Configuration);

		// Listed already (here with a configuration of the test's own): a later start leaves it as it is.
		bool mine = false;
		client.Notifications.RegisterEndpoint(endpoint.Type, id, new Dictionary<string, string> { { "by", "test" } }, true, () => mine = true, null);
		FramesUntil(() => mine);
		Boot();
		FramesUntil(() => MainNetworkController.instance.isLogged() && (bool)Private(Ygn, "m_isNotificationRegistered"));
		// The test's configuration is still there after the restart: the game found the endpoint
		// listed and left it.
		Assert.Equal("test", Assert.Single(listed()).Configuration["by"]);
	}
}
