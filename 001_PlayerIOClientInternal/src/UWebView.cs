/*
 * Wraps a native web view behind one abstract API. Create picks the iOS or Android implementation
 * from Application.platform and throws on any other platform. The base constructor creates a
 * receiver GameObject and records its hierarchy path, which each implementation hands to native
 * code so native events come back to the receiver component. The receiver forwards page-loaded and
 * page messages to TriggerEvent, which invokes Callback, and it forwards per-frame Update and
 * OnGUI to the instance's hooks. Dispose destroys the receiver and then calls the implementation's
 * Cleanup. The fake and test implementations are never returned by Create; the test one replays
 * scripted page messages.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PlayerIOClient.Internal {
	internal abstract class UWebView : IDisposable {
		/// <summary>
		/// True only for iOS and Android, the same two platforms Create handles.
		/// </summary>
		public static bool Supported {
			get {
				return Application.platform == RuntimePlatform.IPhonePlayer
					|| Application.platform == RuntimePlatform.Android;
			}
		}
		
		/// <summary>
		/// The receiver object is placed under parent when one is given, otherwise at the scene
		/// root.
		/// </summary>
		public static UWebView Create(GameObject parent = null) {
			UWebView instance = null;
			switch (Application.platform) {
			case RuntimePlatform.IPhonePlayer:
				instance = new UWebViewImplementationIOS(parent);
				break;
			case RuntimePlatform.Android:
				instance = new UWebViewImplementationAndroidJSBridge(parent);
				break;
			}
			
			if (instance != null) {
				return instance;
			} else {
				// The first exception can only occur if Supported and the switch above disagree.
				if (UWebView.Supported) {
					throw new ApplicationException("UWebView is marked as supported, but shouldn't be in " + Application.platform);
				} else {
					throw new ApplicationException("UWebView is not supported in the current environment. Only supported in iOS and Android");
				}
			}
		}
		
		/// <summary>
		/// Slash-separated names from the root down to the receiver. For example, a parent named
		/// "Helper" at the root gives "/Helper/UWebView-" followed by 32 hex digits. It is computed
		/// once here, so later reparenting does not update it.
		/// </summary>
		protected readonly string CallbackReceiverPath;
		protected readonly GameObject CallbackReceiver;
		
		protected UWebView(GameObject parent) {
			// The hyphen-free GUID makes the name unique, so the path picks out this receiver and
			// no other.
			CallbackReceiver = new GameObject("UWebView-" + Guid.NewGuid().ToString().Replace("-", ""));
			if (parent != null) {
				CallbackReceiver.transform.parent = parent.transform;
			}
			__PlayerIO_UWebView_CallbackReceiver cb = CallbackReceiver.AddComponent<__PlayerIO_UWebView_CallbackReceiver>();
			// Set before any subclass constructor runs, so events arriving during native setup
			// already reach this instance.
			cb.Owner = this;
			
			GameObject o = CallbackReceiver;
			CallbackReceiverPath = "/" + o.name;
			
			// Walks up the parents, prepending each name until the root is reached.
			while (o.transform.parent != null) {
				o = o.transform.parent.gameObject;
				CallbackReceiverPath = "/" + o.name + CallbackReceiverPath;
			}
		}
		
		public delegate void CallbackDelegate(Type type, string arguments);
		public enum Type { PageLoaded, MessageFromPage }
		/// <summary>
		/// TriggerEvent calls this field directly, so a handler must be attached before native code
		/// can send events. DialogBox attaches one after Create and before Navigate.
		/// </summary>
		public CallbackDelegate Callback;
		
		internal void TriggerEvent(Type type, string data) {
			Callback(type, data);
			
		}
		
		/// <summary>
		/// Identifies the bridge to the page; DialogBox sends it as the "communicationMethod" URL
		/// argument.
		/// </summary>
		public abstract string CommunicationMethod { get; }
		public abstract void Navigate(string url);
		public abstract void UpdateDisplay(int top, int left, int width, int height, bool webViewVisible, bool loadingVisible);
		public abstract Dictionary<string, string> GetCookies(string domain);
		public abstract void RemoveAllCookies();
		protected abstract void Cleanup();
		
		/// <summary>
		/// Called every frame by the receiver component. They do nothing by default, and among the
		/// implementations here only the test one overrides OnGUI.
		/// </summary>
		internal virtual void OnUpdate() {}
		internal virtual void OnGUI() {}
		
		/// <summary>
		/// Destroying the receiver stops further events and frame hooks. In Unity a destroyed
		/// object compares equal to null, so a Dispose made after the destruction takes effect
		/// skips Cleanup.
		/// </summary>
		public void Dispose() {
			if (CallbackReceiver != null) {
				UnityEngine.Object.Destroy(CallbackReceiver);
				Cleanup();
			}
		}
	}
	
	#region iOS
	#region UWebViewImplementationIOS
	
	/// <summary>
	/// The native functions are statically linked ("__Internal"). Init takes the receiver path and
	/// returns the handle used by every instance call.
	/// </summary>
	internal class UWebViewImplementationIOS : UWebView {
		[System.Runtime.InteropServices.DllImport("__Internal")] static extern IntPtr __PlayerIO_UWebView_IOS_Init(string gameObject);
		[System.Runtime.InteropServices.DllImport("__Internal")] static extern void __PlayerIO_UWebView_IOS_Navigate(IntPtr instance, string url);
		[System.Runtime.InteropServices.DllImport("__Internal")] static extern int __PlayerIO_UWebView_IOS_UpdateDisplay(IntPtr instance, int top, int left, int width, int height, bool webViewVisible, bool loadingVisible);
		[System.Runtime.InteropServices.DllImport("__Internal")] static extern string __PlayerIO_UWebView_IOS_GetCookies(string domain);
		[System.Runtime.InteropServices.DllImport("__Internal")] static extern void __PlayerIO_UWebView_IOS_RemoveAllCookies();
		[System.Runtime.InteropServices.DllImport("__Internal")] static extern void __PlayerIO_UWebView_IOS_Cleanup(IntPtr instance);
		IntPtr webview;
		
		public override string CommunicationMethod { get { return "uwebviewios"; } }
		
		public UWebViewImplementationIOS(GameObject parent = null) : base(parent) {
			webview = __PlayerIO_UWebView_IOS_Init(CallbackReceiverPath);
		}

		public override void Navigate(string url) {
			// A zero handle, which Cleanup sets and Init could return, turns Navigate and
			// UpdateDisplay into no-ops.
			if (webview != IntPtr.Zero) {
				__PlayerIO_UWebView_IOS_Navigate(webview, url);
			}
		}

		public override void UpdateDisplay(int top, int left, int width, int height, bool webViewVisible, bool loadingVisible) {
			if (webview != IntPtr.Zero) {
				__PlayerIO_UWebView_IOS_UpdateDisplay(webview, top, left, width, height, webViewVisible, loadingVisible);
			}
		}
		
		protected override void Cleanup() {
			__PlayerIO_UWebView_IOS_Cleanup(webview);
			webview = IntPtr.Zero;
		}
		
		public override Dictionary<string, string> GetCookies(string domain) {
			if (!domain.StartsWith("http")) {
				domain = "https://" + domain;
				if (!domain.EndsWith("/")) {
					domain = domain + "/";
				}
			}
			
			var result = __PlayerIO_UWebView_IOS_GetCookies(domain);
			return PlayerIOClient.Internal.Serializer.DecodeStringDictionary(result);
		}
		
		public override void RemoveAllCookies() {
			__PlayerIO_UWebView_IOS_RemoveAllCookies();
		}
	}
	#endregion
	#endregion
	
	#region Android
	#region UWebViewImplementationAndroidJSBridge
	
	/// <summary>
	/// Uses an AndroidJSBridge bound to a Java class, set up with the receiver path so Java events
	/// reach this instance.
	/// </summary>
	internal class UWebViewImplementationAndroidJSBridge : UWebView {
		private AndroidJSBridge webView;
		
		public override string CommunicationMethod { get { return "uwebviewandroidjsbridge"; } }
		
		public UWebViewImplementationAndroidJSBridge(GameObject parent = null) : base(parent) {
			webView = new AndroidJSBridge();
			webView.Setup("com.playerio.UWebView", CallbackReceiverPath);
		}

		public override void Navigate(string url) {
			// The bridge is null after Cleanup, so later calls are skipped.
			if (webView != null) {
				webView.Call("Navigate", url);
			}
		}

		public override void UpdateDisplay(int top, int left, int width, int height, bool webViewVisible, bool loadingVisible) {
			if (webView != null) {
				webView.Call("UpdateDisplay", top, left, width, height, webViewVisible, loadingVisible);
			}
		}
		
		protected override void Cleanup() {
			// Tells the Java side to release the view, then drops the bridge so Navigate and
			// UpdateDisplay become no-ops.
			webView.Call("Cleanup");
			webView = null;
		}
		
		public override Dictionary<string, string> GetCookies(string domain) {
			// Cookie calls are static calls on the Java class and do not use this instance's
			// bridge.
			var result = AndroidJSBridge.CallStatic<string>("com.playerio.UWebView", "GetCookies", domain);
			return PlayerIOClient.Internal.Serializer.DecodeStringDictionary(result);
		}
		
		public override void RemoveAllCookies() {
			AndroidJSBridge.CallStatic("com.playerio.UWebView", "RemoveAllCookies");
		}
	}
	#endregion
	#endregion
	
	#region Stub
	/// <summary>
	/// A do-nothing implementation: it reports "none", ignores navigation and display updates, and
	/// returns no cookies.
	/// </summary>
	internal class UWebViewImplementationFake : UWebView {
		public override string CommunicationMethod { get { return "none"; } }
		
		public UWebViewImplementationFake(GameObject parent) : base(parent) {}

		public override void Navigate(string url) {}
		public override void UpdateDisplay(int top, int left, int width, int height, bool webViewVisible, bool loadingVisible) {}
		
		protected override void Cleanup() { }
		
		public override Dictionary<string, string> GetCookies(string domain) {
			return new Dictionary<string, string>();
		}
		
		public override void RemoveAllCookies() {
		}
		
	}
	
	/// <summary>
	/// Stands in for a real page. It draws flat colored squares with IMGUI where the web view and
	/// loading indicator would be, and it replays a fixed sequence of page messages.
	/// </summary>
	internal class UWebViewImplementationTest : UWebView {
		private GameObject root;
		
		public override string CommunicationMethod { get { return "none"; } }
		
		private Rect rect;
		private bool webViewVisible;
		private bool loadingVisible;
		private Texture2D webViewTexture;
		private Texture2D loadingTexture;
		
		public UWebViewImplementationTest(GameObject parent) : base(parent) {
			root = new GameObject();
			webViewTexture = createTexture("bob", Color.green);
			loadingTexture = createTexture("bob", Color.gray);
		}
		
		public override void Navigate(string url) {
			// The url is ignored. The coroutine runs on the shared helper behaviour rather than on
			// the receiver.
			PlayerIOClient.Internal.MonoBehaviourHelper.Get().StartCoroutine(fakeSteps());
		}
		
		/// <summary>
		/// Sends, one second apart, the same message format DialogBox decodes: "loaded" at height
		/// 200, "resize" to height 800 (both with ratio 1), "loading", then "complete" with empty
		/// arguments.
		/// </summary>
		System.Collections.IEnumerator fakeSteps() {
			yield return new WaitForSeconds(1);
			Callback(Type.MessageFromPage, PlayerIOClient.Internal.Serializer.EncodeStringDictionary(new Dictionary<string, string> {
				{ "type", "loaded" },
				{ "arguments", PlayerIOClient.Internal.Serializer.EncodeStringDictionary(new Dictionary<string, string> {
					{ "width", "300" },
					{ "height", "200" },
					{ "devicePixelRatio", "1" }
				})}
			}));
			yield return new WaitForSeconds(1);
			Callback(Type.MessageFromPage, PlayerIOClient.Internal.Serializer.EncodeStringDictionary(new Dictionary<string, string> {
				{ "type", "resize" },
				{ "arguments", PlayerIOClient.Internal.Serializer.EncodeStringDictionary(new Dictionary<string, string> {
					{ "width", "500" },
					{ "height", "800" },
					{ "devicePixelRatio", "1" }
				})}
			}));
			yield return new WaitForSeconds(1);
			Callback(Type.MessageFromPage, PlayerIOClient.Internal.Serializer.EncodeStringDictionary(new Dictionary<string, string> {
				{ "type", "loading" },
				{ "arguments", PlayerIOClient.Internal.Serializer.EncodeStringDictionary(new Dictionary<string, string> {
				})}
			}));
			yield return new WaitForSeconds(1);
			Callback(Type.MessageFromPage, PlayerIOClient.Internal.Serializer.EncodeStringDictionary(new Dictionary<string, string> {
				{ "type", "complete" },
				{ "arguments", PlayerIOClient.Internal.Serializer.EncodeStringDictionary(new Dictionary<string, string> {
				})}
			}));
		}
		
		/// <summary>
		/// Only stores the values; OnGUI draws them on the next GUI pass.
		/// </summary>
		public override void UpdateDisplay(int top, int left, int width, int height, bool webViewVisible, bool loadingVisible) {
			rect = new Rect(left, top, width, height);
			this.webViewVisible = webViewVisible;
			this.loadingVisible = loadingVisible;
		}
		
		internal override void OnGUI() {
			// A lower GUI.depth draws in front, so this value puts the fake view above the dialog
			// frame drawn at -99999.
			GUI.depth = -999999999;
			
			if (webViewVisible) {
				GUI.DrawTexture(rect, webViewTexture);
			}
			
			if (loadingVisible) {
				// A 20x20 square centered in the stored rectangle.
				GUI.DrawTexture(new Rect(rect.x + rect.width / 2f - 10, rect.y + rect.height / 2f - 10, 20, 20), loadingTexture);
			}
		}
		
		/// <summary>
		/// Fills a 10x10 texture with one color. Apply uploads the pixels so they can be drawn.
		/// </summary>
		private Texture2D createTexture(string name, Color color) {
		
			int width = 10;
			int height = 10;
		
	        Texture2D texture = new Texture2D(width, height);
	        for (int y = 0; y != texture.width; ++y) {
	            for (int x = 0; x != texture.height; ++x) {
	                texture.SetPixel(y, x, color);
	            }
	        }
	        texture.Apply();
			return texture;
		}
		
		/// <summary>
		/// Releases the objects this implementation created, beyond the receiver that Dispose
		/// destroys.
		/// </summary>
		protected override void Cleanup() {
			UnityEngine.Object.Destroy(root);
			UnityEngine.Object.Destroy(webViewTexture);
			UnityEngine.Object.Destroy(loadingTexture);
		}
		
		public override Dictionary<string, string> GetCookies(string domain) {
			return new Dictionary<string, string>();
		}
		
		public override void RemoveAllCookies() {
		}
		
	}
	
	
	#endregion
}

/// <summary>
/// Receives native events on the object at CallbackReceiverPath and forwards them to Owner. The
/// public one-string-argument methods match Unity's send-message-by-name form, so renaming them
/// changes which calls arrive.
/// </summary>
public class __PlayerIO_UWebView_CallbackReceiver : MonoBehaviour {
	internal PlayerIOClient.Internal.UWebView Owner;
	
	public void UWebViewLoaded(string message) {
		Owner.TriggerEvent(PlayerIOClient.Internal.UWebView.Type.PageLoaded, message);
	}
	
	public void UWebViewMessage(string message) {
		Owner.TriggerEvent(PlayerIOClient.Internal.UWebView.Type.MessageFromPage, message);
	}
	
	/// <summary>
	/// Runs every frame. It relies on Owner, which the base constructor sets right after adding
	/// this component.
	/// </summary>
	public void Update() {
		Owner.OnUpdate();
	}
	
	public void OnGUI() {
		Owner.OnGUI();
	}
}
