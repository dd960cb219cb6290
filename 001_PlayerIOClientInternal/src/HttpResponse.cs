/*
 * Holds an HTTP reply's body, status, content type and headers, and defaults to 200 OK.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	class HttpResponse {
		public byte[] Content = null;
		public int StatusCode = 200;
		public string StatusText = "OK";
		public string ContentType = "text/text";
		public Dictionary<string, string> Headers = new Dictionary<string,string>();
	}
}
