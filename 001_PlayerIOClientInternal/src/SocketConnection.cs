/*
 * Runs one socket connection: optional TLS, a continuous receive loop and a queued, batched
 * sender, with subclasses handling incoming bytes and the disconnect. Setup must come first. It
 * marks the connection live with sending paused, delivers any bytes already read, and then, after
 * the handshake, starts reading and unpauses sending. Reads and writes use Begin/End callbacks, or
 * on the OSX web player a background receive thread and blocking writes. All failure paths end in
 * shutdown, which runs once, closes the socket and reports through Disconnected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using PlayerIOClient;
using UnityEngine;

namespace PlayerIOClient.Internal {
	public abstract class SocketConnection
		: MarshalByRefObject {
		private const int receiveBufferSize = 1024 * 64;
		/// <summary>
		/// One 64 KB buffer serves every read. The next read starts only after ReceivedBytes
		/// returns, so a subclass must copy anything it keeps before returning.
		/// </summary>
		byte[] receiveBuffer = new byte[receiveBufferSize];

		/// <summary>
		/// A null entry marks a disconnect request; frames queued before it are still sent first.
		/// </summary>
		private Queue<Framing.Frame> sendQueue = new Queue<Framing.Frame>();
		int MaxOutstandingPackets = 200;

		/// <summary>
		/// True until the handshake ends and while a write is in flight. It lets only one
		/// sendFromQueue pass write at a time; callers arriving meanwhile just leave their frames
		/// queued.
		/// </summary>
		bool isSendPaused;

		public abstract void ReceivedBytes(byte[] buffer, int start, int count);
		public abstract void Disconnected(SocketError error, string message);

		/// <summary>
		/// Queues the disconnect marker behind pending frames and stops further receives; shutdown
		/// happens when the sender reaches the marker.
		/// </summary>
		public void Disconnect() {
			lock (sendQueue) {
				sendQueue.Enqueue(null);
				wasDisconnectCalled = true;
			}
			sendFromQueue();
		}

		bool wasDisconnectCalled = false;
		protected bool IsDebugEnabled = false;

		protected void LogDebug(string message){
		}

		protected void LogDebug(string message, Exception e){
		}

		protected void LogWarn(string message, Exception e) {
		}

		/// <summary>
		/// An int rather than a bool so shutdown can clear it with Interlocked.Exchange.
		/// </summary>
		int isConnected; // Holds 0 when disconnected, anything else is connected

		bool socketIsClosed;
		Socket socket;
		Stream stream;
		public static bool UsesAsyncIO {
			get {
				return Application.platform != RuntimePlatform.OSXWebPlayer;
			}
		}

        EndPoint remoteEndPoint;
		public System.Net.EndPoint RemoteEndPoint {
			get {
				return remoteEndPoint;
			}
		}

		public bool IsConnected {
			get {
				int isConnectedCopy = isConnected;
				Thread.MemoryBarrier();
				return isConnectedCopy != 0;
			}
		}

        static int errorCounter;
		/// <summary>
		/// The counter is static, so only the first three errors across all connections are
		/// reported. Reporting runs on the thread pool, and any exception from it is swallowed.
		/// </summary>
		private void saveError(string message, Exception e) {
			if (errorCounter++ < 3) {
				ThreadPool.QueueUserWorkItem((obj) => {
					try {
						LogWarn(message, e);
						var className = "PlayerIOClient.SocketLibrary";
						var channel = PlayerIO.GetChannel();
						channel.WriteError(className, e.Message, Environment.MachineName, e.StackTrace, null);
					} catch {
					}
				});
			}
		}

		public void Setup(Socket socket, System.Net.EndPoint remoteEndPoint, byte[] initialBytes, int initalBytesStart, int initialBytesCount, bool useSecureConnection) {
			if (IsDebugEnabled)
				LogDebug("Connection setup from " + remoteEndPoint);
			this.socket = socket;
			this.remoteEndPoint = remoteEndPoint;

			// Marked connected with sending paused before the initial bytes are handed over.
			// ReceivedBytes can then call SendBytes, whose frames wait in the queue until the
			// handshake is done.
			isConnected = 1;
			isSendPaused = true;

			if (initialBytes != null)
			{
				try
				{
					ReceivedBytes(initialBytes, initalBytesStart, initialBytesCount);
				}
				catch (Exception e)
				{
					saveError("Initial SocketConnection.ReceivedBytes ERROR: " + e.Message + ", Appdomain@ " + AppDomain.CurrentDomain.FriendlyName, e);
				}
			}

			// NetworkStream requires a blocking socket.
			this.socket.Blocking = true;

			stream = new NetworkStream(this.socket);

			SocketKeepAlive.SetKeepAlive(socket);
            
            socket.NoDelay = true;

            if (useSecureConnection) {
                startSSLHandshakeAsClient();
            }
            else {
                startCommunicatingWithServerPostSslHandshake();
            }
			
		}

        private bool isValidCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // A certificate passes only when there are no policy errors at all.
            if (sslPolicyErrors == SslPolicyErrors.None) {
                return true;
            }
            return false;
        }

        
		#region send and receive

		/// <summary>
		/// The async path issues one BeginRead and returns, and receiveCallback continues the
		/// chain. The sync path blocks in Read and is looped by the receive thread. Once Disconnect
		/// has been called no new read is started.
		/// </summary>
		private void startNextReceive() {
			if (IsConnected) {
				if (!wasDisconnectCalled) {
					try {
						if (UsesAsyncIO)
							stream.BeginRead(receiveBuffer, 0, receiveBuffer.Length, receiveCallback, null);
                        else{
                            int receivedBytes = stream.Read(receiveBuffer, 0, receiveBuffer.Length);
                            if (receivedBytes == 0)
                                shutdown(SocketError.Fault, "Read returned 0.");
                            else
                                receiveFinish(receivedBytes);
                        }
					}
					catch (Exception e) {
						shutdown(GetSocketError(e), "Read failed. " + e.GetType().Name + " " + e.Message);
					}
				}
			}
			else
				shutdown(SocketError.NotConnected, "IsConnected=false in startNextReceive");
		}

		private void receiveCallback(IAsyncResult ar) {
			try {
				Exception error = null;

				int receivedBytes = 0;
				try {
					receivedBytes = stream.EndRead(ar);
				} catch (Exception e) {
					error = e;
				}

				SocketError receiveError = SocketError.NotConnected;
				string message = "not connected";

				// EndRead succeeded: zero bytes means the peer closed (Disconnecting). Being
				// already shut down keeps NotConnected.
				if (error == null) {
					// no exception from EndRead
					if (IsConnected) {
						// and we are connected...
						receiveError = SocketError.Success;
						if (receivedBytes == 0) {
							// ...but we didn't get any bytes
							receiveError = SocketError.Disconnecting;
							message = "receivedBytes == 0";
						}
					}
				} else {
					// exception from EndRead
					receiveError = GetSocketError(error);
					message = "EndRead failed. " + error.GetType().Name + " " + error.Message;
				}

				if (receivedBytes == 0 || receiveError != SocketError.Success) {
					shutdown(receiveError, message);
				} else {
					// The next read is issued only after this data is delivered, which keeps the
					// shared buffer safe to reuse.
					receiveFinish(receivedBytes);
					startNextReceive();
				}

			} catch (Exception e) {
				shutdown(GetSocketError(e), "receiveCallback failed. " + e.GetType().Name + " " + e.Message);
			}
		}

		private void receiveFinish(int read)
		{
			// Counts bytes only; the message count passed is always 0.
			Bandwidth.Received(read, 0);
			try {
				this.ReceivedBytes(receiveBuffer, 0, read);
			} catch (Exception e) {
				saveError("SocketConnection.ReceivedBytes ERROR: " + e.Message + ", Appdomain: " + AppDomain.CurrentDomain.FriendlyName, e);
			}
		}

		private void shutdown(SocketError errorCode, string message) {
			// Only the first caller finds the flag set, so the close and Disconnected run once
			// however many failures race here.
			if (Interlocked.Exchange(ref isConnected, 0) == 0)
				return;

			if (IsDebugEnabled)
				LogDebug("Connection from " + remoteEndPoint + " was closed. Errorcode: " + errorCode + ", message: " + message);

			if (!socketIsClosed) {
				try { stream.Close(); } catch {}
				try { socket.Disconnect(false); } catch { }
                try { socket.Close(); } catch { }
			}

			Bandwidth.Closed();

			try {
				Disconnected(errorCode, message);
			} catch {}
		}

		#endregion

		#region send

		/// <summary>
		/// Sends bytes through the socket and counts for them on the bandwidthusage statistics
		/// </summary>
		/// <param name="bytes">The bytes to send</param>
		public void SendBytes(byte[] bytes) {
			SendBytes(bytes, 0, bytes.Length);
		}

		public void SendBytes(byte[] bytes, int start, int count) {
			// Checked outside the lock. A full queue drops the whole connection instead of
			// waiting.
			if (sendQueue.Count >= MaxOutstandingPackets) {
				shutdown(SocketError.IOPending, "connection was dropped because there were too many outstanding packets");
				return;
			}

			if (IsDebugEnabled)
				LogDebug("SendBytes count = " + count);

			lock (sendQueue) {
				sendQueue.Enqueue(new Framing.Frame(bytes, start, count));
			}
			sendFromQueue();
		}

		/// <summary>
		/// Batching stops once the total reaches this size, so one batch can exceed it by up to one
		/// frame. Two 600 KB frames give 600 KB, still under 1 MB, so the second is taken and the
		/// batch is 1.2 MB.
		/// </summary>
		const int MaxSendSize = 1048576;

		private void sendFromQueue() {
			if (!IsConnected)
				return;

			try {

				List<Framing.Frame> framesToSend = new List<Framing.Frame>();
				int totalSize = 0;

				// Takes frames up to the disconnect marker, the queue's end or the size cap. If
				// the marker is first, nothing is taken, frame stays null and the connection shuts
				// down.
				lock (sendQueue) {
					if (isSendPaused || sendQueue.Count == 0)
						return;
					isSendPaused = true;
					Framing.Frame f;
					do {
						f = sendQueue.Peek();
						if (f == null)
							break;

						framesToSend.Add(sendQueue.Dequeue());
						totalSize += f.Count;
					} while (sendQueue.Count > 0 && totalSize < MaxSendSize);
				}

				Framing.Frame frame = null;

				if (framesToSend.Count == 1) {
					frame = framesToSend[0];
				} else if (framesToSend.Count > 1) {
					// Several frames are copied into one array so they go out in a single write.
					var bytes = new byte[totalSize];
					var index = 0;
					foreach (var f in framesToSend) {
						System.Buffer.BlockCopy(f.Array, f.Start, bytes, index, f.Count);
						index += f.Count;
					}
					frame = new Framing.Frame(bytes);
				}


				if (frame == null) {
					// we got a null frame = disconnect
					shutdown(SocketError.Disconnecting, "Disconnect");
				} else {
					// The blocking write completes here, so the method unpauses and recurses to
					// drain the rest of the queue.
					if (!UsesAsyncIO) {
						stream.Write(frame.Array, frame.Start, frame.Count);

						Bandwidth.Sent(frame.Count, 0);
						isSendPaused = false;
						sendFromQueue();
					} else {
						stream.BeginWrite(frame.Array, frame.Start, frame.Count, sentCallback, frame);
					}
				}
			} catch (Exception e) {
				shutdown(GetSocketError(e), "BeginWrite failed. " + e.GetType().Name + " " + e.Message);
			}
		}

		private void sentCallback(IAsyncResult ar) {
			try {
				Framing.Frame frame = (Framing.Frame)ar.AsyncState;
				try {
					stream.EndWrite(ar);
					Bandwidth.Sent(frame.Count, 0);
				} catch (Exception e) {
					shutdown(GetSocketError(e), "EndWrite failed. " + e.GetType().Name + " " + e.Message);
				}

				// A failed EndWrite has already cleared IsConnected, so sending stops there.
				// Otherwise the next batch starts.
				if (IsConnected) {
					isSendPaused = false;
					sendFromQueue();
				}
			} catch (Exception e) {
				shutdown(GetSocketError(e), "error in sentCallback. " + e.GetType().Name + " " + e.Message);
			}
		}
		#endregion

		private BandwidthMeter _bandwidth;
		public BandwidthMeter Bandwidth {
			get {
				// Created lazily as a one-second WindowBandwidthMeter unless one has been
				// assigned.
				return _bandwidth ?? (_bandwidth = new WindowBandwidthMeter(TimeSpan.FromSeconds(1)));
			}
			set {
				_bandwidth = value;
			}
		}

		public WindowBandwidthMeter.Snapshot GetBandwidthSnapshot() {
			// Snapshots exist only for WindowBandwidthMeter. Other meters give null.
			var bandwidth = Bandwidth as WindowBandwidthMeter;
			if (bandwidth == null)
				return null;

			return bandwidth.GetSnapshot();
		}

        #region sslhandshake
        
        private void startSSLHandshakeAsClient() {
			try {
				LogDebug("client ssl handshake started");
				// The TLS server name is a fixed wildcard host.
				const string serverName = "*.playerio.com";

                // The stream is swapped for the SslStream only after authentication succeeds, so a
                // failed handshake never leaves a half-set-up stream in use.
                var newStream = new SslStream(stream, false, isValidCertificate);

				if (UsesAsyncIO) {
                    newStream.BeginAuthenticateAsClient(
                        serverName, 
                    authenticateAsClientComplete, newStream);
                }
                else {
                    newStream.AuthenticateAsClient(serverName);
                    stream = newStream;

                    LogDebug("client ssl handshake completed");

                    startCommunicatingWithServerPostSslHandshake();
                }
            } catch (Exception e) {
				// -1 stands for any failure that has no socket error code.
				shutdown((SocketError)(-1), "client ssl handshake failed. " + e.GetType ().Name + " " + e.Message);
			}
		}

        private void authenticateAsClientComplete(IAsyncResult ar) {
            try {
                var newStream = (SslStream)(ar.AsyncState);
                newStream.EndAuthenticateAsClient(ar);
                stream = newStream;

                LogDebug("client ssl handshake completed");

                startCommunicatingWithServerPostSslHandshake();
            }
            catch (Exception e) {
                shutdown((SocketError)(-1), "client ssl handshake failed. " + e.GetType().Name + " " + e.Message);
            }
        }

        /// <summary>
        /// Connection may have failed during the handshake. Unpausing here flushes frames queued
        /// during Setup.
        /// </summary>
        private void startCommunicatingWithServerPostSslHandshake() {
			if (!IsConnected) return;
			
			isSendPaused = false;

			
            if (UsesAsyncIO) {
                startNextReceive();
                sendFromQueue();
            }
            else {
                // Sync mode reads on a background thread so the caller is not blocked. The thread
                // ends once shutdown clears IsConnected.
                var receiveThread = new Thread(() => {
                    while(IsConnected)
                        startNextReceive();
                });

                receiveThread.IsBackground = true;
                receiveThread.Start();

                sendFromQueue();
            }
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// Prefers the exception's own SocketException, then an inner one as wrapped by TLS
		/// streams, and otherwise -1.
		/// </summary>
		private static SocketError GetSocketError(Exception e) {
			var socketException = e as SocketException;
			if (socketException == null) {
				// we were perhaps hit by a ssl exception
				socketException = e.InnerException as SocketException;
			}
			if (socketException == null)
				return (SocketError)(-1);
			else
				return socketException.SocketErrorCode;
		}
		#endregion
	}

	public abstract class BandwidthMeter
	{
		public abstract void Sent(int bytes, int messages);
		public abstract void Received(int bytes, int messages);
		public abstract void Closed();
	}

	/// <summary>
	/// Keeps running totals plus per-window counters, which GetSnapshot turns into rates and
	/// resets.
	/// </summary>
	public class WindowBandwidthMeter : BandwidthMeter
	{
		[System.Serializable]
		public class Snapshot
		{
			public double TotalBytesPerSecond { get { return SentBytesPerSecond + ReceivedBytesPerSecond; } }

			private double sentBytesPerSecond;
			public double SentBytesPerSecond { get { return sentBytesPerSecond; } internal set { sentBytesPerSecond = value; } }

			private double receivedBytesPerSecond;
			public double ReceivedBytesPerSecond { get { return receivedBytesPerSecond; } internal set { receivedBytesPerSecond = value; } }
		}

		private TimeSpan measureWindow;

		DateTime windowStart;

		int sentBytesWindow;
		int receivedBytesWindow;

		int sentBytes;
		int receivedBytes;

		Snapshot lastSnapshot;

		public Snapshot GetSnapshot()
		{
			var now = DateTime.UtcNow;
			var timeSpan = (now - windowStart);
			// A new snapshot is built on the first call and whenever the window has passed; calls
			// within the window return the cached one. For example, 3000 bytes sent over 1.5 s
			// gives 2000 B/s, and the window counts then restart at zero.
			if (timeSpan > measureWindow || lastSnapshot == null)
			{
				var s = new Snapshot {
					SentBytesPerSecond = sentBytesWindow / timeSpan.TotalSeconds,
					ReceivedBytesPerSecond = receivedBytesWindow / timeSpan.TotalSeconds
				};
				windowStart = now;

				sentBytesWindow = 0;
				receivedBytesWindow = 0;

				return lastSnapshot = s;
			}
			else
			{
				return lastSnapshot;
			}
		}

		public WindowBandwidthMeter(TimeSpan measureWindow)
		{
			this.measureWindow = measureWindow;
			windowStart = DateTime.UtcNow;
		}

		public override void Sent(int bytes, int messages) {
			// The running totals are never reset, unlike the window counters.
			sentBytes += bytes;
			sentBytesWindow += bytes;

		}

		public override void Received(int bytes, int messages) {
			receivedBytes += bytes;
			receivedBytesWindow += bytes;
		}

		public override void Closed() { }
	}
}
