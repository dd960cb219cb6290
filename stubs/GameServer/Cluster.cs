// Stand-in for the game backend: the calls of development and cluster servers (login of a development
// account, joining the cluster, heartbeat, download servers, online test, a machine's ports).
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using M = PlayerIOClient.Internal.ApiChannel;
using C = PlayerIOClient.Internal.PlayerIOChannel;

namespace GameServer {
	public partial class Backend {
		/// <summary>The one development account.</summary>
		public const string DevUsername = "dev", DevPassword = "devpass";
		private readonly HashSet<string> clusterKeys = new HashSet<string>();
		private int nextInstance;

		private void Cluster() {
			On<C.AuthenticateDownloadInput, M.DevServerLoginOutput>(524, (u, a) => {
				if (a.Username != DevUsername || a.Password != DevPassword) throw new PlayerIOError(ErrorCode.AccessDenied, "Unknown development account or wrong password");
				string key = "cluster-" + System.Guid.NewGuid().ToString("N");
				clusterKeys.Add(key);
				return new M.DevServerLoginOutput { ClusterAccessKey = key, Username = a.Username };
			});
			On<SolroTia.GetPayVaultBalanceRequest, SolroTia.GetPayVaultBalanceResponse>(504, (u, a) => {
				if (a.ClusterAccessKey == null || !clusterKeys.Contains(a.ClusterAccessKey)) throw new PlayerIOError(ErrorCode.AccessDenied, "Unknown cluster access key");
				return new SolroTia.GetPayVaultBalanceResponse { InstanceId = "instance" + nextInstance++, JoinedClusterName = "local" };
			});
			On<M.ServerHeartbeatRequest, C.MembershipOutput>(510, (u, a) => new C.MembershipOutput { State = "OK" });
			On<C.MembershipInput, C.ListDownloadServersOutput>(513, (u, a) => new C.ListDownloadServersOutput { FileUrls = new List<string>() });
			On<C.ListServersInput, M.WebserviceOnlineTestOutput>(533, (u, a) => new M.WebserviceOnlineTestOutput { Message = "online" });
			On<C.ListPortsForMachineInput, M.GetServerInfoOutput>(540, (u, a) => new M.GetServerInfoOutput { ListenPorts = new List<int> { Rooms.Port } });
		}
	}
}
