/*
 * Runs the game's components on Engine: each scene is built with Engine.BuildScene, touches are
 * fed through Input.AddTouch, and time advances a fixed Dt per frame, with results read back
 * through the components' own calls. The constructor resets the engine and clears Debug.Lines
 * before each test, and Dispose resets the engine again afterwards, so each test starts from a
 * reset engine and an empty log. Logged counts log lines under the same lock that guards the
 * clearing. Tests that change static state, such as Application.DataFolder or DataItem's
 * functions, restore it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using static TestServer;

/// <summary>Job 18: the game's components on the engine stand-in, through their own calls and the frame loop.</summary>
public class ComponentTests : IDisposable {
	// Exact in binary, so tap windows and swipe times close on a known frame.
	const float Dt = 0.0625f;

	public ComponentTests() { Engine.Reset(); Engine.RethrowExceptions = true; lock (Debug.Lines) Debug.Lines.Clear(); }
	public void Dispose() { Engine.RethrowExceptions = false; Engine.Reset(); }

	/// <summary>
	/// Returns the component the new GameObject already has, such as its Transform, or else adds
	/// one. When a parent is given, the object is placed under it first.
	/// </summary>
	static T Make<T>(string name, Transform parent = null) where T : Component {
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent;
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}
	/// <summary>
	/// Touch runs one frame per touch, so each Touch call, like each Idle frame, moves time on by
	/// Dt.
	/// </summary>
	static void Idle(int frames = 1) { Engine.Run(frames, Dt); }
	static void Touch(TouchPhase phase, float x, float y) { Input.AddTouch(phase, new Vector2(x, y)); Engine.Frame(Dt); }
	/// <summary>
	/// A tolerance of 1e-3 world units absorbs the float error of the screen-to-world conversion
	/// and of path interpolation.
	/// </summary>
	static void Near(Vector3 want, Vector3 got) { Assert.True((want - got).magnitude < 1e-3f, "want " + want + ", got " + got); }
	/// <summary>
	/// A rect is compared as two vectors: its position, then its size.
	/// </summary>
	static void Near(Rect want, Rect got) { Near(new Vector3(want.x, want.y), new Vector3(got.x, got.y)); Near(new Vector3(want.width, want.height), new Vector3(got.width, got.height)); }
	static int Logged(Func<string, bool> match) { lock (Debug.Lines) return Debug.Lines.Count(match); }

	/// <summary>
	/// The tap window is 4 frames (0.25 s), a swipe needs at least 50 px, and a swipe may take at
	/// most 8 frames (0.5 s). The Idle frame lets the scene start before any touch arrives.
	/// </summary>
	static InputController MakeInput() {
		InputController input = null;
		Engine.BuildScene(() => {
			var cam = Make<Camera>("Camera");
			cam.transform.position = new Vector3(3, 2, -10);
			cam.orthographicSize = 4.5f; // 80 px per world unit on 1280x720
			input = Make<InputController>("Input");
			input.m_camera = cam; input.m_tapsTimeGap = 4 * Dt; input.m_minSwipeDist = 50; input.m_maxSwipeTime = 8 * Dt;
		});
		Idle();
		return input;
	}
	static void Tap() { Touch(TouchPhase.Began, 100, 100); Touch(TouchPhase.Ended, 100, 100); }

	[Fact]
	public void Input_FirstFingerPhases() {
		var input = MakeInput();
		Touch(TouchPhase.Began, 640, 360);
		Assert.True(input.touchDown() && input.touching() && !input.touchMove() && !input.touchUp());
		// The screen centre (640, 360) maps to the camera position, z included. The later move of
		// 80 px on each axis is one world unit at 80 px per unit, which gives (4, 3).
		Near(new Vector3(3, 2, -10), input.getActualTouchWorldPosition());
		Touch(TouchPhase.Moved, 720, 440);
		Assert.True(input.touchMove() && !input.touchDown());
		Near(new Vector3(4, 3, -10), input.getActualTouchWorldPosition());
		Touch(TouchPhase.Stationary, 720, 440);
		Assert.True(input.touching() && !input.touchMove() && !input.touchDown());
		Touch(TouchPhase.Ended, 720, 440);
		Assert.True(input.touchUp() && !input.touching());
		// touchUp holds only on the release frame.
		Idle(); Assert.False(input.touchUp());
	}

	[Fact]
	public void Input_TapsAreReportedWhenTheirWindowCloses() {
		var input = MakeInput();
		// A single tap shows on exactly the frame its window (4 frames after release) runs out.
		Tap();
		// Select is lazy, so the six Idle frames run only when ToArray enumerates it. Each frame
		// is read with non-consuming calls.
		var seen = Enumerable.Range(0, 6).Select(_ => { Idle(); return input.singleTap(false) ? 1 : input.doubleTap(false) ? 2 : 0; });
		Assert.Equal(new[] { 0, 0, 0, 1, 0, 0 }, seen.ToArray());
		// Reading consumes it.
		Tap(); Idle(4);
		// A consuming read returns true once and false after that.
		Assert.True(input.singleTap() && !input.singleTap());
		// A second release one frame before the window closes makes a double tap, reported when it closes.
		Idle(2);
		// With the first release on frame R, the second tap begins on R+2 and releases on R+3, one
		// frame before the window closes on R+4.
		Tap(); Idle(); Tap();
		Assert.False(input.doubleTap(false));
		Idle();
		Assert.True(input.doubleTap(false) && !input.singleTap(false));
		Assert.True(input.doubleTap() && !input.doubleTap());
		// A second release on the frame the window closes starts a new window instead: one single tap, no double.
		Idle(2);
		// The first release is on R and the second on R+4, the frame the first window closes. The
		// new window closes on R+8, four Idle frames later.
		Tap(); Idle(2); Tap();
		for (int i = 0; i < 3; i++) { Idle(); Assert.False(input.doubleTap(false) || input.singleTap(false)); }
		Idle();
		Assert.True(input.singleTap() && !input.doubleTap());
	}

	static string Swipe(InputController input, float dx, float dy, int holdFrames = 0) {
		// From begin to release takes holdFrames + 2 frames: 6 holds make 8 frames, exactly 0.5 s,
		// and 7 holds make 9 frames.
		Touch(TouchPhase.Began, 400, 300);
		for (int i = 0; i < holdFrames; i++) Touch(TouchPhase.Stationary, 400, 300);
		Touch(TouchPhase.Moved, 400 + dx, 300 + dy);
		Touch(TouchPhase.Ended, 400 + dx, 300 + dy);
		// Non-consuming reads leave the swipe in place for the consuming checks below and let
		// several letters show at once.
		return (input.swipeUp(false) ? "U" : "") + (input.swipeDown(false) ? "D" : "") + (input.swipeLeft(false) ? "L" : "") + (input.swipeRight(false) ? "R" : "");
	}

	[Fact]
	public void Input_SwipesOnRelease() {
		var input = MakeInput();
		// Screen y grows upward, so a positive dy is up.
		Assert.Equal("U", Swipe(input, 10, 100));
		Assert.Equal("D", Swipe(input, -10, -100));
		Assert.Equal("L", Swipe(input, -100, 20));
		Assert.Equal("R", Swipe(input, 100, -20));
		Assert.Equal("U", Swipe(input, 100, 100));  // vertical is checked first
		Assert.Equal("R", Swipe(input, 130, 60));   // 60 * 0.5 < 130 on x, 130 * 0.5 > 60 on y
		// Too short: under 50 px on both axes; 50 px is enough.
		Assert.Equal("", Swipe(input, 30, 49));
		Assert.Equal("U", Swipe(input, 0, 50));
		// Too slow: begin to release over 8 frames (0.5 s); exactly 0.5 s still counts.
		Assert.Equal("U", Swipe(input, 0, 100, holdFrames: 6));
		Assert.Equal("", Swipe(input, 0, 100, holdFrames: 7));
		// A swipe is read once when consumed, and lasts one frame.
		Assert.Equal("R", Swipe(input, 100, 0));
		Assert.True(input.swipeRight() && !input.swipeRight());
		Assert.Equal("L", Swipe(input, -100, 0));
		Idle(); Assert.False(input.swipeLeft(false));
	}

	/// <summary>
	/// Reads the axes on the move frame, with the touch still held, to two decimals and in
	/// invariant culture, followed by the pad letters.
	/// </summary>
	static string Drag(JostickController s, float dx, float dy, bool flagsOnly = false) {
		Touch(TouchPhase.Began, 500, 300);
		Touch(TouchPhase.Moved, 500 + dx, 300 + dy);
		string flags = (s.up() ? "U" : "") + (s.down() ? "D" : "") + (s.left() ? "L" : "") + (s.right() ? "R" : "");
		return flagsOnly ? flags : s.getXAxis().ToString("0.00", CultureInfo.InvariantCulture) + "," + s.getYAxis().ToString("0.00", CultureInfo.InvariantCulture) + " " + flags;
	}

	[Fact]
	public void Joystick_AxesDeadZoneAndPadSectors() {
		JostickController stick = null;
		Engine.BuildScene(() => {
			var cam = Make<Camera>("Camera");
			cam.orthographicSize = 3.6f; // one screen pixel is 0.01 world units
			stick = Make<JostickController>("Stick");
			// In world units the dead zone is 0.5 (50 px), the pad distance is 1 (100 px) and the
			// limit is 2 (200 px).
			stick.m_camera = cam; stick.m_deathZone = 0.5f; stick.m_dpadMinDistance = 1; stick.m_limitDistance = 2;
			stick.m_freezeX = stick.m_freezeY = true;
		});
		Idle();
		Assert.Equal("0.00,0.00 ", Drag(stick, 40, 0));      // inside the dead zone
		Assert.Equal("0.00,0.00 ", Drag(stick, -30, -30));
		// 60 px is 0.6 units, past the dead zone. The axis reads distance over the limit, 0.6 / 2
		// = 0.30, with nothing taken off for the dead zone.
		Assert.Equal("0.30,0.00 ", Drag(stick, 60, 0));      // axis, but short of the pad distance
		Assert.Equal("0.75,0.00 R", Drag(stick, 150, 0));
		// The drag is 144 px from the origin, past the pad distance, and its direction lies in
		// both the up sector and the left sector.
		Assert.Equal("-0.40,0.60 UL", Drag(stick, -80, 120));
		// Each axis is limited on its own: 3 and -5 units become 2 and -2, which gives 1.00 and
		// -1.00 rather than a scaled direction.
		Assert.Equal("1.00,-1.00 DR", Drag(stick, 300, -500)); // clamped at the limit distance
		// Sectors: up 30..150, left 120..240, down 210..330, right 300..60 degrees, overlapping on the diagonals.
		var want = new Dictionary<int, string> { [20] = "R", [40] = "UR", [90] = "U", [140] = "UL", [160] = "L", [200] = "L", [220] = "DL", [270] = "D", [320] = "DR", [340] = "R" };
		foreach (var kv in want) {
			double a = kv.Key * Math.PI / 180;
			// Each angle is dragged 150 px out, past the pad distance, so only its sector decides
			// the letters.
			Assert.Equal(kv.Value, Drag(stick, (float)(150 * Math.Cos(a)), (float)(150 * Math.Sin(a)), flagsOnly: true));
		}
		// Release, or no touch at all, clears everything.
		Assert.Equal("0.75,0.00 R", Drag(stick, 150, 0));
		// The release frame clears the axes and the pad flags at once.
		Touch(TouchPhase.Ended, 650, 300);
		Assert.True(stick.getXAxis() == 0 && !stick.right());
		Assert.Equal("0.00,-0.75 D", Drag(stick, 0, -150));
		// A frame with no touch clears them as well.
		Idle();
		Assert.True(stick.getYAxis() == 0 && !stick.down());
	}

	[Fact]
	public void Joystick_TestScriptLogsUpAndDownOnce() {
		JostickController stick = null;
		Engine.BuildScene(() => {
			stick = Make<JostickController>("Stick");
			// In screen pixels the dead zone is 10, the pad distance 20 and the limit 100.
			stick.m_useScreenPixelUnit = true; stick.m_deathZone = 10; stick.m_dpadMinDistance = 20; stick.m_limitDistance = 100;
			stick.m_freezeY = true; // x is not frozen, so it follows the origin: a vertical stick
			stick.gameObject.AddComponent<TestScript>().m_jostick = stick;
		});
		Idle();
		Touch(TouchPhase.Began, 500, 300);
		// Up is held for four frames and then down for four, yet the check below expects exactly
		// one "Up" line and one "Down" line.
		Touch(TouchPhase.Moved, 530, 400);
		for (int i = 0; i < 3; i++) Touch(TouchPhase.Stationary, 530, 400);
		Touch(TouchPhase.Moved, 530, 250);
		for (int i = 0; i < 3; i++) Touch(TouchPhase.Stationary, 530, 250);
		Assert.True(Logged(l => l == "Up") == 1 && Logged(l => l == "Down") == 1);
		Assert.True(!stick.up() && !stick.down() && stick.getYAxis() == 0 && stick.getXAxis() == 0);
	}

	[Fact]
	public void PointsPath_PositionsSegmentsAndWrap() {
		PointsPath path = null;
		Engine.BuildScene(() => {
			path = Make<PointsPath>("Path");
			path.transform.position = new Vector3(10, 0, 0);
			var points = new[] { new Vector3(0, 0), new Vector3(4, 0), new Vector3(4, 6) }; // segments of 4 and 6
			path.m_wayPoints = points.Select((p, i) => { var w = Make<Transform>("W" + i, path.transform); w.localPosition = p; return w.gameObject; }).ToArray();
		});
		// The length is the sum of the segment lengths, 4 + 6 = 10.
		Assert.Equal(10f, path.getLength(), 4);
		Near(new Vector3(10, 0), path.getPathPosition(0));
		// Position is a fraction of the total length: 0.2 × 10 = 2 units along the first segment
		// from the path origin at x 10, giving (12, 0).
		Near(new Vector3(12, 0), path.getPathPosition(0.2f));
		Near(new Vector3(13.9f, 0), path.getPathPosition(0.39f));  // first segment
		Near(new Vector3(14, 0), path.getPathPosition(0.4f));      // on the waypoint
		Near(new Vector3(14, 0.1f), path.getPathPosition(0.41f));  // second segment
		Near(new Vector3(14, 3), path.getPathPosition(0.7f));
		Near(new Vector3(14, 5.9f), path.getPathPosition(0.99f));
		// Wrap: whole turns are dropped, 1 is the start, a position below 0 counts back from the end.
		Near(new Vector3(10, 0), path.getPathPosition(1));
		// -0.3 counts back to 0.7, 1.7 drops one turn to 0.7, and 3.2 drops three turns to 0.2. A
		// fraction of 0.7 is 7 units, which is 3 units up the second segment.
		Near(new Vector3(14, 3), path.getPathPosition(-0.3f));
		Near(new Vector3(14, 3), path.getPathPosition(1.7f));
		Near(new Vector3(12, 0), path.getPathPosition(3.2f));
		var rider = new GameObject("Rider");
		// 0.95 is 9.5 units, which is 5.5 units up the second segment.
		path.setObjectInPath(rider, 0.95f);
		Near(new Vector3(14, 5.5f), rider.transform.position);
		// One waypoint is not a path: the old one stays.
		path.configureWayPoints(new[] { rider });
		Assert.Equal(10f, path.getLength(), 4);
		Assert.Equal(1, Logged(l => l.Contains("2 or more waypoints")));
	}

	[Fact]
	public void Pool_AndStarPool_ReuseInactiveObjects() {
		var prefab = Engine.NewPrefab("Star");
		prefab.AddComponent<BoxCollider2D>();
		prefab.AddComponent<StarController>().m_animator = prefab.AddComponent<Animator>();
		var parent = Make<Transform>("Stars");
		// The pool parents each new copy under the given transform.
		var pool = new Pool<StarController>(prefab, parent);
		StarController a = pool.getObjectFromPool(), b = pool.getObjectFromPool();
		Assert.NotSame(a, b);
		Assert.True(a.gameObject.activeSelf && a.transform.parent == parent && parent.childCount == 2);
		b.gameObject.SetActive(false);
		// An inactive member is handed out again before any new copy is made.
		Assert.Same(b, pool.getObjectFromPool());
		Assert.False(b.gameObject.activeSelf); // the caller activates it
		// resetPool deactivates every member, so both are free again.
		pool.resetPool();
		Assert.False(a.gameObject.activeSelf);
		Assert.Same(a, pool.getObjectFromPool()); // first free in creation order
		Idle();
		// Deleting destroys the members, after which they compare equal to null, and empties the
		// parent; the pool then makes a new copy on demand.
		pool.deleteObjectsInPool();
		Assert.True(a == null && b == null && parent.childCount == 0);
		Assert.True(pool.getObjectFromPool() != null && parent.childCount == 1);

		StarPoolController stars = null;
		Engine.BuildScene(() => { stars = Make<StarPoolController>("StarPool"); stars.m_starPrefab = prefab; });
		// Two shows make two active stars. After reset deactivates both, a third show reuses one
		// of them rather than adding a child, and moves it to the given point.
		stars.load(null);
		stars.showStar(Vector2.zero); stars.showStar(Vector2.one);
		var made = stars.GetComponentsInChildren<StarController>(true);
		Assert.Equal(2, made.Length);
		Assert.True(made.All(s => s.gameObject.activeSelf));
		stars.reset();
		Assert.True(made.All(s => !s.gameObject.activeSelf));
		stars.showStar(new Vector2(3, 4));
		Assert.Equal(2, stars.transform.childCount);
		StarController shown = made.Single(s => s.gameObject.activeSelf);
		Near(new Vector3(3, 4), shown.transform.position);
	}

	[Fact]
	public void TileMap_SetReplaceRemoveAndRebuild() {
		GameObject box = Engine.NewPrefab("Box"), coin = Engine.NewPrefab("Coin");
		PrefabTileMap map = null;
		Engine.BuildScene(() => {
			map = Make<PrefabTileMap>("Map");
			map.transform.position = new Vector3(100, 50, 0);
			map.m_tileSize = new Vector2(2, 1);
			map.m_prefabList = new List<GameObject> { box, coin };
		});
		// With tile size (2, 1) and map origin (100, 50), tile (3, 4) has its centre at x 100 + 3
		// × 2 + 1 = 107 and y 50 + 4 × 1 + 0.5 = 54.5. The child is named prefab#x#y.
		map.setTileObject(3, 4, box);
		var first = map.getTileObject(3, 4);
		Assert.True(first.name == "Box#3#4" && first.transform.parent == map.transform);
		Near(new Vector3(107, 54.5f), first.transform.position); // tile centre
		map.setTileObject(3.7f, -0.5f, coin); // floored to tile (3, -1)
		Assert.Equal("Coin#3#-1", map.getTileObject(3, -1).name);
		// The centre of tile (3, -1) has y 50 - 1 + 0.5 = 49.5.
		Near(new Vector3(107, 49.5f), map.getTileObject(3, -1).transform.position);
		// Replace: the old tile goes at once.
		map.setTileObject(3, 4, coin);
		Assert.True(first == null && map.getTileObject(3, 4).name == "Coin#3#4");
		// (3.2, -0.1) floors to tile (3, -1) and removes it; removing an empty tile has no effect.
		map.removeTileObject(3.2f, -0.1f);
		map.removeTileObject(9, 9);
		Assert.True(map.getTileObject(3, -1) == null && map.transform.childCount == 1);

		// Children placed by hand (or loaded with a scene, where the dictionary is not kept) are found by their names.
		var hand = Make<Transform>("Box#-2#12", map.transform).gameObject;
		var rock = Make<Transform>("Rock#15#-30", map.transform).gameObject;
		// Clearing the dictionary leaves the children in place. updateTileDictionary rebuilds the
		// entries by reading x and y from each child's prefix#x#y name, whatever the prefix.
		map.m_tilesDictionary.Clear();
		map.updateTileDictionary();
		Assert.True(map.getTileObject(-2, 12) == hand && map.getTileObject(15, -30) == rock && map.getTileObject(3, 4).name == "Coin#3#4");

		// updatePrefabs makes every child again from the prefab its name starts with, at its tile centre;
		// a child without a listed prefab stays, with a warning.
		box.AddComponent<BoxCollider2D>();
		var oldCoin = map.getTileObject(3, 4);
		// The collider was added to the Box prefab after the hand-placed child was made, so a
		// rebuilt child can be told apart by carrying it.
		map.updatePrefabs();
		var newBox = map.getTileObject(-2, 12);
		Assert.True(hand == null && oldCoin == null);
		Assert.True(newBox.name == "Box#-2#12" && newBox.GetComponent<BoxCollider2D>() != null);
		// Tile (-2, 12) has its centre at x 100 - 4 + 1 = 97 and y 50 + 12 + 0.5 = 62.5.
		Near(new Vector3(97, 62.5f), newBox.transform.position);
		Assert.True(map.getTileObject(3, 4).name == "Coin#3#4" && map.getTileObject(15, -30) == rock && map.transform.childCount == 3);
		Assert.Equal(1, Logged(l => l.Contains("Rock#15#-30") && l.Contains("doesn't have link a prefab")));
	}

	[Fact]
	public void UIViewport_CameraRectAndSizeFromCorners() {
		UIViewport viewport = null;
		Transform bottomRight = null;
		Engine.BuildScene(() => {
			var main = Make<Camera>("Main Camera");
			main.tag = "MainCamera";
			main.orthographicSize = 4.5f; // 80 px per world unit: x -8..8, y -4.5..4.5
			var topLeft = Make<Transform>("TopLeft");
			topLeft.position = new Vector3(-4, 2.25f);      // screen (320, 540)
			bottomRight = Make<Transform>("BottomRight");
			bottomRight.position = new Vector3(8, -4.5f);   // screen (1280, 0)
			viewport = Make<UIViewport>("UI Camera");
			viewport.topLeft = topLeft; viewport.bottomRight = bottomRight; viewport.fullSize = 2;
		});
		Idle();
		var cam = viewport.GetComponent<Camera>();
		// The corners' screen points over 1280 × 720 give x 320 / 1280 = 0.25, y 0, width 960 /
		// 1280 = 0.75 and height 540 / 720 = 0.75. The size is fullSize times 0.75, which is 1.5.
		Near(new Rect(0.25f, 0, 0.75f, 0.75f), cam.rect);
		Assert.Equal(1.5f, cam.orthographicSize, 4);
		// The new corner shows after one Idle frame: width 320 / 1280 and height 180 / 720 are
		// both 0.25, so the size becomes 2 × 0.25 = 0.5.
		bottomRight.position = Vector3.zero;                // screen (640, 360)
		Idle();
		Near(new Rect(0.25f, 0.5f, 0.25f, 0.25f), cam.rect);
		Assert.Equal(0.5f, cam.orthographicSize, 4);
	}

	[Fact]
	public void CloneUILabelText_FollowsTheSourceEachFrame() {
		CloneUILabelText clone = null;
		Engine.BuildScene(() => {
			clone = Make<CloneUILabelText>("Clone");
			clone.m_sourceLabel = Make<UILabel>("Source");
			clone.m_targetLabel = Make<UILabel>("Shadow");
			clone.m_sourceLabel.text = "12 stars";
		});
		// The text is copied during a frame, so a changed source shows after the next Idle.
		Idle(); Assert.Equal("12 stars", clone.m_targetLabel.text);
		clone.m_sourceLabel.text = "13 stars";
		Idle(); Assert.Equal("13 stars", clone.m_targetLabel.text);
	}

	[Fact]
	public void MaterialRenderQueue_SetsItsRenderersQueueOnAwake() {
		SpriteRenderer front = null, back = null;
		Engine.BuildScene(() => {
			front = Make<SpriteRenderer>("Front");
			back = Make<SpriteRenderer>("Back");
			var queue = front.gameObject.AddComponent<MaterialRenderQueue>();
			queue.spriteRenderer = front; queue.queuePosition = 3100;
		});
		// Only the renderer the component names is changed; Back keeps 2000.
		Assert.True(front.material.renderQueue == 3100 && back.material.renderQueue == 2000);
		// A prefab's copy sets its own renderer when it wakes; the prefab is left alone.
		var prefab = Engine.NewPrefab("Sign");
		var pq = prefab.AddComponent<MaterialRenderQueue>();
		pq.spriteRenderer = prefab.AddComponent<SpriteRenderer>(); pq.queuePosition = 4000;
		// Instantiate wakes the copy, which sets the queue on its own renderer's material, while
		// the prefab's renderer stays at 2000.
		var copy = UnityEngine.Object.Instantiate(prefab);
		Assert.Equal(4000, copy.GetComponent<SpriteRenderer>().material.renderQueue);
		Assert.Equal(2000, pq.spriteRenderer.material.renderQueue);
	}

	/// <summary>
	/// Sets the hide-end action to show, so finishing a hide opens the popup again.
	/// </summary>
	class ReopenedPopUp : PopUp { public void reopenOnHide() { m_hideEndAction = show; } }

	// A popup whose hide-end action shows it again opens again, and stays usable.
	[Fact]
	public void PopUp_ItsHideEndActionCanShowItAgain() {
		ReopenedPopUp popup = null;
		Engine.BuildScene(() => {
			popup = Make<ReopenedPopUp>("Popup");
			popup.m_panel = Make<Transform>("Panel", popup.transform).gameObject;
			popup.m_background = Make<Transform>("Background", popup.transform).gameObject;
			popup.m_showDuration = popup.m_hideDuration = 0.25f;
			popup.m_hideEndPosition = new Vector3(0, 800, 0);
		});
		Idle();
		popup.reopenOnHide();
		popup.hide();
		// 20 frames are 1.25 s, enough time for the 0.25 s hide and the 0.25 s show that follows
		// it.
		Idle(20);
		Assert.True(popup.gameObject.activeSelf);
		Near(Vector3.zero, popup.m_panel.transform.localPosition);
		popup.hide();
		Idle(2);
		// A second hide starts moving the panel toward the hide-end position at y 800 again.
		Assert.True(popup.m_panel.transform.localPosition.y > 0);
	}

	[Fact]
	public void VisibleNotifier_PassesVisibilityUpToTheObstacle() {
		ObstacleController[] obstacles = null;
		Engine.BuildScene(() => {
			Make<Camera>("Main Camera").tag = "MainCamera";
			obstacles = new ObstacleController[] { Make<WallController>("Wall"), Make<EdgeObstacleController>("Edge") };
			foreach (ObstacleController o in obstacles) {
				// Colliders start off. VisibleNotifier on the child art passes its visibility up,
				// so the obstacle turns its collider on when the art is seen and off when it is
				// not.
				o.gameObject.AddComponent<BoxCollider2D>().enabled = false;
				var art = Make<SpriteRenderer>("Art", o.transform);
				art.sprite = new Sprite("wall", 1, 3);
				art.gameObject.AddComponent<VisibleNotifier>();
			}
		});
		foreach (ObstacleController o in obstacles) {
			Idle(); Assert.True(o.collider2D.enabled);
			// At x 50 the art lies outside the main camera's view, so it is not visible on the
			// next frame.
			o.transform.position = new Vector3(50, 0);
			Idle(); Assert.False(o.collider2D.enabled);
			o.transform.position = Vector3.zero;
			Idle(); Assert.True(o.collider2D.enabled);
			// A level reset while the obstacle stays on screen leaves its collider on; off screen it waits until seen.
			o.reset();
			Idle(); Assert.True(o.collider2D.enabled);
			o.transform.position = new Vector3(50, 0);
			// Reset while off screen turns the collider off at once, without waiting for a frame.
			Idle(); o.reset();
			Assert.False(o.collider2D.enabled);
		}
	}

	[Fact]
	public void Image_DownloadsCachesByMd5AndReadsBackOffline() {
		// Every request is answered with these bytes, and the downloaded texture must encode back
		// to the same bytes.
		byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
		int port = FreePort(), hits = 0;
		var http = new HttpListener();
		http.Prefixes.Add("http://127.0.0.1:" + port + "/");
		http.Start();
		// Counts each request and closes its response after writing the body. Once the listener is
		// closed, GetContext throws and the thread ends.
		new Thread(() => {
			for (HttpListenerContext c; ; c.Response.Close()) {
				try { c = http.GetContext(); } catch (Exception) { return; }
				Interlocked.Increment(ref hits);
				c.Response.OutputStream.Write(png, 0, png.Length);
			}
		}) { IsBackground = true }.Start();
		string oldData = Application.DataFolder;
		// Points the data folder at a new temporary folder for this test; the finally block
		// restores it.
		Application.DataFolder = Path.Combine(Path.GetTempPath(), "components-" + Guid.NewGuid().ToString("N"));
		try {
			string url = "http://127.0.0.1:" + port + "/logo.png", url2 = "http://127.0.0.1:" + port + "/promo.png";
			Texture2D got = null, got2 = null;
			Utils.Image.downloadImage(url, t => got = t);
			Utils.Image.downloadImage(url2, t => got2 = t, false);
			FramesUntil(() => got != null && got2 != null);
			Assert.True(got.EncodeToPNG().SequenceEqual(png) && got.width == 1);
			// The cache file name is the lowercase hex MD5 of the URL's UTF-8 bytes plus .png, and
			// Utils.Cryptography.md5 must produce the same name.
			Func<string, string> file = u => Path.Combine(Application.temporaryCachePath, Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(u))).ToLowerInvariant() + ".png");
			Assert.Equal(file(url), Path.Combine(Application.temporaryCachePath, Utils.Cryptography.md5(url) + ".png"));
			Assert.Equal(png, File.ReadAllBytes(file(url)));
			Assert.False(File.Exists(file(url2))); // cache off
			// Each URL was fetched exactly once.
			Assert.Equal(2, hits);

			// Server gone: the cached image is read back from its file at once, with no download.
			http.Close();
			Texture2D again = null;
			Utils.Image.downloadImage(url, t => again = t);
			// The cached file is read within the call, so again is set before downloadImage
			// returns, and the texture is named by the URL's MD5.
			Assert.True(again != null && again.EncodeToPNG().SequenceEqual(png) && again.name == Utils.Cryptography.md5(url));
			// The uncached one now fails: logged, no callback.
			bool called = false;
			Utils.Image.downloadImage(url2, t => called = true);
			// The failure is logged once, as the URL after an "Error: " prefix.
			FramesUntil(() => Logged(l => l.StartsWith("Error: " + url2)) == 1);
			Assert.True(!called && hits == 2);
		}
		finally { http.Close(); Application.DataFolder = oldData; }
	}

	[Fact]
	public void PuffDivingResults_RecordAndNonRecordViews() {
		// DataItem's comparer and string functions are static, so they are saved here and restored
		// in finally. Meanwhile items compare by score and print as "N m".
		var oldCompare = DataItem.comparerFunction; var oldString = DataItem.getStringValueFunction;
		DataItem.comparerFunction = (a, b) => a.get<int>("score").CompareTo(b.get<int>("score"));
		DataItem.getStringValueFunction = d => d.get<int>("score") + " m";
		try {
			PuffDivingResultsAdapter view = null;
			Engine.BuildScene(() => {
				var game = Make<GameController>("Game");
				// developingLevel 1 selects the second level name, Wreck, for the title.
				game.m_levels = 2; game.m_levelNames = new[] { "Reef", "Wreck" }; game.developing = true; game.developingLevel = 1;
				Make<SoundController>("Sound");
				view = Make<PuffDivingResultsAdapter>("Results");
				view.m_bestResultAudio = new AudioClip("record", 2);
				view.m_bestResultPanel = new GameObject("Best"); view.m_winPanel = new GameObject("Win"); view.m_lostPanel = new GameObject("Lost");
				view.m_trackTitleLabel = Make<UILabel>("Title"); view.m_bestPanelResultLabel = Make<UILabel>("BestResult");
				view.m_lostPanelResultLabel = Make<UILabel>("LostResult"); view.m_lostPanelBestResultLabel = Make<UILabel>("LostBest");
			});
			Idle(); // GameController (on level 1) and SoundController start
			Func<int, DataItem> score = s => new DataItem(new Dictionary<string, object> { ["score"] = s });
			GameObject best = view.m_bestResultPanel, win = view.m_winPanel, lost = view.m_lostPanel;

			// The arguments are this result and then the best. 12 beats 10, so only the best panel
			// shows, with the result's text.
			view.configureView(score(12), score(10));
			Assert.Equal("Wreck", view.m_trackTitleLabel.text);
			Assert.Equal("12 m", view.m_bestPanelResultLabel.text);
			Assert.True(best.activeSelf && !win.activeSelf && !lost.activeSelf);
			AudioSource.History.Clear();
			// notifyShowed plays the record clip only after a record.
			view.notifyShowed();
			Assert.Equal(new[] { "Play record on audioSource" }, AudioSource.History);

			// Not a record: the lost panel shows the result and the best, in place of any panel shown before; no sound.
			win.SetActive(true);
			view.configureView(score(5), score(10));
			Assert.True(!best.activeSelf && !win.activeSelf && lost.activeSelf);
			Assert.Equal("5 m / 10 m", view.m_lostPanelResultLabel.text + " / " + view.m_lostPanelBestResultLabel.text);
			AudioSource.History.Clear();
			view.notifyShowed();
			Assert.Empty(AudioSource.History);

			// A tie is a record.
			view.configureView(score(10), score(10));
			Assert.True(best.activeSelf && !win.activeSelf && !lost.activeSelf);
			Assert.Equal("10 m", view.m_bestPanelResultLabel.text);
		}
		finally { DataItem.comparerFunction = oldCompare; DataItem.getStringValueFunction = oldString; }
	}
}
