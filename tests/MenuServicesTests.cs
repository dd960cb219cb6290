using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ChartboostSDK;
using UnityEngine;
using Xunit;
using static TestServer;

/// <summary>Jobs 12 to 15 through example/Game's scene: ads and Remove Ads, the rate prompt, more games and the promotion;
/// the more-games list and its images come from a loopback HTTP server started here.</summary>
public class MenuServicesTests {
	const string Rate = "http://play.google.com/store/apps/details?id=com.example.parkourstar";

	/// <summary>Serves the more-games list and its images (fake PNGs: the header carries the size); the promotion image can be held back.</summary>
	sealed class ListServer : IDisposable {
		readonly HttpListener listener = new HttpListener();
		readonly string address;
		public readonly ManualResetEventSlim PromotionImage = new ManualResetEventSlim(true);

		public ListServer(int port) {
			address = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(address);
			listener.Start();
			Task.Run(Serve);
		}

		async Task Serve() {
			while (true) {
				HttpListenerContext c;
				try { c = await listener.GetContextAsync(); } catch (Exception) { return; }
				_ = Task.Run(() => Answer(c));
			}
		}

		void Answer(HttpListenerContext c) {
			string path = c.Request.Url.AbsolutePath;
			byte[] body = new byte[0];
			if (path == "/moregames.json") body = Encoding.UTF8.GetBytes(List(address));
			else if (path == "/maintenance.json") body = Encoding.UTF8.GetBytes("{\"error\":\"maintenance\"}");
			else if (path == "/promo.png") { PromotionImage.Wait(10000); body = Png(16, 9); }
			else if (path.EndsWith(".png")) body = Png(path.Length, 4); // /puff.png 9x4, /castle.png 11x4
			else c.Response.StatusCode = 404;
			try {
				c.Response.ContentLength64 = body.Length;
				c.Response.OutputStream.Write(body, 0, body.Length);
				c.Response.Close();
			} catch (Exception) { }
		}

		public void Dispose() {
			PromotionImage.Set();
			listener.Close();
		}
	}

	// This game's own entry, entries without image or name, and three shown: Puff Diving (promotion 7), Castle Run (promotion 8, default URL only), Sky Hop.
	static string List(string b) {
		string promo = ",\"promotion_image_portrait\":\"" + b + "promo_portrait.png\",\"promotion_image_landscape\":\"" + b + "promo.png\"";
		return "[{\"id\":\"1\",\"name\":\"Parkour Star\",\"image\":\"" + b + "own.png\",\"android_url\":\"market://details?id=parkour\",\"promotion_id\":\"5\"" + promo + "},"
			+ "{\"id\":\"2\",\"name\":\"Puff Diving\",\"image\":\"" + b + "puff.png\",\"android_url\":\"market://details?id=puff\",\"amazon_url\":\"amzn://apps/android?p=puff\",\"default_url\":\"https://example.com/puff\",\"promotion_id\":\"7\"" + promo + "},"
			+ "{\"id\":\"3\",\"name\":\"No Image Game\",\"android_url\":\"market://details?id=noimage\"},"
			+ "{\"id\":\"9\",\"image\":\"" + b + "noname.png\"},"
			+ "{\"id\":\"4\",\"name\":\"Castle Run\",\"image\":\"" + b + "castle.png\",\"default_url\":\"https://example.com/castle\",\"promotion_id\":\"8\"" + promo + "},"
			+ "{\"id\":\"6\",\"name\":\"Sky Hop\",\"image\":\"" + b + "skyhop.png\",\"android_url\":\"market://details?id=skyhop\"}]";
	}

	static byte[] Png(int w, int h) {
		byte[] b = new byte[24];
		new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' }.CopyTo(b, 0);
		b[19] = (byte)w; b[23] = (byte)h;
		return b;
	}

	static string NewDataFolder() { return Path.Combine(Path.GetTempPath(), "menu-services-" + Guid.NewGuid().ToString("N")); }

	/// <summary>Builds example/Game's scene on the data folder (kept between boots as on a device) and runs it to the menu.</summary>
	static void Boot(string data, string moreGamesUrl = "", string ads = "interstitial,video,manual", bool amazon = false) {
		Engine.Reset();
		InitController init = Scene.Build(new Dictionary<string, string> { ["GAME_DATA_DIR"] = data, ["MORE_GAMES_URL"] = moreGamesUrl, ["CHARTBOOST_ADS"] = ads });
		init.m_moreGamesPrefab.GetComponent<MoreGamesController>().m_amazonBuild = amazon;
		FramesUntil(() => Active("Menu") && !Active("Loading"));
	}

	// A popup is open once it is active and its panel has come to its place.
	static bool Open(PopUp p) { return p != null && p.gameObject.activeInHierarchy && p.m_panel.transform.localPosition == p.m_showEndPosition; }

	static string Screen(string prefab) {
		return Program.Execute("screen").Split('\n').FirstOrDefault(l => l.StartsWith(prefab + ": ")) ?? "";
	}

	static int Played() { return DataController.instance.getGamesPlayedCount(); }

	/// <summary>Plays track 1 from the menu until the run has ended and the game has counted it (how to play closed if it opens).</summary>
	static void PlayGame() {
		int played = Played();
		Assert.StartsWith("pressed", Program.Execute("press MenuController.onClickStart"));
		FramesUntil(() => Open(SelectLevelController.instance));
		Assert.StartsWith("pressed", Program.Execute("level 1"));
		FramesUntil(() => {
			if (Open(HowToPlayController.instance)) Program.Execute("press HowToPlayController.hide");
			return Played() > played;
		});
	}

	/// <summary>Closes the results popup back to the menu.</summary>
	static void CloseResults() {
		FramesUntil(() => Open(ResultsController.instance));
		Program.Execute("press ResultsController.hide");
		FramesUntil(() => !Active("Results") && Active("Menu"));
	}

	// What a finished game adds, for counts far from the current one (the game's own call).
	static void AddGames(int n) { for (int i = 0; i < n; i++) DataController.instance.addPlayedGame(); }

	[Fact]
	public void MoreGames_ListShownAndCached_ThenReadFromTheCacheWhenTheServerIsGone_RefreshLoadsAgain() {
		int port = FreePort();
		string url = "http://127.0.0.1:" + port + "/moregames.json", data = NewDataFolder();
		using (new ListServer(port)) {
			Boot(data, url);
			Assert.StartsWith("pressed", Program.Execute("press MenuController.onClickMoreGames"));
			FramesUntil(() => Open(MoreGamesController.instance) && Screen("MoreGames").Contains("images Image=9x4 Image=11x4 Image=11x4"));
			// Rows come in batches of five; this game's own entry and those without name or image are skipped.
			Assert.Equal("MoreGames: Title=\"MORE GAMES\" Name=\"Puff Diving\" Free=\"FREE\" Name=\"Castle Run\" Free=\"FREE\" Name=\"Sky Hop\" Free=\"FREE\""
				+ " Name=\"\" Name=\"\" Name=\"\" Name=\"\" Name=\"\" Name=\"\" Name=\"\" Close=\"X\"; images Image=9x4 Image=11x4 Image=11x4", Screen("MoreGames"));
			Assert.EndsWith("opened market://details?id=puff", Program.Execute("press MoreGamesItem.onClick 1"));
			Assert.EndsWith("opened https://example.com/castle", Program.Execute("press MoreGamesItem.onClick 2"));
			Assert.EndsWith("opened market://details?id=skyhop", Program.Execute("press MoreGamesItem.onClick 3"));
			Assert.Equal("pressed MoreGames/Panel/ScrollView/MoreGamesItem (MoreGamesItem.onClick)", Program.Execute("press MoreGamesItem.onClick 4"));
			Assert.True(File.Exists(Path.Combine(data, "cache", MoreGamesController.MOREGAMESFILE_NAME)));
		}

		// The server is gone: the list and the images come from the cache; an Amazon build opens Amazon's store.
		Boot(data, url, amazon: true);
		Program.Execute("press MenuController.onClickMoreGames");
		FramesUntil(() => Open(MoreGamesController.instance) && Screen("MoreGames").Contains("images Image=9x4 Image=11x4 Image=11x4"));
		Assert.StartsWith("MoreGames: Title=\"MORE GAMES\" Name=\"Puff Diving\" Free=\"FREE\" Name=\"Castle Run\" Free=\"FREE\" Name=\"Sky Hop\" Free=\"FREE\" Name=\"\"", Screen("MoreGames"));
		Assert.EndsWith("opened amzn://apps/android?p=puff", Program.Execute("press MoreGamesItem.onClick 1"));
		Assert.EndsWith("opened https://example.com/castle", Program.Execute("press MoreGamesItem.onClick 2"));

		// The server answers with an object instead of a list: the cache is used as well.
		using (new ListServer(port)) {
			Boot(data, "http://127.0.0.1:" + port + "/maintenance.json");
			Program.Execute("press MenuController.onClickMoreGames");
			FramesUntil(() => Open(MoreGamesController.instance) && Screen("MoreGames").Contains("Name=\"Sky Hop\" Free=\"FREE\""));
		}

		// No server and no cache: the refresh panel; refresh loads the list once the server is up.
		Boot(NewDataFolder(), url);
		Program.Execute("press MenuController.onClickMoreGames");
		FramesUntil(() => Open(MoreGamesController.instance));
		Assert.Equal("MoreGames: Title=\"MORE GAMES\" Text=\"NO CONNECTION\" Refresh=\"REFRESH\" Close=\"X\"", Screen("MoreGames"));
		using (new ListServer(port)) {
			Assert.StartsWith("pressed", Program.Execute("press MoreGamesController.refreshPanel"));
			FramesUntil(() => Screen("MoreGames").Contains("Name=\"Sky Hop\" Free=\"FREE\""));
			Assert.DoesNotContain("NO CONNECTION", Screen("MoreGames"));
		}
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Promotion_ShownAtTheMenuOnceItsImageLoaded_CloseKeepsIt_LinkStopsIt() {
		int port = FreePort();
		string url = "http://127.0.0.1:" + port + "/moregames.json", data = NewDataFolder();
		using (ListServer server = new ListServer(port)) {
			server.PromotionImage.Reset();
			Boot(data, url);
			PromotionController promo = PromotionController.instance;
			Program.Frames(30);
			Assert.False(Open(promo));
			server.PromotionImage.Set();
			FramesUntil(() => Open(promo));
			// The first eligible entry (this game's own is skipped), with the landscape image.
			Assert.Equal("Promotion: Id=\"#2\" Go=\"PLAY NOW\" Close=\"X\"; images Image=16x9", Screen("Promotion"));
			Assert.StartsWith("pressed", Program.Execute("press PromotionController.closeClick"));
			FramesUntil(() => !Active("Promotion"));
			// Shown once: the menu shows again after a game without it.
			PlayGame();
			CloseResults();
			Program.Frames(30);
			Assert.False(Active("Promotion"));

			// Closing left it for a later list; its link opens the URL and stops it for good.
			Boot(data, url);
			FramesUntil(() => Open(PromotionController.instance));
			Assert.EndsWith("opened market://details?id=puff", Program.Execute("press PromotionController.goUrlClick"));
			FramesUntil(() => !Active("Promotion"));

			Boot(data, url);
			FramesUntil(() => Open(PromotionController.instance));
			Assert.StartsWith("Promotion: Id=\"#4\"", Screen("Promotion"));
			Assert.EndsWith("opened https://example.com/castle", Program.Execute("press PromotionController.goUrlClick"));

			Boot(data, url);
			Program.Frames(30);
			Assert.False(Active("Promotion") || PromotionController.instance.isConfigured());
		}
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void Interstitial_AfterEveryThirdGameOrThreeMinutes_WhenOneIsCached_ResultsOpenWhenItIsDismissed() {
		string data = NewDataFolder();
		Boot(data);
		PlayGame();
		Assert.True(Active("Results"));
		Assert.Empty(Chartboost.Shown);
		CloseResults();

		AddGames(1);
		PlayGame();
		FramesUntil(() => Chartboost.Showing == "interstitial");
		Program.Frames(10);
		Assert.False(Active("Results"));
		Assert.Contains("Ads: interstitial showing; shown 1 (interstitial:Game Over)", Program.Execute("screen"));
		Assert.StartsWith("called Chartboost.Dismiss", Program.Execute("press Chartboost.Dismiss"));
		CloseResults();

		PlayGame();
		Assert.True(Active("Results"));
		CloseResults();
		// Game 5 is before the next count (6), but three minutes have passed.
		Engine.Run(181, 1f);
		PlayGame();
		FramesUntil(() => Chartboost.Showing == "interstitial");
		Chartboost.Dismiss();
		CloseResults();
		Assert.Equal(2, Chartboost.Shown.Count);

		// The count of the last ad is stored: the next is three games after game 5.
		Boot(data);
		AddGames(1);
		PlayGame();
		Assert.True(Active("Results"));
		CloseResults();
		PlayGame();
		FramesUntil(() => Chartboost.Showing == "interstitial");
		Chartboost.Dismiss();
		CloseResults();

		// None cached (the service has no fill): the results open at once.
		Boot(data, ads: "video");
		AddGames(2);
		PlayGame();
		Assert.Equal(11, Played());
		Assert.True(Active("Results"));
		Assert.Empty(Chartboost.Shown);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void RemoveAds_RewardedVideoPausesTheMusic_OnCompletionResumesItClosesAndStopsInterstitialsForGood() {
		string data = NewDataFolder();
		Boot(data);
		AudioSource music = SoundController.instance.GetComponentsInChildren<AudioSource>(true).First(s => s.clip != null && s.clip.name == "menu_music");
		Program.Execute("press MenuController.onClickRemoveAds");
		FramesUntil(() => Open(RemoveAdsController.instance));
		Assert.Equal("RemoveAds: Content=\"WATCH A VIDEO AND PLAY WITHOUT ADS\" Button=\"WATCH VIDEO\" Close=\"X\"", Screen("RemoveAds"));
		Assert.StartsWith("pressed", Program.Execute("press RemoveAdsController.onRemoveAdsClick"));
		FramesUntil(() => Chartboost.Showing == "rewarded");
		Assert.False(music.isPlaying);
		Assert.True(Active("RemoveAds"));
		Program.Execute("press Chartboost.Complete");
		Assert.True(music.isPlaying);
		FramesUntil(() => !Active("RemoveAds"));
		Assert.True(AdsController.instance.isVideoRewardComplete());

		Program.Execute("press MenuController.onClickRemoveAds");
		FramesUntil(() => Open(RemoveAdsController.instance));
		Assert.Equal("RemoveAds: Content=\"ADS REMOVED, THANK YOU!\" Close=\"X\"", Screen("RemoveAds"));
		Program.Execute("press RemoveAdsController.onCloseClick");
		FramesUntil(() => !Active("RemoveAds"));

		// Game 3 would show an interstitial; none shows, now and after a restart.
		AddGames(2);
		PlayGame();
		Assert.True(Active("Results"));
		Assert.Equal(new[] { "rewarded:Default" }, Chartboost.Shown);
		CloseResults();
		Boot(data);
		AddGames(2);
		PlayGame();
		Assert.True(Active("Results"));
		Assert.Empty(Chartboost.Shown);
		CloseResults();
		Program.Execute("press MenuController.onClickRemoveAds");
		FramesUntil(() => Open(RemoveAdsController.instance));
		Assert.Contains("ADS REMOVED", Screen("RemoveAds"));

		// A video closed before its end: the music plays on and the watch button is back for another video.
		Boot(NewDataFolder());
		music = SoundController.instance.GetComponentsInChildren<AudioSource>(true).First(s => s.clip != null && s.clip.name == "menu_music");
		Program.Execute("press MenuController.onClickRemoveAds");
		FramesUntil(() => Open(RemoveAdsController.instance));
		Program.Execute("press RemoveAdsController.onRemoveAdsClick");
		FramesUntil(() => Chartboost.Showing == "rewarded");
		Program.Execute("press Chartboost.Close");
		Assert.True(music.isPlaying);
		FramesUntil(() => AdsController.instance.isVideoRewardReady() && Screen("RemoveAds").Contains("Button=\"WATCH VIDEO\""));
		Program.Execute("press RemoveAdsController.onRemoveAdsClick");
		FramesUntil(() => Chartboost.Showing == "rewarded");
		Program.Execute("press Chartboost.Close");

		// No video from the service: the button shows disabled.
		Boot(NewDataFolder(), ads: "interstitial");
		Program.Execute("press MenuController.onClickRemoveAds");
		FramesUntil(() => Open(RemoveAdsController.instance));
		Assert.Equal("RemoveAds: Content=\"NO VIDEO RIGHT NOW, TRY LATER\" Button(disabled)=\"WATCH VIDEO\" Close=\"X\"", Screen("RemoveAds"));
		Assert.StartsWith("button disabled", Program.Execute("press RemoveAdsController.onRemoveAdsClick"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void RatePrompt_AtTheConfiguredCounts_LaterWaits_RateAndNoThanksNeverAskAgain() {
		string data = NewDataFolder();
		Boot(data, ads: "video");
		AddGames(2);
		PlayGame();
		CloseResults();
		FramesUntil(() => Open(RateOurAppController.instance));
		Assert.Equal("RateOurApp: Text=\"DO YOU LIKE PARKOUR STAR? RATE IT!\" Rate=\"RATE\" Later=\"LATER\" NoThanks=\"NO, THANKS\"", Screen("RateOurApp"));
		Program.Execute("press RateOurAppController.onRemindMeLaterClick");
		FramesUntil(() => !Active("RateOurApp"));
		// Later: not again at this count (the menu at the next start), but at the next one (3 + 5).
		Boot(data, ads: "video");
		Assert.False(Active("RateOurApp"));
		AddGames(4);
		PlayGame();
		CloseResults();
		FramesUntil(() => Open(RateOurAppController.instance));
		Program.Execute("press RateOurAppController.onNoThanksClick");
		FramesUntil(() => !Active("RateOurApp"));
		AddGames(4);
		PlayGame();
		CloseResults();
		Program.Frames(15);
		Assert.Equal(13, Played());
		Assert.False(Active("RateOurApp"));

		Boot(NewDataFolder(), ads: "video");
		AddGames(2);
		PlayGame();
		CloseResults();
		FramesUntil(() => Open(RateOurAppController.instance));
		Assert.EndsWith("opened " + Rate, Program.Execute("press RateOurAppController.onRateAppClick"));
		FramesUntil(() => !Active("RateOurApp"));
		AddGames(4);
		PlayGame();
		CloseResults();
		Program.Frames(15);
		Assert.False(Active("RateOurApp"));
		Assert.Empty(Engine.Exceptions);
	}
}
