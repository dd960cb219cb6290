/*
 * Builds and parses the room wire format. GetBytes writes a 4-byte big-endian body length, then
 * the type as a length-prefixed UTF-8 string and a 4-byte value count. Each value follows a kind
 * byte from 0 (string) to 8 (byte array). Read reverses this on a growing receive buffer, taking
 * one whole frame at a time. Connection uses GetBytes to send and Read to split what it receives.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PlayerIOClient.Internal;

namespace PlayerIOClient {
	/// <summary>
	/// A room message: a type and a list of values. On the wire it is one frame: its length, then
	/// the type, the value count and each value after a byte that gives its kind.
	/// </summary>
	public class Message {
		public readonly string Type;
		private readonly List<object> values = new List<object>();

		public Message(string type, params object[] values) {
			this.Type = type;
			this.values.AddRange(values);
		}

		public int Count { get { return values.Count; } }

		public object this[uint index] { get { return values[(int)index]; } }

		public void Add(object value) { values.Add(value); }

		/// <summary>
		/// Example: Message("join", "k") has a body of 8 bytes for "join", 4 for the count and 1 +
		/// 5 for the string value, 18 in all, so the frame is 22 bytes.
		/// </summary>
		public byte[] GetBytes() {
			List<byte> body = new List<byte>();
			writeString(body, Type);
			body.AddRange(BigEndian.GetBytes(values.Count));
			foreach (object value in values) {
				// Kinds are 0 string, 1 int, 2 uint, 3 long, 4 ulong, 5 float, 6 double, 7 bool as
				// one byte, and 8 byte array with a 4-byte length. Any other type, null included,
				// throws.
				if (value is string) { body.Add(0); writeString(body, (string)value); }
				else if (value is int) { body.Add(1); body.AddRange(BigEndian.GetBytes((int)value)); }
				else if (value is uint) { body.Add(2); body.AddRange(BigEndian.GetBytes((uint)value)); }
				else if (value is long) { body.Add(3); body.AddRange(BigEndian.GetBytes((long)value)); }
				else if (value is ulong) { body.Add(4); body.AddRange(BigEndian.GetBytes((ulong)value)); }
				else if (value is float) { body.Add(5); body.AddRange(BigEndian.GetBytes((float)value)); }
				else if (value is double) { body.Add(6); body.AddRange(BigEndian.GetBytes((double)value)); }
				else if (value is bool) { body.Add(7); body.Add((bool)value ? (byte)1 : (byte)0); }
				else if (value is byte[]) { body.Add(8); body.AddRange(BigEndian.GetBytes(((byte[])value).Length)); body.AddRange((byte[])value); }
				else throw new ArgumentException("A message cannot carry a value of type " + (value == null ? "null" : value.GetType().Name));
			}
			List<byte> frame = new List<byte>(BigEndian.GetBytes(body.Count));
			frame.AddRange(body);
			return frame.ToArray();
		}

		/// <summary>Takes one whole frame off the front of the buffer; null while it is incomplete.</summary>
		public static Message Read(List<byte> buffer) {
			if (buffer.Count < 4) return null;
			// Parsing works on this copy, so the frame can be removed from the buffer first.
			byte[] data = buffer.ToArray();
			int length = BigEndian.ToInt32(data, 0, 4);
			// The 4-byte length counts only the body, so a whole frame needs 4 + length bytes.
			if (buffer.Count < 4 + length) return null;
			// Removing just this frame leaves any bytes after it in the buffer for the next call.
			buffer.RemoveRange(0, 4 + length);
			int pos = 4;
			Message message = new Message(readString(data, ref pos));
			int count = BigEndian.ToInt32(data, pos, 4);
			pos += 4;
			for (int i = 0; i < count; i++) {
				byte kind = data[pos++];
				switch (kind) {
					case 0: message.Add(readString(data, ref pos)); continue;
					case 7: message.Add(data[pos++] != 0); continue;
					case 8:
						int n = BigEndian.ToInt32(data, pos, 4);
						byte[] bytes = new byte[n];
						System.Array.Copy(data, pos + 4, bytes, 0, n);
						message.Add(bytes);
						pos += 4 + n;
						continue;
				}
				// The remaining kinds have fixed sizes: 4 bytes for int, uint and float, and 8 for
				// long, ulong and double.
				int size = (kind == 1 || kind == 2 || kind == 5) ? 4 : 8;
				switch (kind) {
					case 1: message.Add(BigEndian.ToInt32(data, pos, 4)); break;
					case 2: message.Add(BigEndian.ToUInt32(data, pos, 4)); break;
					case 3: message.Add(BigEndian.ToInt64(data, pos, 8)); break;
					case 4: message.Add(BigEndian.ToUInt64(data, pos, 8)); break;
					case 5: message.Add(BigEndian.ToSingle(data, pos, 4)); break;
					case 6: message.Add(BigEndian.ToDouble(data, pos, 8)); break;
					default: throw new FormatException("Unknown value kind " + kind);
				}
				pos += size;
			}
			return message;
		}

		/// <summary>
		/// The length prefix counts UTF-8 bytes, not characters, so "é" is written with length 2.
		/// </summary>
		private static void writeString(List<byte> body, string text) {
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			body.AddRange(BigEndian.GetBytes(bytes.Length));
			body.AddRange(bytes);
		}

		private static string readString(byte[] data, ref int pos) {
			int n = BigEndian.ToInt32(data, pos, 4);
			string text = Encoding.UTF8.GetString(data, pos + 4, n);
			pos += 4 + n;
			return text;
		}

		public override string ToString() {
			return Type + "[" + string.Join(", ", values) + "]";
		}
	}
}
