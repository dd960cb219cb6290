// Stand-in for the Android device's web view bridge: there is no device here, so it records the
// calls made to it and answers static calls with nothing.
using System.Collections.Generic;

public class AndroidJSBridge {
	public static readonly List<string> Calls = new List<string>();

	public void Setup(string className, string callbackReceiverPath) {
		Calls.Add("Setup " + className + " " + callbackReceiverPath);
	}

	public void Call(string method, params object[] args) {
		Calls.Add(method + " " + string.Join(",", args));
	}

	public static T CallStatic<T>(string className, string method, params object[] args) {
		Calls.Add(className + "." + method);
		return default(T);
	}

	public static void CallStatic(string className, string method, params object[] args) {
		Calls.Add(className + "." + method);
	}
}
