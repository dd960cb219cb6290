/*
 * Shows one web-page dialog at a time on mobile. It builds a dialog URL, opens it in a platform
 * web view, and attaches an animation component that draws a frame and positions the web view over
 * it. Messages from the page drive the animations. A "complete" message animates the dialog away,
 * tears everything down and passes the page's result to the caller. The static currentDialog slot
 * makes any Show call fail while another dialog is open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PlayerIOClient.Internal {
	internal class DialogBox {
		/// <summary>
		/// The callback may be null. When a dialog is already open, the caller only gets a
		/// dictionary whose "error" key holds the reason, and nothing is created.
		/// </summary>
		public static void Show(string dialog, Dictionary<string, string> options, string apiToken, Action<Dictionary<string, string>> callback) {
			if (currentDialog != null) {
				if (callback != null) callback(new Dictionary<string, string> { { "error", "There is already a dialog active" } });
				return;
			}
			
			currentDialog = new DialogBox(dialog, options, apiToken, callback);
		}
		
		/// <summary>
		/// Set by Show and cleared only after a "complete" message has finished its closing
		/// animation, so until then every Show call fails.
		/// </summary>
		private static DialogBox currentDialog = null;
		/// <summary>
		/// Screen dpi divided by 72, using 72 when Unity reports 0, so the ratio is then 1. For
		/// example, dpi 326 gives about 4.53, so margin is (int)(5*4.53)=22 and barHeight is 4.
		/// </summary>
		private static float dpiRatio = (Screen.dpi == 0 ? 72f : Screen.dpi) / 72f;
		private int margin;
		private int barHeight;
		
		private __PlayerIO_DialogBox_Animations animations;
		
		UWebView webview;
		private DialogBox(string dialog, Dictionary<string, string> options, string apiToken, Action<Dictionary<string, string>> callback) {
			margin = (int) (5 * dpiRatio);
			barHeight = (int) (1 * dpiRatio);
			// Full screen width minus a margin on each side. It is the target width for every
			// animation this dialog starts.
			int dialogWidth = Screen.width - margin * 2;
			
			// Create web view
			webview = UWebView.Create(MonoBehaviourHelper.Get().gameObject);
			
			// Create dialog URL
			string url = "https://dialogs.example/dialog/" + dialog;
			// The width and height sent to the page are the screen minus both margins and both
			// bars. The channel is a fresh GUID without hyphens.
			var args = new Dictionary<string, string> {
				{ "communicationMethod", webview.CommunicationMethod },
				{ "communicationChannel", Guid.NewGuid().ToString().Replace("-", "") },
				{ "apiToken", apiToken },
				{ "host", "unity." + Application.platform.ToString().ToLower() },
				{ "layout", "mobile" },
				{ "width", (Screen.width - margin * 2).ToString() },
				{ "height", (Screen.height - margin * 2 - barHeight * 2).ToString() },
				{ "dpi", ((int) Screen.dpi).ToString() },
				{ "arguments", PlayerIOClient.Internal.Serializer.EncodeStringDictionary(options) },
				{ "supports", "playerio.extension.supports" },
				
				// Prevent WWW caching
				{ "ncache", DateTime.UtcNow.Ticks.ToString() }
			};
			
			{
				// Values are escaped and keys are not. The first pair gets '?' and every later
				// pair gets '&', in dictionary enumeration order.
				bool first = true;
				foreach(var p in args) {
					url += (first ? "?" : "&") + p.Key + "=" + WWW.EscapeURL(p.Value);
					first = false;
				}
			}
			
			var wrapper = new GameObject("Dialog-" + Guid.NewGuid().ToString().Replace("-", ""));
			wrapper.transform.parent = MonoBehaviourHelper.Get().transform;
			animations = wrapper.AddComponent<__PlayerIO_DialogBox_Animations>();
			// These are statics shared with every animation component and read by GetScreenRect,
			// so they must be set before the first Animate call below.
			__PlayerIO_DialogBox_Animations.BarHeight = barHeight;
			__PlayerIO_DialogBox_Animations.Margin = margin;
			
			animations.WebView = webview;
			
			// PageLoaded is ignored. A page message decodes to a dictionary whose "type" selects
			// the action and whose "arguments" is itself an encoded dictionary.
			webview.Callback += delegate(UWebView.Type type, string arguments) {
				switch(type) {
					case UWebView.Type.PageLoaded:
						break;
					
					case UWebView.Type.MessageFromPage:
						var data = PlayerIOClient.Internal.Serializer.DecodeStringDictionary(arguments);
						var inner = PlayerIOClient.Internal.Serializer.DecodeStringDictionary(data["arguments"]);
						switch(data["type"]) {
							case "loaded":
								// The page reports height in its own pixels, scaled by
								// devicePixelRatio parsed with invariant culture. For example,
								// height 200 with ratio 2 opens the dialog to 400 screen pixels
								// over 0.25s.
								animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Center, dialogWidth, (int) (int.Parse(inner["height"]) * float.Parse(inner["devicePixelRatio"], System.Globalization.CultureInfo.InvariantCulture)), false, .25f, null);
								animations.WebViewLoaded = true;
								break;
							case "resize":
								// A zero duration makes Animate set the current size directly, so
								// the resize applies at once.
								animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Center, dialogWidth, (int) (int.Parse(inner["height"]) * float.Parse(inner["devicePixelRatio"], System.Globalization.CultureInfo.InvariantCulture)), false, .00f, null);
								break;
							case "loading":
								animations.WebViewLoaded = false;
								break;
							case "complete":
								// Collapses to zero height, then slides above the screen, then
								// cleans up. The slot is cleared and the web view disposed before
								// the callback runs, so the callback may open a new dialog.
								animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Center, dialogWidth, 0, false, .25f, delegate {
									animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Top, dialogWidth, 0, false, .25f, delegate {
										UnityEngine.Object.Destroy(wrapper);
										currentDialog = null;
										webview.Dispose();
										if (callback != null) callback(inner);
									});
								});
								break;
						}
						break;
				}
			};
			
			// Instantly places a zero-height dialog above the screen, starts loading, then slides
			// it to the center. If the page has not reported "loaded" by then, it opens to
			// 50*dpiRatio so the loading indicator has room.
			animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Top, dialogWidth, 0, false, 0f, null);
			webview.Navigate(url);
			animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Center, dialogWidth, 0, false, .25f, delegate {
				if (!animations.WebViewLoaded) {
					animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Center, dialogWidth, (int) (50 * dpiRatio), false, .25f, null);
				}
			});
		}
	}
}
