using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GameServer;
using PlayerIOClient.Internal;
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

	/// <summary>A channel signed in (Connect) as this user.</summary>
	public static HttpChannel SignedIn(string userId) {
		HttpChannel channel = new HttpChannel();
		channel.Token = channel.Connect("game", null, userId, "auth", null, null, "csharp", null).Token;
		return channel;
	}

	/// <summary>
	/// Runs frames (example/Game's) until done() holds, else fails with the last game log lines; replies and
	/// downloads come on other threads, so the wait is bounded by the clock (twenty seconds).
	/// </summary>
	public static void FramesUntil(Func<bool> done) {
		DateTime end = DateTime.Now.AddSeconds(20);
		while (!done() && DateTime.Now < end) Program.Frames(1);
		if (!done()) lock (Debug.Lines) Assert.Fail(string.Join("\n", Debug.Lines.Skip(Math.Max(0, Debug.Lines.Count - 30))));
	}

	/// <summary>Whether an instance of the prefab is live and active.</summary>
	public static bool Active(string prefab) { return GameObject.Find(prefab + "(Clone)") != null; }
}
