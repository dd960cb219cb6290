/*
 * Joins a room over TCP and then carries framed messages both ways. The connect and join send run
 * on a task. ReceivedBytes adds incoming bytes to a buffer and parses whole messages into a queue.
 * A coroutine on the frame loop drains that queue under the same lock: it reports the join result
 * first, then hands each later message to OnMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using PlayerIOClient.Internal;

namespace PlayerIOClient {
	public delegate void MessageReceivedEventHandler(object sender, Message e);

	/// <summary>
	/// A connection to a room. It joins with the join key of the room call's reply, then carries
	/// messages both ways; received messages reach OnMessage on the engine's frame loop.
	/// </summary>
	public class Connection : SocketConnection {
		public event MessageReceivedEventHandler OnMessage;
		private readonly List<byte> received = new List<byte>();
		private readonly Queue<Message> inbox = new Queue<Message>();

		public bool Connected { get { return IsConnected; } }

		public void Send(string type, params object[] parameters) {
			Send(new Message(type, parameters));
		}

		public void Send(Message message) {
			SendBytes(message.GetBytes());
		}

		public override void ReceivedBytes(byte[] buffer, int start, int count) {
			// The lock covers both the byte buffer and the queue, since run dequeues under the
			// same lock.
			lock (inbox) {
				for (int i = 0; i < count; i++) received.Add(buffer[start + i]);
				Message message;
				while ((message = Message.Read(received)) != null) inbox.Enqueue(message);
			}
		}

		public override void Disconnected(SocketError error, string message) { }

		/// <summary>Connects to the endpoint, sends the join key and waits for the room's answer.</summary>
		internal static void Join(ServerEndpoint endpoint, string joinKey, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
			Connection connection = new Connection();
			Task connect = Task.Run(() => {
				Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				// Connects to the first address that the host name resolves to.
				IPEndPoint remote = new IPEndPoint(Dns.GetHostAddresses(endpoint.Address)[0], endpoint.Port);
				socket.Connect(remote);
				connection.Setup(socket, remote, null, 0, 0, false);
				// The join key is the first message sent; the room answers with
				// playerio.joinresult.
				connection.Send("join", joinKey);
			});
			MonoBehaviourHelper.Get().StartCoroutine(connection.run(connect, successCallback, errorCallback));
		}

		private IEnumerator run(Task connect, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
			while (!connect.IsCompleted) yield return null;
			if (connect.IsFaulted) {
				if (errorCallback != null) errorCallback(new PlayerIOError(ErrorCode.GeneralError, "Unable to connect to the room: " + connect.Exception.InnerException.Message));
				yield break;
			}
			bool joined = false;
			// Looping while messages remain queued lets the ones that came before the socket
			// closed still reach OnMessage.
			while (Connected || inbox.Count > 0) {
				Message message = null;
				lock (inbox) {
					if (inbox.Count > 0) message = inbox.Dequeue();
				}
				if (message == null) {
					yield return null;
				} else if (!joined) {
					// The first message decides the join: it must be playerio.joinresult with true
					// as its first value.
					joined = message.Type == "playerio.joinresult" && (bool)message[0];
					if (joined) {
						if (successCallback != null) successCallback(this);
					} else {
						Disconnect();
						// A refusal reports AccessDenied, with the room's reason taken from the
						// second value when there is one.
						if (errorCallback != null) errorCallback(new PlayerIOError(ErrorCode.AccessDenied, message.Count > 1 ? (string)message[1] : "Join refused"));
						yield break;
					}
				} else if (OnMessage != null) {
					OnMessage(this, message);
				}
			}
			// Reaching here without a join result means the connection closed before the room
			// answered.
			if (!joined && errorCallback != null) errorCallback(new PlayerIOError(ErrorCode.GeneralError, "The room closed the connection"));
		}
	}
}
