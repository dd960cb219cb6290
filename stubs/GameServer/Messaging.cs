// Stand-in for the game backend: push notification endpoints and sends, and the error log.
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;
using PlayerIOClient.Internal;
using M = PlayerIOClient.Internal.ApiChannel;

namespace GameServer {
	public partial class Backend {
		private readonly Dictionary<string, List<M.NotificationsEndpoint>> endpoints = new Dictionary<string, List<M.NotificationsEndpoint>>();

		private void Messaging() {
			On<M.NotificationsRefreshArgs, M.NotificationsRefreshOutput>(213, (u, a) => new M.NotificationsRefreshOutput { identifier394 = Endpoints(Require(u)).Count.ToString(), identifier395 = Endpoints(u) });
			On<M.NotificationsRegisterEndpointsArgs, M.NotificationsRegisterEndpointsOutput>(216, (u, a) => {
				List<M.NotificationsEndpoint> mine = Endpoints(Require(u));
				foreach (M.NotificationsEndpoint endpoint in a.identifier404 ?? new List<M.NotificationsEndpoint>()) {
					mine.RemoveAll(e => e.identifier397 == endpoint.identifier397 && e.identifier398 == endpoint.identifier398);
					mine.Add(endpoint);
					if (Log != null) Log.WriteLine("endpoint registered: " + u + " " + endpoint.identifier397 + " " + endpoint.identifier398);
				}
				return new M.NotificationsRegisterEndpointsOutput { identifier406 = mine.Count.ToString(), identifier407 = mine };
			});
			On<M.NotificationsSendArgs, M.NotificationsSendOutput>(219, (u, a) => {
				Require(u);
				SentNotifications.AddRange(a.Notifications ?? new List<Notification>());
				foreach (Notification n in a.Notifications ?? new List<Notification>()) {
					if (Log != null) Log.WriteLine("notification sent: to " + n.Recipient + " (" + n.EndpointType + ") " + string.Join(", ", n.Data.Select(d => d.Key + "=" + d.Value)));
				}
				return new M.NotificationsSendOutput();
			});
			On<M.WriteErrorArgs, M.WriteErrorOutput>(50, (u, a) => {
				ErrorLog.Add(a.identifier207 + ": " + a.identifier208 + " (" + a.identifier209 + ")");
				return new M.WriteErrorOutput();
			});
		}

		private List<M.NotificationsEndpoint> Endpoints(string userId) {
			List<M.NotificationsEndpoint> mine;
			if (!endpoints.TryGetValue(userId, out mine)) endpoints[userId] = mine = new List<M.NotificationsEndpoint>();
			return mine;
		}
	}
}
