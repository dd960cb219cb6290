using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static TestServer;

/// <summary>Jobs 3, 4 and 5 through example/Game's own scene (Scene.Build) and its commands (Program.Execute), then the rules they rest on.</summary>
public class PlayTests {
	// Taps by the runner's x (frame steps are fixed, so each run is the same): what each level's obstacles need.
	const string CityThreeStars = "8.6,11.4,15.6,19.6";   // jump the wall, double-jump to star 2, jump the pipe and the gap
	const string CityTwoStars = "8.6,15.6,20";           // the same without the double jump

	static int mark;

	static string Boot(string data = null) {
		Engine.Reset();
		lock (AudioSource.History) mark = AudioSource.History.Count;
		data = data ?? Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N"));
		Scene.Build(new Dictionary<string, string> { ["GAME_DATA_DIR"] = data });
		return data;
	}

	static PlayerController Runner { get { return PlayerController.instance; } }
	static ParkourStarGameController Game { get { return (ParkourStarGameController)GameController.instance; } }
	static string Screen() { return Program.Execute("screen"); }
	static string Label(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }
	// How many times the clip was played since the boot (or since `from`).
	static int Sounds(string clip, int from = -1) { lock (AudioSource.History) return AudioSource.History.Skip(from < 0 ? mark : from).Count(h => h.StartsWith("Play " + clip + " on")); }

	// From the menu as a user goes: Start, the level's button, how to play closed if it opened, then the countdown.
	static void OpenLevel(int level) {
		FramesUntil(() => MenuController.instance != null && MenuController.instance.gameObject.activeSelf && !Active("Loading"));
		Program.Execute("press MenuController.onClickStart");
		Program.Frames(12);
		Assert.StartsWith("pressed SelectLevel/Panel/Level" + level, Program.Execute("level " + level));
		FramesUntil(() => Active("Game"));
	}

	static void StartLevel(int level) {
		OpenLevel(level);
		if (Active("HowToPlay")) { Program.Frames(12); Program.Execute("press HowToPlayController.hide"); }
		FramesUntil(() => Runner.isMoving());
	}

	// Taps the screen once the runner passes each x, until the run ends.
	static void Run(string taps) {
		var at = new Queue<float>(taps.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(float.Parse));
		while (Runner.isMoving()) {
			if (at.Count > 0 && Runner.getPosition().x >= at.Peek()) { at.Dequeue(); Program.Execute("tap"); }
			else Program.Frames(1);
		}
	}

	// The run, its end animation, the interstitial check and the results popup.
	static void Play(string taps) {
		Run(taps);
		FramesUntil(() => Active("Results") && !Active("Game") && Screen().Contains("Result="));
		Program.Frames(10);
	}

	static void CloseResults() {
		Assert.StartsWith("pressed Results/Panel/Close", Program.Execute("press ResultsController.hide"));
		FramesUntil(() => !Active("Results") && MenuController.instance.gameObject.activeSelf);
	}

	[Fact]
	public void AWonLevelGivesStarsAndARecordStoredAcrossARestart() {
		string data = Boot();
		StartLevel(1);
		Assert.Equal(4f, Game.getLevelSpeed());
		Transform cam = Game.m_cameraController.transform;
		Assert.Equal(2f, cam.position.y);
		// Star 1 is on the way; the percentage label and the speed follow the runner; the camera trails 3 units behind.
		FramesUntil(() => Runner.getPosition().x >= 6);
		Assert.Equal("1", Label("Stars"));
		Assert.InRange(float.Parse(Label("Percentage").TrimEnd('%'), CultureInfo.InvariantCulture), 100 * Runner.getPosition().x / 39 - 1, 100 * Runner.getPosition().x / 39);
		Assert.True(Game.getLevelSpeed() > 4.2f);
		Assert.InRange(cam.position.x - Runner.getPosition().x, 2.5f, 3.1f);
		Run(CityThreeStars);

		// The end trigger: the run is complete, each star counted once, the camera stopped at the level's end, the
		// skyline moved at half the camera's pace and the leftmost one wrapped to the right.
		Assert.True(Runner.getPosition().x >= 39);
		Assert.True(Sounds("jump") == 3 && Sounds("double_jump") == 1);
		Assert.Equal("3", Label("Stars"));
		Assert.InRange(cam.position.x, 37f, 38f);
		Assert.Equal(2f, cam.position.y);
		Assert.InRange(GameObject.Find("Skyline2").transform.localPosition.x, -18f, -17f);
		Assert.InRange(GameObject.Find("Skyline1").transform.localPosition.x, 20f, 25f);
		Play("");
		DataItem result = Game.getResult();
		Assert.Equal(3, result.get<int>("stars"));
		Assert.Equal(100f, result.get<float>("percentage"));
		Assert.Contains("Results: TrackTitle=\"CITY TRACK\" Title=\"NEW RECORD!\" Result=\"3\" Close=\"OK\"", Screen());
		EndGameController end = Game.m_endGameController;
		Assert.True(end.m_endGameMessageSprite.sprite == end.m_winSprite && end.m_confetyParticles.PlayCount == 1 && !end.m_confetyParticles.isPlaying);
		Assert.Equal(new[] { EndGameController.ENDGAMEMESSAGE_TRIGGER, EndGameController.ENDGAMEMESSAGERESET_TRIGGER }, end.m_endGameMessageAnimator.Triggers);
		var adapter = (ParkourStarResultsAdapter)ResultsController.instance.m_adapter;
		Assert.True(adapter.m_bestPanelResultStar.activeSelf);
		Assert.Equal(1, Sounds("record"));
		Assert.Equal(1, DataController.instance.getGamesPlayedCount());
		CloseResults();

		// A second game on the same level starts over: runner, stars and labels; how to play does not open again.
		StartLevel(1);
		Assert.False(Active("HowToPlay"));
		Assert.Equal("0", Label("Stars"));
		Assert.True(Runner.getPosition().x < 0.5f && GameObject.Find("Star2") != null);
		Play(CityTwoStars);
		Assert.Contains("Results: TrackTitle=\"CITY TRACK\" Title=\"TRACK COMPLETED\" Result=\"2\" Best=\"3\" Close=\"OK\"", Screen());
		CloseResults();

		// A restart on the same data folder reads the best result back, with its types, and the games played.
		Boot(data);
		FramesUntil(() => DataController.instance != null && DataController.instance.isLoaded());
		DataItem best = DataController.instance.getBestResult(0);
		Assert.Equal(3, best.get<int>("stars"));
		Assert.Equal(100f, best.get<float>("percentage"));
		Assert.Empty(DataController.instance.getBestResult(1).getDictionary());
		Assert.Equal(2, DataController.instance.getGamesPlayedCount());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ACrashGivesAPercentageResultAndTheLostPanel() {
		Boot();
		StartLevel(2);
		// Jumped too early: past the rope, down to the bottom limit. The first result is a record, a percentage without a star.
		Run("8.5,13.5,14.5,23.5");
		Assert.Equal(1, Sounds("fall"));
		Assert.Contains(PlayerAnimatorController.NOJUMPCRASH_TRIGGER, Runner.m_playerView.m_playerAnimator.m_noJumpCrashAnimator.Triggers);
		Play("");
		Assert.False(Game.getResult().hasKey("stars"));
		Assert.InRange(Game.getResult().get<float>("percentage"), 80f, 84f);
		var adapter = (ParkourStarResultsAdapter)ResultsController.instance.m_adapter;
		Assert.Matches("Results: TrackTitle=\"BEACH TRACK\" Title=\"NEW RECORD!\" Result=\"8[0-4],[0-9][0-9] %\" Close=\"OK\"", Screen());
		Assert.False(adapter.m_bestPanelResultStar.activeSelf);
		EndGameController end = Game.m_endGameController;
		Assert.True(end.m_endGameMessageSprite.sprite == end.m_loseSprite && end.m_confetyParticles.PlayCount == 0);
		CloseResults();

		// Caught by the sunbather: less than the best, so the lost panel with both texts and no stars.
		StartLevel(2);
		Play("");
		Assert.Equal(1, Sounds("sunbather_crash"));
		Assert.Matches("Results: TrackTitle=\"BEACH TRACK\" Title=\"TRY AGAIN\" Result=\"2[0-9],[0-9][0-9] %\" Best=\"8[0-4],[0-9][0-9] %\" Close=\"OK\"", Screen());
		Assert.False(adapter.m_lostPanelResultStar.activeSelf || adapter.m_lostPanelBestResultStar.activeSelf || adapter.m_winPanel.activeSelf);
		CloseResults();
		Assert.True(MenuController.instance.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	// Each kind through the scene: the sound PlayerController plays for it tells which reaction ran; a crash keeps
	// only the percentage, a completed level the stars.
	[Theory]
	[InlineData(1, "", "wall_crash", "2[2-5],[0-9][0-9] %")]
	[InlineData(1, "8.6", "object_crash", "4[0-3],[0-9][0-9] %")]                 // the pipe; the run ends when the runner lands
	[InlineData(1, "8.6,11.4,15.6", "wall_crash", "5[6-9],[0-9][0-9] %")]        // the roof's edge met from the gap
	[InlineData(1, "8.6,11.4,15.6,17", "fall", "6[0-9],[0-9][0-9] %")]           // too early a double jump: below the edge, the bottom limit
	[InlineData(1, "8.6,11.4,15.6,18.9", "close_shave", "4")]                    // landed just past the edge: the close-shave star
	[InlineData(2, "", "sunbather_crash", "2[2-5],[0-9][0-9] %")]
	[InlineData(2, "8.5", "pidgeon_crash", "4[0-3],[0-9][0-9] %")]
	[InlineData(2, "8.5,13.5,14.5", "bounce", "3")]                             // off the roof's end onto the rope, up to star 2
	public void EachObstacleActsAsItsScriptSays(int level, string taps, string sound, string result) {
		Boot();
		StartLevel(level);
		int from = AudioSource.History.Count;
		Play(taps);
		Assert.Equal(1, Sounds(sound, from));
		Assert.Equal(result.EndsWith("%") ? 1 : 0, Sounds("lose", from));
		Assert.Equal(!result.EndsWith("%"), Game.getResult().hasKey("stars"));
		Assert.Matches("Result=\"" + result + "\"", Screen());
		Assert.Empty(Engine.Exceptions);
	}

	// The level's reset turns the crashed pipe's collider back on: the next game on CITY crashes into it again.
	[Fact]
	public void ACrashedPipeStopsTheNextGameToo() {
		Boot();
		for (int game = 0; game < 2; game++) {
			StartLevel(1);
			int from = AudioSource.History.Count;
			Play("8.6");
			Assert.Equal(1, Sounds("object_crash", from));
			CloseResults();
		}
	}

	static void Contact(ObstacleController o) {
		Collider2D player = Runner.m_playerView.m_collider;
		if (o.collider2D.isTrigger) o.SendMessage("OnTriggerEnter2D", player);
		else o.SendMessage("OnCollisionEnter2D", new Collision2D(player));
	}

	static T Obstacle<T>() where T : ObstacleController { return UnityEngine.Object.FindObjectOfType<T>(); }

	// The engine's contact messages sent straight to the live level's obstacles, twice each: one reaction, and none while
	// another obstacle's hit holds the shared flag. The edge reacts to its first contact only; the rope only to a fall.
	[Fact]
	public void EachObstacleReactsOnceUnderTheSharedHitFlag() {
		Boot();
		StartLevel(1);
		WallController wall = Obstacle<WallController>();
		PipeController pipe = Obstacle<PipeController>();
		BottomLimitController bottom = Obstacle<BottomLimitController>();
		EdgeObstacleController edge = Obstacle<EdgeObstacleController>();
		Assert.False(ObstacleController.Hit);
		Contact(wall); Contact(wall);
		Contact(pipe); Contact(bottom);
		Assert.True(ObstacleController.Hit && !Runner.isMoving());
		Assert.True(Sounds("wall_crash") == 1 && Sounds("object_crash") == 0 && Sounds("fall") == 0);
		Assert.True(pipe.collider2D.enabled);

		foreach (var o in new ObstacleController[] { pipe, bottom, edge }) {
			ObstacleController.Hit = false;
			Runner.startPlayerMovement();
			Contact(o); Contact(o);
			Assert.True(ObstacleController.Hit && !Runner.isMoving());
		}
		// The pipe turned its collider off; the edge met at its face (the runner is far left of it) is a wall crash.
		Assert.True(Sounds("object_crash") == 1 && Sounds("fall") == 1 && Sounds("wall_crash") == 2);
		Assert.False(pipe.collider2D.enabled);
		ObstacleController.Hit = false;
		Runner.startPlayerMovement();
		Contact(edge);
		Assert.True(Sounds("wall_crash") == 2 && Runner.isMoving());
		Runner.stopPlayerMovement();
		Play("");
		CloseResults();

		// Level 2, started anew: the level's reset cleared the flag.
		StartLevel(2);
		Assert.False(ObstacleController.Hit);
		SunbatherController sun = Obstacle<SunbatherController>();
		PidgeonController pidgeon = Obstacle<PidgeonController>();
		BounceRopeController rope = Obstacle<BounceRopeController>();
		Contact(pidgeon); Contact(pidgeon); Contact(sun);
		Assert.True(Sounds("pidgeon_crash") == 1 && Sounds("sunbather_crash") == 0 && !pidgeon.collider2D.enabled);
		ObstacleController.Hit = false;
		Runner.startPlayerMovement();
		Contact(sun); Contact(sun);
		Assert.Equal(1, Sounds("sunbather_crash"));
		Assert.Single(sun.m_animator.Triggers, SunbatherController.CATCH_TRIGGER);
		Runner.startPlayerMovement();
		Contact(rope);
		Assert.Equal(0, Sounds("bounce"));
		Runner.m_playerView.rigidbody2D.velocity = new Vector2(0, -1);
		Contact(rope);
		Assert.Equal(1, Sounds("bounce"));
		Assert.Equal(Runner.m_bounceRopeJumpForce, Runner.getSpeed().y);
		Assert.Empty(Engine.Exceptions);
	}

	static DataItem Item(params object[] pairs) {
		var d = new DataItem();
		for (int i = 0; i < pairs.Length; i += 2) d.set((string)pairs[i], pairs[i + 1]);
		return d;
	}

	// ParkourStarGameController.load sets the comparer (stars first, then percentage) and the value text.
	[Fact]
	public void TheResultComparerAndValueText() {
		Boot();
		FramesUntil(() => GameController.instance != null && GameController.instance.isLoaded());
		Assert.True(Item("stars", 0, "percentage", 100f).compareTo(Item("percentage", 99.9f)) > 0);
		Assert.True(Item("stars", 2, "percentage", 100f).compareTo(Item("stars", 3, "percentage", 100f)) < 0);
		Assert.Equal(0, Item("stars", 3).compareTo(Item("stars", 3)));
		Assert.True(Item("percentage", 20.5f).compareTo(Item("percentage", 30f)) < 0);
		Assert.True(Item("percentage", 0f).compareTo(Item()) > 0);
		Assert.True(Item().compareTo(Item("percentage", 0f)) < 0);
		Assert.Equal(0, Item().compareTo(Item()));

		Assert.Equal("3", Item("stars", 3, "percentage", 100f).getValueString());
		Assert.Equal("0", Item("stars", 0).getValueString());
		Assert.Equal("45,50 %", Item("percentage", 45.5f).getValueString());
		Assert.Equal("0,00 %", Item("percentage", 0f).getValueString());
		Assert.Equal("", Item().getValueString());
	}

	// DataController keeps each level's best in EncryptedPlayerPrefs, one key per field with its type; a restart reads
	// them back as int, float, bool and string. A worse result does not replace the best.
	[Fact]
	public void StoredResultsAreReadBackWithTheirTypes() {
		string data = Boot();
		FramesUntil(() => DataController.instance != null && DataController.instance.isLoaded());
		DataController.instance.addResult(Item("stars", 2, "percentage", 100f, "ghost", true, "name", "Ann"), 1, false);
		DataController.instance.addResult(Item("stars", 1, "percentage", 100f), 1, false);
		DataController.instance.addResult(Item("percentage", 12.5f), 0, false);
		DataController.instance.addPlayedGame();
		Assert.True(EncryptedPlayerPrefs.hasKey(DataController.BESTRESULT_KEY + "1KEY_stars_int"));
		Assert.False(EncryptedPlayerPrefs.hasKey(DataController.MUSTSYNCHRONIZE_KEY + "1"));

		Boot(data);
		FramesUntil(() => DataController.instance != null && DataController.instance.isLoaded());
		DataItem best = DataController.instance.getBestResult(1);
		Assert.Equal(4, best.getDictionary().Count);
		Assert.Equal(2, best.get<int>("stars"));
		Assert.Equal(100f, best.get<float>("percentage"));
		Assert.True(best.get<bool>("ghost"));
		Assert.Equal("Ann", best.get<string>("name"));
		Assert.Equal(12.5f, DataController.instance.getBestResult(0).get<float>("percentage"));
		Assert.False(DataController.instance.getBestResult(0).hasKey("stars"));
		Assert.Equal(1, DataController.instance.getGamesPlayedCount());

		// A players data file of another level count: the levels it lacks stay empty, those beyond the count are left out.
		EncryptedPlayerPrefs.setInt(DataController.PLAYERSDATA_SAVED, 0);
		foreach (string levels in new[] { "[{\"fb2\":{\"percentage_float\":40}}]", "[{},{},{\"fb2\":{\"percentage_float\":40}}]" }) {
			File.WriteAllText(Path.Combine(data, DataController.PLAYERSDATA_FILENAME), levels);
			Boot(data);
			FramesUntil(() => DataController.instance != null && DataController.instance.isLoaded());
			Assert.Equal(levels.StartsWith("[{}") ? 0 : 1, DataController.instance.getLevelPlayersData(0).Count);
			Assert.Empty(DataController.instance.getLevelPlayersData(1));
		}
		Assert.Empty(Engine.Exceptions);
	}

	// How to play opens by itself on the first game only, even after a restart; its buttons in the level select and
	// the game open it at any time. While it is open time stands still.
	[Fact]
	public void HowToPlayOpensByItselfOnTheFirstGameOnly() {
		string data = Boot();
		OpenLevel(1);
		Assert.True(Active("HowToPlay") && Time.timeScale == 0);
		Assert.True(EncryptedPlayerPrefs.hasKey(HowToPlayController.SHOWFIRSTTIME_KEY));
		Program.Frames(12);
		Program.Execute("press HowToPlayController.hide");
		FramesUntil(() => Runner.isMoving());
		Assert.Equal(1f, Time.timeScale);

		// The game's "?" button: the runner stops while it is open.
		Assert.StartsWith("pressed GameGUI/HowToPlay", Program.Execute("press GameGUIController.showHowToPlay"));
		float x = Runner.getPosition().x;
		Program.Frames(20);
		Assert.True(Active("HowToPlay") && Time.timeScale == 0 && Runner.getPosition().x == x);
		Program.Execute("press HowToPlayController.hide");
		FramesUntil(() => !Active("HowToPlay"));
		Assert.Equal(1f, Time.timeScale);
		Program.Frames(5);
		Assert.True(Runner.getPosition().x > x);
		Play("");
		CloseResults();

		// The second game: not by itself, but from the level select's button.
		Program.Execute("press MenuController.onClickStart");
		Program.Frames(12);
		Assert.StartsWith("pressed SelectLevel/Panel/HowToPlay", Program.Execute("press SelectLevelController.showHowToPlay"));
		Program.Frames(12);
		Assert.True(Active("HowToPlay") && Time.timeScale == 0);
		Program.Execute("press HowToPlayController.hide");
		FramesUntil(() => !Active("HowToPlay"));
		Program.Execute("level 1");
		FramesUntil(() => Active("Game"));
		Assert.False(Active("HowToPlay"));
		Assert.Equal(1f, Time.timeScale);

		Boot(data);
		OpenLevel(2);
		Assert.False(Active("HowToPlay"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(Engine.Exceptions);
	}
}
