// Stand-in for the game backend's HTTP API: answers the client library's calls by method id from data in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading;
using PlayerIOClient;
using PlayerIOClient.Internal;
using M = PlayerIOClient.Internal.ApiChannel;

namespace GameServer {
	public partial class Backend {
		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<int, Func<string, Stream, IProtoMessage>> handlers = new Dictionary<int, Func<string, Stream, IProtoMessage>>();
		private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
		private readonly object sync = new object();
		private readonly string usersFile;
		public readonly RoomServer Rooms;
		public readonly List<Notification> SentNotifications = new List<Notification>();
		public readonly List<string> ErrorLog = new List<string>();
		/// <summary>When set, endpoint registrations and sent notifications are also written here (the standalone server sets the console).</summary>
		public TextWriter Log;

		public Backend(int apiPort, int roomPort, string usersFile) {
			this.usersFile = usersFile;
			// Listens only on the loopback address, so only clients on this machine reach it,
			// unlike the hosted backend, which is reached over the network.
			listener.Prefixes.Add("http://127.0.0.1:" + apiPort + "/api/");
			Rooms = new RoomServer(this, roomPort);
			SignIn();
			Database();
			RoomCalls();
			Messaging();
			Billing();
			Social();
			Cluster();
		}

		public void Start() {
			listener.Start();
			Rooms.Start();
			new Thread(serve) { IsBackground = true }.Start();
		}

		public void Stop() {
			listener.Stop();
			Rooms.Stop();
		}

		/// <summary>Registers the answer to a method: it gets the caller's user id (null before sign-in) and the request.</summary>
		private void On<A, O>(int methodId, Func<string, A, O> handler) where A : IProtoMessage, new() where O : IProtoMessage {
			handlers[methodId] = (userId, body) => handler(userId, ProtoSerializer.Deserialize<A>(body));
		}

		private void serve() {
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = listener.GetContext();
				} catch {
					return;
				}
				ThreadPool.QueueUserWorkItem(state => answer(context));
			}
		}

		private void answer(HttpListenerContext context) {
			MemoryStream reply = new MemoryStream();
			try {
				int methodId = int.Parse(context.Request.Url.Segments[context.Request.Url.Segments.Length - 1]);
				Func<string, Stream, IProtoMessage> handler;
				if (!handlers.TryGetValue(methodId, out handler)) throw new PlayerIOError(ErrorCode.UnsupportedMethod, "Unknown method " + methodId);
				IProtoMessage output;
				lock (sync) {
					string userId;
					tokens.TryGetValue(context.Request.Headers["playertoken"] ?? "", out userId);
					output = handler(userId, context.Request.InputStream);
				}
				reply.WriteByte(1);
				ProtoSerializer.Serialize(reply, output);
			} catch (PlayerIORegistrationError e) {
				reply.SetLength(0);
				reply.WriteByte(0);
				ProtoSerializer.Serialize(reply, new M.RegistrationErrorOutput { ErrorCode = (int)e.ErrorCode, Message = e.Message, UsernameError = e.UsernameError, PasswordError = e.PasswordError, EmailError = e.EmailError, CaptchaError = e.CaptchaError });
			} catch (Exception e) {
				PlayerIOError error = e as PlayerIOError ?? new PlayerIOError(ErrorCode.InternalError, e.Message);
				reply.SetLength(0);
				reply.WriteByte(0);
				ProtoSerializer.Serialize(reply, new M.ErrorOutput { ErrorCode = (int)error.ErrorCode, Message = error.Message });
			}
			context.Response.OutputStream.Write(reply.ToArray(), 0, (int)reply.Length);
			context.Response.Close();
		}

		private static string Require(string userId) {
			if (userId == null) throw new PlayerIOError(ErrorCode.AccessDenied, "Sign in first");
			return userId;
		}

		private string NewToken(string userId) {
			string token = Guid.NewGuid().ToString("N");
			tokens[token] = userId;
			return token;
		}

		/// <summary>The users file's user whose field (e.g. "token", "id") has this value, or null.</summary>
		public JsonNode FacebookUser(string field, string value) {
			if (usersFile == null || value == null) return null;
			foreach (JsonNode user in JsonNode.Parse(File.ReadAllText(usersFile))["users"].AsArray()) {
				if ((string)user[field] == value) return user;
			}
			return null;
		}
	}
}
