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
			new FacebookConnect { Channel = new HttpChannel(), GameId = gameId, AccessToken = accessToken, PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments }.CallAsync(successCallback, errorCallback);
		}

		private class FacebookConnect : Internal.PlayerIOChannel.FacebookOAuthConnectCall<Client> {
			public override Client Convert(Internal.PlayerIOChannel.FacebookOAuthConnectOutput output) {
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
			channel.LoadMyPlayerObject(delegate(ApiChannel.BigDBObject o) { successCallback(new DatabaseObject(o.identifier251)); }, errorCallback);
		}
	}

	/// <summary>A stored object: its properties by name; nested objects are DatabaseObjects, arrays object[].</summary>
	public class DatabaseObject : IEnumerable<KeyValuePair<string, object>> {
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		internal DatabaseObject(List<ApiChannel.ObjectProperty> list) {
			if (list != null) {
				foreach (ApiChannel.ObjectProperty p in list) properties[p.identifier228] = valueOf(p.identifier229);
			}
		}

		public object this[string property] {
			get {
				object value;
				properties.TryGetValue(property, out value);
				return value;
			}
		}

		public IEnumerator<KeyValuePair<string, object>> GetEnumerator() { return properties.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		private static object valueOf(ApiChannel.ValueObject v) {
			switch (v.identifier231) {
				case ApiChannel.ValueObjectType.String: return v.identifier232;
				case ApiChannel.ValueObjectType.Int: return v.identifier233;
				case ApiChannel.ValueObjectType.UInt: return v.identifier234;
				case ApiChannel.ValueObjectType.Long: return v.identifier235;
				case ApiChannel.ValueObjectType.Bool: return v.identifier236;
				case ApiChannel.ValueObjectType.Float: return v.identifier237;
				case ApiChannel.ValueObjectType.Double: return v.identifier238;
				case ApiChannel.ValueObjectType.ByteArray: return v.identifier239;
				case ApiChannel.ValueObjectType.DateTime: return DateTimeOffset.FromUnixTimeMilliseconds(v.identifier240).UtcDateTime;
				case ApiChannel.ValueObjectType.Array:
					List<ApiChannel.ArrayProperty> items = v.identifier241 ?? new List<ApiChannel.ArrayProperty>();
					object[] array = new object[items.Count];
					foreach (ApiChannel.ArrayProperty e in items) array[e.identifier244] = valueOf(e.identifier245);
					return array;
				default: return new DatabaseObject(v.identifier242);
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
		private string version;
		public NotificationEndpoint[] MyEndpoints = new NotificationEndpoint[0];

		internal Notifications(ApiChannel channel) { this.channel = channel; }

		public void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.NotificationsRefresh(version, delegate(ApiChannel.NotificationsRefreshOutput r) { update(r.identifier394, r.identifier395, successCallback); }, errorCallback);
		}

		public void RegisterEndpoint(string endpointType, string identifier, Dictionary<string, string> configuration, bool enabled, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			ApiChannel.NotificationsEndpoint endpoint = new ApiChannel.NotificationsEndpoint { identifier397 = endpointType, identifier398 = identifier, identifier399 = Converter.Convert(configuration), identifier400 = enabled };
			channel.Call<ApiChannel.NotificationsRegisterEndpointsArgs, ApiChannel.NotificationsRegisterEndpointsOutput, PlayerIOError>(216, new ApiChannel.NotificationsRegisterEndpointsArgs { identifier403 = version, identifier404 = new List<ApiChannel.NotificationsEndpoint> { endpoint } },
				delegate(ApiChannel.NotificationsRegisterEndpointsOutput r) { update(r.identifier406, r.identifier407, successCallback); }, errorCallback);
		}

		public void Send(Notification[] notifications, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.NotificationsSend(new List<Notification>(notifications), successCallback, errorCallback);
		}

		private void update(string newVersion, List<ApiChannel.NotificationsEndpoint> endpoints, Callback successCallback) {
			version = newVersion;
			List<NotificationEndpoint> mine = new List<NotificationEndpoint>();
			if (endpoints != null) {
				foreach (ApiChannel.NotificationsEndpoint e in endpoints) {
					mine.Add(new NotificationEndpoint { Type = e.identifier397, Identifier = e.identifier398, Configuration = Converter.Convert(e.identifier399), Enabled = e.identifier400 });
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
			ServerEndpoint development = DevelopmentServer;
			channel.CreateJoinRoom(roomId, roomType, visible, roomData, joinData, development != null, delegate(ApiChannel.CreateJoinRoomOutput r) {
				ServerEndpoint endpoint = development ?? new ServerEndpoint(r.identifier184[0].identifier171, r.identifier184[0].identifier172);
				Connection.Join(endpoint, r.identifier183, successCallback, errorCallback);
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
