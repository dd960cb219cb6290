/*
 * Boots the game's scene on a new data folder and runs it frame by frame. It checks the loading
 * screen, the menu, sound playback, quitting, the start of a level with its countdown, and a
 * loading screen held open by a slow more-games request. Each test first calls Boot, which resets
 * the engine and then builds the scene. Time is then advanced with Program.Frames or FramesUntil,
 * and buttons are pressed through Program.Execute, whose returned text is asserted. Source finds
 * an audio source by its clip name, and MenuShown is the condition to wait on before using the
 * menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using Xunit;
using static TestServer;

/// <summary>Jobs 1, 2, 16 and 17 through example/Game's own scene (Scene.Build) and its commands (Program.Execute).</summary>
public class GameStartTests {
	/// <summary>
	/// Only the third test passes a URL here, the address of its loopback server, which becomes
	/// MORE_GAMES_URL.
	/// </summary>
	static void Boot(string moreGamesUrl = "") {
		Engine.Reset();
		// A new GUID on each call gives a folder that no earlier boot used, so no saved data
		// carries from one test to the next.
		string data = Path.Combine(Path.GetTempPath(), "game-start-" + Guid.NewGuid().ToString("N"));
		Scene.Build(new Dictionary<string, string> { ["GAME_DATA_DIR"] = data, ["MORE_GAMES_URL"] = moreGamesUrl });
	}

	// The menu is live for one frame before its Start hides it, so the loading screen's end tells that it was shown.
	static bool MenuShown() { return Active("Menu") && !Active("Loading"); }

	static AudioSource Source(string clip) {
		// Passing true also searches inactive children, and First throws if no source has that
		// clip, so a missing sound fails the test at this lookup.
		return SoundController.instance.GetComponentsInChildren<AudioSource>(true).First(s => s.clip != null && s.clip.name == clip);
	}

	[Fact]
	public void BootShowsTheMenuWithItsMusic_LikeOpensUrls_SoundControllerPlays_EscapeQuits() {
		Boot();
		Program.Frames(2);
		Assert.True(Active("Loading"));
		Assert.False(Active("Menu"));
		FramesUntil(MenuShown);
		// The menu appears only after more than one second of game time, not just after a few
		// frames.
		Assert.True(Time.time > 1f);
		Assert.False(Active("Loading"));
		AudioSource music = Source("menu_music");
		Assert.True(music.isPlaying && music.loop);

		Assert.EndsWith("opened https://www.facebook.com/ParkourStarGame, fb://profile/ParkourStarGame", Program.Execute("press MenuController.onClickFacebookLike"));

		Program.Execute("press MenuController.pauseMusic");
		Assert.False(music.isPlaying);
		Program.Execute("press MenuController.resumeMusic");
		Assert.True(music.isPlaying);
		SoundController sound = SoundController.instance;
		// The lengths given here decide what is still playing after Frames(20): the 0.5 beep has
		// ended, and late, delayed by 0.5, is playing.
		AudioClip beep = new AudioClip("beep", 0.5f), tune = new AudioClip("tune", 10f), late = new AudioClip("late", 1f);
		sound.play(beep);
		sound.playLoop(tune);
		// A sound played while the tune is paused leaves the tune's source to it.
		sound.pause(tune);
		sound.play(new AudioClip("click", 0.2f));
		sound.resume(tune);
		Assert.True(Source("tune").isPlaying && Source("click").isPlaying);
		sound.playDelayed(late, 0.5f);
		// playDelayed has not started late yet, play leaves loop off, and playLoop turns it on.
		Assert.True(Source("beep").isPlaying && !Source("beep").loop && Source("tune").loop && !Source("late").isPlaying);
		sound.pause(tune);
		Assert.False(Source("tune").isPlaying);
		sound.resume(tune);
		Assert.True(Source("tune").isPlaying);
		Program.Frames(20);
		Assert.False(Source("beep").isPlaying);
		Assert.True(Source("late").isPlaying && Source("tune").isPlaying);
		sound.stop(tune);
		// Unlike pause, stop also clears the source's loop flag.
		Assert.False(Source("tune").isPlaying || Source("tune").loop);

		// Comparing against the count read here proves that the key caused exactly one quit,
		// whatever count earlier tests left behind.
		int quits = Application.QuitCount;
		Assert.EndsWith("the game called Application.Quit", Program.Execute("key escape"));
		Assert.Equal(quits + 1, Application.QuitCount);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void StartOpensTheLevelSelect_ALevelButtonStartsThatLevel() {
		Boot();
		FramesUntil(MenuShown);
		Program.Execute("press MenuController.onClickStart");
		Program.Frames(12);
		Assert.Contains("SelectLevel: Title=\"SELECT TRACK\" Level1=\"1 CITY\" Level2=\"2 BEACH\"", Program.Execute("screen"));
		Assert.Equal("pressed SelectLevel/Panel/Level2", Program.Execute("level 2"));
		FramesUntil(() => !Active("SelectLevel"));

		ParkourStarGameController game = (ParkourStarGameController)GameController.instance;
		Assert.False(Active("Menu"));
		Assert.True(Active("GameGUI") && Active("Game") && Active("Level_BEACH") && !Active("Level_CITY"));
		// getCurrentLevel counts from zero, so the second button gives 1.
		Assert.Equal(1, game.getCurrentLevel());
		Assert.True(game.m_countDownController.isPlaying());
		Assert.Contains("InitCountDown", game.m_countDownController.animator.Triggers);
		Assert.True(Source("beach_music").isPlaying && Source("beach_music").loop);
		Assert.DoesNotContain(SoundController.instance.GetComponentsInChildren<AudioSource>(true), s => s.clip.name == "menu_music" && s.isPlaying);

		// The first game opens how to play, with time paused; once it is closed the countdown runs to its end.
		Assert.True(Active("HowToPlay"));
		Assert.Equal(0f, Time.timeScale);
		Program.Frames(12);
		Assert.StartsWith("pressed HowToPlay/Panel/Close", Program.Execute("press HowToPlayController.hide"));
		// Sounds already in the history are skipped, so only the plays made during the countdown
		// are searched.
		int played = AudioSource.History.Count;
		FramesUntil(() => !game.m_countDownController.isPlaying());
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains(AudioSource.History.Skip(played), h => h.StartsWith("Play go "));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheLoadingScreenStaysWhileOneControllerIsNotLoaded() {
		// The more-games list is served by a loopback server that holds its answer back.
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		// Port 0 lets the system pick a free port, which is read back from LocalEndpoint to build
		// the URL.
		server.Start();
		try {
			// Accepting starts before Boot so the game's request is caught, but it gets no answer
			// until after the asserts below.
			var request = server.AcceptTcpClientAsync();
			Boot("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/moregames.json");
			Program.Frames(60);
			Assert.True(Time.time > 1.5f);
			Assert.True(Active("Loading"));
			Assert.False(Active("Menu"));
			Assert.False(MoreGamesController.instance.isLoaded());
			Assert.True(MenuController.instance.isLoaded() && DataController.instance.isLoaded() && GameController.instance.isLoaded());

			Assert.True(request.Wait(TimeSpan.FromSeconds(10)));
			using (TcpClient client = request.Result) {
				NetworkStream stream = client.GetStream();
				stream.ReadTimeout = 10000;
				byte[] buffer = new byte[4096];
				string head = "";
				// Reads until the blank line that ends the request head, or until Read returns 0
				// on a closed connection. n starts at 1 only so the loop is entered.
				for (int n = 1; n > 0 && !head.Contains("\r\n\r\n");) head += Encoding.ASCII.GetString(buffer, 0, n = stream.Read(buffer, 0, buffer.Length));
				// Content-Length 2 matches the body "[]", an empty list, so the more-games
				// controller can finish loading.
				byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: 2\r\nConnection: close\r\n\r\n[]");
				stream.Write(reply, 0, reply.Length);
			}
			FramesUntil(MenuShown);
			Assert.False(Active("Loading"));
			Assert.True(MoreGamesController.instance.isLoaded());
		} finally {
			server.Stop();
		}
	}
}
