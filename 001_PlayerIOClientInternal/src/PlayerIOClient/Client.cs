/*
 * Public entry to a session. QuickConnect signs a player in over a fresh HttpChannel, stores the
 * reply's token on that channel and hands back a Client. The Client's BigDB, Notifications and
 * Multiplayer parts all call through that channel. Replies arrive in callbacks and are turned into
 * public types here: stored objects into DatabaseObject trees, endpoint lists into
 * NotificationEndpoint arrays, and a room reply into a Connection. Notifications keeps the version
 * from its last reply and sends it with the next request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient {
	public static class PlayerIO {
		public static readonly QuickConnect QuickConnect = new QuickConnect();
	}

	public class QuickConnect {
		/// <summary>Signs in with a Facebook access token (method 418) on a channel of its own.</summary>
		public void FacebookOAuthConnect(string gameId, string accessToken, string partnerId, List<string> playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback) {
			// A new channel for each sign-in keeps this player's token apart from the shared
			// channel that GetChannel returns and from other clients.
			new FacebookConnect { Channel = new HttpChannel(), GameId = gameId, AccessToken = accessToken, PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments }.CallAsync(successCallback, errorCallback);
		}

		private class FacebookConnect : Internal.PlayerIOChannel.FacebookOAuthConnectCall<Client> {
			public override Client Convert(Internal.PlayerIOChannel.FacebookOAuthConnectOutput output) {
				// The token is set before the Client exists, so every call its parts make carries
				// it.
				Channel.Token = output.Token;
				return new Client(Channel, output.UserId);
			}
		}
	}

	/// <summary>A signed-in player's session; every call goes through its channel with the player's token.</summary>
	public class Client {
		public readonly string ConnectUserId;
		public readonly BigDB BigDB;
		public readonly Notifications Notifications;
		public readonly Multiplayer Multiplayer;

		/// <summary>
		/// All three parts share the one channel, and with it the token.
		/// </summary>
		internal Client(ApiChannel channel, string userId) {
			this.ConnectUserId = userId;
			this.BigDB = new BigDB(channel);
			this.Notifications = new Notifications(channel);
			this.Multiplayer = new Multiplayer(channel);
		}
	}

	public class BigDB {
		private readonly ApiChannel channel;
		internal BigDB(ApiChannel channel) { this.channel = channel; }

		public void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback = null) {
			channel.LoadMyPlayerObject(delegate(ApiChannel.BigDBObject o) { successCallback(new DatabaseObject(o.Properties)); }, errorCallback);
		}
	}

	/// <summary>A stored object: its properties by name; nested objects are DatabaseObjects, arrays object[].</summary>
	public class DatabaseObject : IEnumerable<KeyValuePair<string, object>> {
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		internal DatabaseObject(List<ApiChannel.ObjectProperty> list) {
			if (list != null) {
				// A repeated property name keeps its last value.
				foreach (ApiChannel.ObjectProperty p in list) properties[p.Name] = valueOf(p.Value);
			}
		}

		public object this[string property] {
			get {
				object value;
				// A missing property leaves value at null, so reading an absent name returns null
				// rather than throwing.
				properties.TryGetValue(property, out value);
				return value;
			}
		}

		public IEnumerator<KeyValuePair<string, object>> GetEnumerator() { return properties.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		private static object valueOf(ApiChannel.ValueObject v) {
			switch (v.ValueType) {
				case ApiChannel.ValueObjectType.String: return v.String;
				case ApiChannel.ValueObjectType.Int: return v.Int;
				case ApiChannel.ValueObjectType.UInt: return v.UInt;
				case ApiChannel.ValueObjectType.Long: return v.Long;
				case ApiChannel.ValueObjectType.Bool: return v.Bool;
				case ApiChannel.ValueObjectType.Float: return v.Float;
				case ApiChannel.ValueObjectType.Double: return v.Double;
				case ApiChannel.ValueObjectType.ByteArray: return v.ByteArray;
				// The stored value is milliseconds since the Unix epoch, returned as a UTC
				// DateTime.
				case ApiChannel.ValueObjectType.DateTime: return DateTimeOffset.FromUnixTimeMilliseconds(v.DateTime).UtcDateTime;
				case ApiChannel.ValueObjectType.Array:
					// Items go to the slot their Index names, not to their list position; a
					// missing list gives an empty array.
					List<ApiChannel.ArrayProperty> items = v.ArrayProperties ?? new List<ApiChannel.ArrayProperty>();
					object[] array = new object[items.Count];
					foreach (ApiChannel.ArrayProperty e in items) array[e.Index] = valueOf(e.Value);
					return array;
				// Any other value type is read as a nested object, which has no properties when
				// its list is null.
				default: return new DatabaseObject(v.ObjectProperties);
			}
		}
	}

	public class NotificationEndpoint {
		public string Type;
		public string Identifier;
		public Dictionary<string, string> Configuration;
		public bool Enabled;
	}

	public class Notifications {
		private readonly ApiChannel channel;
		/// <summary>
		/// Version of the endpoint list from the last reply; it is null until the first reply and
		/// is sent back with each refresh or registration.
		/// </summary>
		private string version;
		public NotificationEndpoint[] MyEndpoints = new NotificationEndpoint[0];

		internal Notifications(ApiChannel channel) { this.channel = channel; }

		public void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.NotificationsRefresh(version, delegate(ApiChannel.NotificationsRefreshOutput r) { update(r.Version, r.Endpoints, successCallback); }, errorCallback);
		}

		public void RegisterEndpoint(string endpointType, string identifier, Dictionary<string, string> configuration, bool enabled, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			ApiChannel.NotificationsEndpoint endpoint = new ApiChannel.NotificationsEndpoint { Type = endpointType, Identifier = identifier, Configuration = Converter.Convert(configuration), Enabled = enabled };
			// Method 216 registers this one endpoint, and the reply's version and full endpoint
			// list then replace the local ones.
			channel.Call<ApiChannel.NotificationsRegisterEndpointsArgs, ApiChannel.NotificationsRegisterEndpointsOutput, PlayerIOError>(216, new ApiChannel.NotificationsRegisterEndpointsArgs { LastVersion = version, Endpoints = new List<ApiChannel.NotificationsEndpoint> { endpoint } },
				delegate(ApiChannel.NotificationsRegisterEndpointsOutput r) { update(r.Version, r.Endpoints, successCallback); }, errorCallback);
		}

		public void Send(Notification[] notifications, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.NotificationsSend(new List<Notification>(notifications), successCallback, errorCallback);
		}

		/// <summary>
		/// Replaces the version and the whole endpoint array, so endpoints the reply leaves out
		/// disappear; a null list gives an empty array.
		/// </summary>
		private void update(string newVersion, List<ApiChannel.NotificationsEndpoint> endpoints, Callback successCallback) {
			version = newVersion;
			List<NotificationEndpoint> mine = new List<NotificationEndpoint>();
			if (endpoints != null) {
				foreach (ApiChannel.NotificationsEndpoint e in endpoints) {
					mine.Add(new NotificationEndpoint { Type = e.Type, Identifier = e.Identifier, Configuration = Converter.Convert(e.Configuration), Enabled = e.Enabled });
				}
			}
			MyEndpoints = mine.ToArray();
			if (successCallback != null) successCallback();
		}
	}

	public class Multiplayer {
		private readonly ApiChannel channel;
		/// <summary>When set, rooms are joined on this server instead of the one the reply names.</summary>
		public ServerEndpoint DevelopmentServer;

		internal Multiplayer(ApiChannel channel) { this.channel = channel; }

		public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
			// Reading DevelopmentServer once means that a change made while the call is in flight
			// does not alter where this join goes.
			ServerEndpoint development = DevelopmentServer;
			channel.CreateJoinRoom(roomId, roomType, visible, roomData, joinData, development != null, delegate(ApiChannel.CreateJoinRoomOutput r) {
				// Without a development server, the first endpoint in the reply is used.
				ServerEndpoint endpoint = development ?? new ServerEndpoint(r.Endpoints[0].Address, r.Endpoints[0].Port);
				Connection.Join(endpoint, r.JoinKey, successCallback, errorCallback);
			}, errorCallback);
		}
	}

	public class ServerEndpoint {
		public readonly string Address;
		public readonly int Port;
		public ServerEndpoint(string address, int port) {
			this.Address = address;
			this.Port = port;
		}
	}
}
