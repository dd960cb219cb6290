/*
 * On an iPhone player, runs a native install check once per process and calls back when it
 * answers. On other platforms, or once a check has finished, the callback runs at once. StartCheck
 * creates a persistent GameObject carrying this component and passes its hierarchy path to the
 * native function. Done then destroys that object and runs the stored callback.
 */
using PlayerIOClient.Internal;
using System;

using UnityEngine;
using System.Net.Sockets;

namespace PlayerIOClient
{
	public class __PlayerIO_PlayLinkInstallCheck : MonoBehaviour
	{
		Callback callback;
		/// <summary>
		/// Set only in Done, so calls made before the native side answers each start their own
		/// check.
		/// </summary>
		static bool doneCheck;

		internal static void StartCheck(Callback callback)
		{
			if (doneCheck || Application.platform != RuntimePlatform.IPhonePlayer) { callback(); return; }

			var go = new GameObject("PlayerIO-" + Guid.NewGuid().ToString().Replace("-", ""));
			DontDestroyOnLoad(go);
			go.AddComponent(typeof(__PlayerIO_PlayLinkInstallCheck));
			go.GetComponent<__PlayerIO_PlayLinkInstallCheck>().callback = callback;

			var tmp = go; var path = "/" + tmp.name;
			while (tmp.transform.parent != null) { tmp = tmp.transform.parent.gameObject; path = "/" + tmp.name + path; }

			__PlayerIO_PlayLink_InstallCheck(path);
		}

		[System.Runtime.InteropServices.DllImport ("__Internal")]
		static extern void __PlayerIO_PlayLink_InstallCheck (string callbackReceiverPath);

		public void Done(String input)
		{
			UnityEngine.Object.Destroy(gameObject);
			doneCheck = true;

			callback();
		}
	}
}
