// Stand-in for the game backend: the room registry of the API and the room server on loopback.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PlayerIOClient;
using PlayerIOClient.Internal;
using M = PlayerIOClient.Internal.ApiChannel;

namespace GameServer {
	public partial class Backend {
		private class Room {
			public string Id, RoomType;
			public bool Visible;
			public int OnlineUsers;
			public Dictionary<string, string> Data;
		}
		private readonly Dictionary<string, Room> rooms = new Dictionary<string, Room>();
		private readonly Dictionary<string, string> joinKeys = new Dictionary<string, string>();
		private int nextRoom;

		private void RoomCalls() {
			On<M.CreateRoomArgs, M.CreateRoomOutput>(21, (u, a) => new M.CreateRoomOutput { RoomId = CreateRoom(Require(u), a.RoomId, a.RoomType, a.Visible, a.RoomData).Id });
			On<M.JoinRoomArgs, M.JoinRoomOutput>(24, (u, a) => {
				Room room;
				if (!rooms.TryGetValue(a.RoomId ?? "", out room)) throw new PlayerIOError(ErrorCode.NotFound, "No room " + a.RoomId);
				// The endpoint is always this process's own room server on loopback. A join never
				// raises the room's OnlineUsers; only the UserLeftRoom report below sets it,
				// whereas the real service counts the players in each room.
				return new M.JoinRoomOutput { JoinKey = JoinKey(Require(u)), Endpoints = Endpoints() };
			});
			On<M.CreateJoinRoomArgs, M.CreateJoinRoomOutput>(27, (u, a) => {
				Room room;
				if (a.RoomId == null || !rooms.TryGetValue(a.RoomId, out room)) room = CreateRoom(Require(u), a.RoomId, a.RoomType, a.Visible, a.RoomData);
				return new M.CreateJoinRoomOutput { RoomId = room.Id, JoinKey = JoinKey(Require(u)), Endpoints = Endpoints() };
			});
			On<M.ListRoomsArgs, M.ListRoomsOutput>(30, (u, a) => {
				List<M.RoomInfoEntry> found = new List<M.RoomInfoEntry>();
				foreach (Room room in rooms.Values) {
					if (room.Visible && room.RoomType == a.RoomType) found.Add(new M.RoomInfoEntry { Id = room.Id, RoomType = room.RoomType, OnlineUsers = room.OnlineUsers, RoomData = Converter.Convert(room.Data) });
				}
				found = found.GetRange(Math.Min(a.ResultOffset, found.Count), Math.Max(0, found.Count - a.ResultOffset));
				return new M.ListRoomsOutput { Rooms = a.ResultLimit > 0 && found.Count > a.ResultLimit ? found.GetRange(0, a.ResultLimit) : found };
			});
			On<M.UserLeftRoomArgs, M.UserLeftRoomOutput>(40, (u, a) => {
				Room room = FindRoom(a.ExtendedRoomId);
				room.OnlineUsers = a.NewPlayerCount;
				if (a.Closed) rooms.Remove(room.Id);
				return new M.UserLeftRoomOutput();
			});
			On<M.UpdateRoomArgs, M.UpdateRoomOutput>(53, (u, a) => {
				Room room = FindRoom(a.ExtendedRoomId);
				room.Visible = a.Visible != 0;
				if (a.RoomData != null) room.Data = Converter.Convert(a.RoomData);
				return new M.UpdateRoomOutput();
			});
		}

		private Room CreateRoom(string userId, string id, string roomType, bool visible, List<M.KeyValue> data) {
			if (id != null && rooms.ContainsKey(id)) throw new PlayerIOError(ErrorCode.InvalidArgument, "The room " + id + " exists");
			Room room = new Room { Id = id ?? ("room" + nextRoom++), RoomType = roomType, Visible = visible, Data = Converter.Convert(data) };
			return rooms[room.Id] = room;
		}

		private Room FindRoom(string id) {
			Room room;
			if (!rooms.TryGetValue(id ?? "", out room)) throw new PlayerIOError(ErrorCode.NotFound, "No room " + id);
			return room;
		}

		private string JoinKey(string userId) {
			string key = Guid.NewGuid().ToString("N");
			joinKeys[key] = userId;
			return key;
		}

		private List<M.ServerEndpoint> Endpoints() {
			return new List<M.ServerEndpoint> { new M.ServerEndpoint { Address = "127.0.0.1", Port = Rooms.Port } };
		}

		/// <summary>The user a join key was given to; each key serves one join.</summary>
		public string TakeJoinKey(string key) {
			lock (sync) {
				string userId;
				if (key == null || !joinKeys.TryGetValue(key, out userId)) return null;
				joinKeys.Remove(key);
				return userId;
			}
		}

		/// <summary>Stores one level's result fields in the player's object under "levels" / "level".</summary>
		public void SaveLevel(string userId, int level, Dictionary<string, object> fields) {
			lock (sync) {
				M.BigDBObject o = PlayerObject(userId);
				M.ObjectProperty levels = o.Properties.Find(p => p.Name == "levels");
				Dictionary<string, object> all = levels == null ? new Dictionary<string, object>() : (Dictionary<string, object>)Plain(levels.Value);
				all[level.ToString()] = fields;
				Set(o, "levels", Stored(all));
				o.Version = (int.Parse(o.Version) + 1).ToString();
			}
		}

		/// <summary>The result fields a player stored, by level.</summary>
		public Dictionary<string, object> LoadLevels(string userId) {
			lock (sync) {
				M.BigDBObject o = Find(PlayerObjects, userId);
				M.ObjectProperty levels = o == null ? null : o.Properties.Find(p => p.Name == "levels");
				return levels == null ? new Dictionary<string, object>() : (Dictionary<string, object>)Plain(levels.Value);
			}
		}
	}

	/// <summary>
	/// The room server: a client joins with a join key, then sends "saveLevelData" and
	/// "getPlayersData" as the game's room code expects (field names, "#", values).
	/// </summary>
	public class RoomServer {
		private readonly Backend backend;
		private readonly TcpListener listener;
		private readonly List<Socket> clients = new List<Socket>();
		public readonly int Port;

		public RoomServer(Backend backend, int port) {
			this.backend = backend;
			this.listener = new TcpListener(IPAddress.Loopback, port);
			this.Port = port;
		}

		public void Start() {
			listener.Start();
			new Thread(() => {
				while (true) {
					Socket socket;
					try {
						socket = listener.AcceptSocket();
					} catch {
						return;
					}
					lock (clients) clients.Add(socket);
					new Thread(() => serve(socket)) { IsBackground = true }.Start();
				}
			}) { IsBackground = true }.Start();
		}

		public void Stop() {
			listener.Stop();
			DropAll();
		}

		/// <summary>Closes every player's connection, as a crashed or restarted room would.</summary>
		public void DropAll() {
			lock (clients) {
				foreach (Socket socket in clients) socket.Close();
				clients.Clear();
			}
		}

		private void serve(Socket socket) {
			List<byte> buffer = new List<byte>();
			byte[] chunk = new byte[4096];
			string userId = null;
			try {
				while (true) {
					int n = socket.Receive(chunk);
					if (n == 0) break;
					for (int i = 0; i < n; i++) buffer.Add(chunk[i]);
					Message message;
					while ((message = Message.Read(buffer)) != null) {
						if (userId == null) {
							userId = message.Type == "join" && message.Count > 0 ? backend.TakeJoinKey(message[0] as string) : null;
							socket.Send(new Message("playerio.joinresult", userId != null, userId != null ? "" : "Unknown join key").GetBytes());
							if (userId == null) return;
						} else {
							Message reply = answer(userId, message);
							if (reply != null) socket.Send(reply.GetBytes());
						}
					}
				}
			} catch (Exception) {
			} finally {
				lock (clients) clients.Remove(socket);
				socket.Close();
			}
		}

		private Message answer(string userId, Message message) {
			int delimiter = 0;
			while (delimiter < message.Count && !"#".Equals(message[(uint)delimiter])) delimiter++;
			if (message.Type == "saveLevelData") {
				// names..., "#", values... in the same order; the "level" name gives the level.
				Dictionary<string, object> fields = new Dictionary<string, object>();
				for (int i = 0; i < delimiter; i++) fields[(string)message[(uint)i]] = message[(uint)(delimiter + 1 + i)];
				int level = Convert.ToInt32(fields["level"]);
				fields.Remove("level");
				backend.SaveLevel(userId, level, fields);
				return new Message("saveLevelData");
			}
			if (message.Type == "getPlayersData") {
				// level (-1 for every level), player ids..., "#", field names (none for all); the
				// reply has a record per stored result: names, "#", values, "#".
				int level = (int)message[0];
				string[] fields = new string[message.Count - delimiter - 1];
				for (int f = 0; f < fields.Length; f++) fields[f] = (string)message[(uint)(delimiter + 1 + f)];
				Message reply = new Message("getPlayersData");
				for (int i = 1; i < delimiter; i++) {
					string playerId = (string)message[(uint)i];
					foreach (KeyValuePair<string, object> result in backend.LoadLevels(playerId)) {
						if (level >= 0 && result.Key != level.ToString()) continue;
						Dictionary<string, object> stored = (Dictionary<string, object>)result.Value;
						List<object> names = new List<object> { "level", "playerId" };
						List<object> values = new List<object> { int.Parse(result.Key), playerId };
						foreach (KeyValuePair<string, object> field in stored) {
							if (delimiter + 1 == message.Count || Array.IndexOf(fields, field.Key) >= 0) {
								names.Add(field.Key);
								values.Add(field.Value);
							}
						}
						foreach (object name in names) reply.Add(name);
						reply.Add("#");
						foreach (object value in values) reply.Add(value);
						reply.Add("#");
					}
				}
				return reply;
			}
			return null;
		}
	}
}
