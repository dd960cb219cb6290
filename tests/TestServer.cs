using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameServer;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The backend stand-in, started once on free loopback ports, with the channel pointed at it.</summary>
public static class TestServer {
	public static readonly Backend Backend;
	public static readonly string UsersFile = Path.Combine(Path.GetTempPath(), "users-" + Guid.NewGuid().ToString("N") + ".json");

	static TestServer() {
		File.WriteAllText(UsersFile, "{\"me\":\"1\",\"users\":[{\"id\":\"1\",\"name\":\"Ann Long-Name\",\"token\":\"tok1\",\"friends\":[\"2\",\"3\"]},"
			+ "{\"id\":\"2\",\"name\":\"Bob\",\"token\":\"tok2\",\"friends\":[\"1\"]},{\"id\":\"3\",\"name\":\"Cid\",\"token\":\"tok3\",\"friends\":[\"1\"]}]}");
		Environment.SetEnvironmentVariable("FB_USERS_FILE", UsersFile);
		int apiPort = FreePort();
		Backend = new Backend(apiPort, FreePort(), UsersFile);
		Backend.Start();
		Environment.SetEnvironmentVariable("PLAYERIO_API_URL", "http://127.0.0.1:" + apiPort + "/api");
	}

	public static int FreePort() {
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>Runs engine frames until done() holds, for at most ten seconds.</summary>
	public static void Pump(Func<bool> done) {
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!done() && DateTime.Now < end) {
			Engine.Frame(0.02f);
			Thread.Sleep(2);
		}
		Assert.True(done());
	}
}
