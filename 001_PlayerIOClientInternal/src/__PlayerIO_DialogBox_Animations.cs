/*
 * Draws the dialog frame with IMGUI: a colored top bar, a white content area and a colored bottom
 * bar. Each GUI pass it moves the web view over the content area. Animate either snaps the current
 * Location or starts a timed transition to a target Location. OnGUI interpolates that transition
 * with SmoothStep, adopts the target when time runs out, and runs the completion callback after
 * drawing. The web view is shown only while idle and WebViewLoaded is true; while idle and not
 * loaded, the loading indicator is shown instead.
 */
using System;
using System.Linq;
using UnityEngine;

public class __PlayerIO_DialogBox_Animations : MonoBehaviour {
	public void Start() {
		// Both bars use the same color; textures are built in Start and used by every OnGUI pass.
		topBar = createTexture("topbar", new Color(20f / 255f, 145f / 255f, 210f / 255f, 255f));
		content = createTexture("content", Color.white);
		bottomBar = createTexture("bottombar", new Color(20f / 255f, 145f / 255f, 210f / 255f, 255f));
	}
	
	private Texture2D topBar;
	private Texture2D bottomBar;
	private Texture2D content;
	
	internal PlayerIOClient.Internal.UWebView WebView;
	internal bool WebViewLoaded;
	
	Texture2D createTexture(string name, Color color) {
		
        Texture2D texture = new Texture2D(10, 10);
        for (int y = 0; y != texture.width; ++y) {
            for (int x = 0; x != texture.height; ++x) {
                texture.SetPixel(y, x, color);
            }
        }
        texture.Apply();
		return texture;
	}
	
	/// <summary>
	/// Static, so every instance shares them. DialogBox sets them before its first Animate call.
	/// </summary>
	internal static int Margin;
	internal static int BarHeight;
	
	internal enum Anchor { Top, Center }
	internal class Location {
		public int Width;
		public int Height;
		public Anchor Anchor;
		/// <summary>
		/// Clamps the size to the screen minus margins and bars, using integer division to place
		/// it. For example, on a 1080x1920 screen, Height 400 at Center gives y = 960 - 200 = 760.
		/// Top puts the whole rect and both bars above the screen.
		/// </summary>
		public Rect GetScreenRect() {
			int w = Math.Min(Width, Screen.width - Margin * 2);
			int h = Math.Min(Height, Screen.height - Margin * 2 - BarHeight * 2);
			switch(Anchor) {
				case Anchor.Center:
					return new Rect(Screen.width / 2 - w / 2, Screen.height / 2 - h / 2, w, h);
					
				case Anchor.Top:
					return new Rect(Screen.width / 2 - w / 2, -h - BarHeight * 2, w, h);
					
				default:
					throw new NotImplementedException();
			}
		}
	}
	
	private Location current;
	
	private float animationStart;
	private float animationEnd;
	private Location animationTarget;
	
	private PlayerIOClient.Callback animationCallback;
	
	
	internal void Animate(Anchor anchor, int contentWidth, int contentHeight, bool loading, float duration, PlayerIOClient.Callback animationCallback) {
		if (duration > 0f) {
			// When a transition is already running, the new one starts from the last drawn size,
			// with its position recomputed from the new anchor. The interrupted transition's
			// callback is replaced and never runs.
			if (animationTarget != null) {
				current = new Location {
					Anchor = anchor,
					Height = (int) lastDraw.height,
					Width = (int) lastDraw.width
				};
			}
			animationTarget = new Location {
				Anchor = anchor,
				Height = contentHeight,
				Width = contentWidth
			};
			animationStart = Time.time;
			animationEnd = Time.time + duration;
			this.animationCallback = animationCallback;
		} else {
			// Sets the shown location directly and leaves any running transition untouched.
			current = new Location {
				Anchor = anchor,
				Height = contentHeight,
				Width = contentWidth
			};
		}
	}
	
	Rect lastDraw;
	public void OnGUI() {
		PlayerIOClient.Callback cb = null;
		// current must already be set by an Animate call, which DialogBox does with a
		// zero-duration call before the first GUI pass.
		Rect draw = current.GetScreenRect();
		if (animationTarget != null) {
			var d = animationEnd - animationStart;
			var n = Time.time - animationStart;
			// Fraction of the duration elapsed; for example, 0.1s into a 0.25s transition gives p
			// = 0.4.
			var p = n / d;
			
			// The callback is taken and cleared here and run only after drawing, so it can start a
			// chained Animate without that call being overwritten.
			if (p >= 1.0f) {
				current = animationTarget;
				cb = animationCallback;
				animationCallback = null;
				animationTarget = null;
			} else {
				Rect target = animationTarget.GetScreenRect();
				draw = new Rect(
					Mathf.SmoothStep(draw.x, target.x, p),
					Mathf.SmoothStep(draw.y, target.y, p),
					Mathf.SmoothStep(draw.width, target.width, p),
					Mathf.SmoothStep(draw.height, target.height, p)
				);
			}
		} 
		GUI.depth = -99999;
		// The bars sit just outside the content rect, above and below it.
		GUI.DrawTexture(new Rect(draw.x, draw.y - BarHeight, draw.width, BarHeight), topBar);
		GUI.DrawTexture(new Rect(draw.x, draw.y, draw.width, draw.height), content);
		GUI.DrawTexture(new Rect(draw.x, draw.y + draw.height, draw.width, BarHeight), bottomBar);
		lastDraw = draw;
		
		// The arguments are top then left, so y comes before x. Both flags are false while a
		// transition runs.
		WebView.UpdateDisplay((int) draw.y, (int) draw.x, (int) draw.width, (int) draw.height, animationTarget == null && WebViewLoaded, animationTarget == null && !WebViewLoaded);
		
		if (cb != null) cb();
	}
}
