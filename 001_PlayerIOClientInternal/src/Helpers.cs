/*
 * Holds small shared pieces of the client library. A hidden Unity object's component starts
 * coroutines on the frame loop. A codec turns string dictionaries into escaped
 * "key=value&key=value" text and back. A frame type names a slice of a byte array. The helper is
 * built on first use and kept across scene loads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace PlayerIOClient.Internal {
	/// <summary>One hidden object whose behaviour runs the library's coroutines on the frame loop.</summary>
	public class MonoBehaviourHelper : MonoBehaviour {
		private static MonoBehaviourHelper instance;

		public static MonoBehaviourHelper Get() {
			// Unity's null check also reports a destroyed helper as null, so a new one is built in
			// that case.
			if (instance == null) {
				GameObject go = new GameObject("_PlayerIO");
				UnityEngine.Object.DontDestroyOnLoad(go);
				instance = go.AddComponent<MonoBehaviourHelper>();
			}
			return instance;
		}
	}

	/// <summary>String dictionaries as "key=value&amp;key=value" text, each part escaped.</summary>
	public static class Serializer {
		public static string EncodeStringDictionary(Dictionary<string, string> values) {
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in values) {
				if (text.Length > 0) text.Append('&');
				text.Append(Uri.EscapeDataString(pair.Key)).Append('=').Append(Uri.EscapeDataString(pair.Value ?? ""));
			}
			return text.ToString();
		}

		public static Dictionary<string, string> DecodeStringDictionary(string text) {
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (string.IsNullOrEmpty(text)) return values;
			foreach (string part in text.Split('&')) {
				// Splits at the first '=', so "a=b=c" gives key "a" and value "b=c". A part with
				// no '=' maps to an empty value, and a repeated key keeps its last value.
				int eq = part.IndexOf('=');
				if (eq < 0) values[Uri.UnescapeDataString(part)] = "";
				else values[Uri.UnescapeDataString(part.Substring(0, eq))] = Uri.UnescapeDataString(part.Substring(eq + 1));
			}
			return values;
		}
	}

	class Framing {
		/// <summary>A slice of a byte array waiting to be sent.</summary>
		public class Frame {
			public readonly byte[] Array;
			public readonly int Start;
			public readonly int Count;
			public Frame(byte[] array, int start, int count) {
				this.Array = array;
				this.Start = start;
				this.Count = count;
			}
			public Frame(byte[] array) : this(array, 0, array.Length) { }
		}
	}
}
