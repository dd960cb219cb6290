using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// Incremental HTTP request reader. AddBytes can be called once per read. It returns true once
	/// the headers are complete, plus 8 body bytes when sec-websocket-key1 is present.
	/// </summary>
	class HttpRequestReader {
		private bool done = false;
		public string Resource;
		public MemoryStream Body;
		private int state;

		MemoryStream leftover;

		public Dictionary<string, string> Headers = new Dictionary<string, string>();

		public bool AddBytes(byte[] buffer, int start, int count) {
			// Unparsed bytes from the last call come first, so a line split across reads is read
			// whole.
			if (leftover != null) {
				leftover.Write(buffer, start, count);
				buffer = leftover.ToArray();
				start = 0;
				count = buffer.Length;
			}
			while (!done) {
				switch (state) {
					case 0:
						string firstLine = readline(buffer, ref start, ref count);
						if (firstLine != null) {
							// The second space-separated token: "GET /chat HTTP/1.1" gives
							// "/chat". A line with no space gives no resource.
							string[] tokens = firstLine.Split(' ');
							Resource = tokens.Length > 1 ? tokens[1] : null;
							state = 1;
						} else {
							leftover = new MemoryStream(count);
							leftover.Write(buffer, start, count);
							return false;
						}
						break;
					case 1:
						string header = readline(buffer, ref start, ref count);
						if (header == null) {
							leftover = new MemoryStream(count);
							leftover.Write(buffer, start, count);
							return false;
						}
						else if (header == "") {
							state = 2;
						} else {
							var pos = header.IndexOf(":");
							// Names are lowercased, and the value skips the two chars ": ", so
							// "Host: a" gives "a" and "Host:" gives "". A repeated name keeps its
							// last value; a line with no colon is skipped.
							if (pos >= 0)
								Headers[header.Substring(0, pos).ToLower()] = header.Substring(Math.Min(pos + 2, header.Length));
						}
						break;
					case 2:
						if (Headers.ContainsKey("sec-websocket-key1")) {
							if (count >= 8) {
								Body = new MemoryStream(8);
								Body.Write(buffer, start, 8);
								Body.Position = 0;
								return true;
							} else {
								leftover = new MemoryStream(count);
								leftover.Write(buffer, start, count);
								return false;
							}
						} else {
							return true;
						}
				}
			}
			return done;
		}

		private string readline(byte[] buffer, ref int start, ref int count) {
			// Finds CR LF and returns the line without it, moving start past it.
			for (int i = start + count, j = start + 1; j < i; j++)
				if (buffer[j - 1] == 13 && buffer[j] == 10) {
					var s = Encoding.UTF8.GetString(buffer, start, j - start - 1);
					start = j + 1;
					count = i - start;
					return s;
				}
			return null;
		}
	}
}
