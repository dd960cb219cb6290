/*
 * Keeps a lock-guarded stack of equal-sized byte arrays for reuse, plus a small file logger.
 * CheckoutBuffer pops a buffer and, when the stack is empty, first pushes growSize new ones.
 * ReturnBuffer pushes a buffer back. Counts of created, checked-out and returned buffers feed
 * Status and IsBalanced.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;
using System.Net.Sockets;
using System.IO;
using PlayerIOClient;

namespace PlayerIOClient.Internal
{
	class BufferPool
	{
		private bool isDebugEnabled = false;

		private void logDebug(string message)
		{
		}

		private void logDebug(string message, Exception e)
		{
		}

		private string id = Guid.NewGuid().ToString();

		Stack<byte[]> bufferStack = new Stack<byte[]>();
		int buffersCreated = 0;
		readonly int growSize;
		readonly int bytesPerBuffer;


		int checkout;
		int checkin;

		public string Status
		{
			get
			{
				lock (this)
				{
					return id + "   -> Created: " + buffersCreated + ", BuffersHome: " + bufferStack.Count + ",  Checkouts: " + checkout + ", Checkins: " + checkin;
				}
			}
		}

		public bool IsBalanced
		{
			get
			{
				// Read without taking the lock. True when every created buffer is back on the
				// stack and each checkout was matched by a checkin.
				return buffersCreated == bufferStack.Count && checkout == checkin;
			}
		}

		public BufferPool(int bytesPerBuffer, int bufferCount, int growSize, string id)
			: this(bytesPerBuffer, bufferCount, growSize)
		{
			this.id = id;
		}

		public BufferPool(int bytesPerBuffer, int bufferCount, int growSize)
		{
			this.growSize = growSize;
			this.bytesPerBuffer = bytesPerBuffer;
			if (isDebugEnabled)
				logDebug(id + " Initial allocation of " + bufferCount + " buffers of size " + bytesPerBuffer);
			for (int i = 0; i < bufferCount; i++)
			{
				this.bufferStack.Push(new byte[bytesPerBuffer]);
				this.buffersCreated += 1;
			}
		}

		public byte[] CheckoutBuffer()
		{
			lock (this)
			{
				this.checkout += 1;
				if (this.bufferStack.Count > 0)
				{
					return this.bufferStack.Pop();
				}
				else
				{
					if (isDebugEnabled)
						logDebug(id + " Allocating " + growSize + " more buffers of size " + bytesPerBuffer + ". Status: (Balanced: " + this.IsBalanced + ") " + this.Status);
					// With growSize zero nothing is pushed, and the Pop below throws
					// InvalidOperationException.
					for (int i = 0; i < growSize; i++)
					{
						this.bufferStack.Push(new byte[bytesPerBuffer]);
						this.buffersCreated += 1;
					}
					return this.bufferStack.Pop();
				}
			}
		}

		public void ReturnBuffer(byte[] buffers)
		{
			lock (this)
			{
				this.checkin += 1;
				// Any array is pushed, whatever its size and wherever it came from.
				this.bufferStack.Push(buffers);
			}
		}
	}
	static class DebugLog
	{
		private static object locker = new object();
		private static StreamWriter log;

		public static void Write(string msg)
		{
			lock (locker)
			{
				// The first write opens a new temp file, prints its path to Unity's log and
				// flushes every line. The lock keeps writes from different threads from
				// interleaving.
				if (log == null)
				{
					var fileName = Path.GetTempFileName();
					UnityEngine.Debug.Log(fileName);
					log = new StreamWriter(fileName);
					log.AutoFlush = true;
				}
				log.WriteLine(msg);
			}
		}
	}
}
