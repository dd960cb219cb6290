// Stand-in for the game backend: its HTTP API and its room server on this machine, data in memory.
using System;
using System.Threading;

namespace GameServer {
	public static class Program {
		/// <summary>Settings: GAMESERVER_API_PORT (8180), GAMESERVER_ROOM_PORT (8184), FB_USERS_FILE.</summary>
		public static void Main(string[] args) {
			int apiPort = int.Parse(Environment.GetEnvironmentVariable("GAMESERVER_API_PORT") ?? "8180");
			int roomPort = int.Parse(Environment.GetEnvironmentVariable("GAMESERVER_ROOM_PORT") ?? "8184");
			Backend backend = new Backend(apiPort, roomPort, Environment.GetEnvironmentVariable("FB_USERS_FILE"));
			backend.Log = Console.Out;
			backend.Start();
			Console.WriteLine("API on http://127.0.0.1:" + apiPort + "/api, rooms on 127.0.0.1:" + roomPort);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
