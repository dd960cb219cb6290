using System;
using System.Net.Sockets;
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	class SocketKeepAlive
	{
		static byte[] keepAliveValues;
		public static void SetKeepAlive(Socket socket)
		{
			// Built once and shared by every socket.
			if(keepAliveValues == null)
			{
                //[0-3] Keep-alive on/off
                //[4-7] Time (in ms) PING will start when there is no traffic on the connection
                //[8-11] Time (in ms) between each subsequent PING
				var on = BitConverter.GetBytes((UInt32)1);
				// 10,000 ms idle before the first probe, then 3,000 ms between probes.
				var time = BitConverter.GetBytes((UInt32)1000 * 10);
				var interval = BitConverter.GetBytes((UInt32)1000 * 3);
				// Each field is laid out little-endian whatever the host byte order.
				if (BitConverter.IsLittleEndian)
					keepAliveValues = new byte[] { on[0], on[1], on[2], on[3], time[0], time[1], time[2], time[3], interval[0], interval[1], interval[2], interval[3] };
				else
					keepAliveValues = new byte[] { on[3], on[2], on[1], on[0], time[3], time[2], time[1], time[0], interval[3], interval[2], interval[1], interval[0] };
			}
            try {
                socket.IOControl(unchecked((int)0x98000004), keepAliveValues, null);
            }
            catch (NotImplementedException) {}
            catch (PlatformNotSupportedException) {}
        }
	}
}
