/*
 * Converts numbers to and from big-endian byte order by pairing BitConverter with an in-place
 * reversal of a byte range. GetBytes reverses the whole new array, so on a little-endian host
 * GetBytes(1) gives 00 00 00 01 and GetBytes((ushort)0x0102) gives 01 02.
 */
using System;
using System.Text;

namespace PlayerIOClient.Internal {
	class BigEndian {

		#region GetBytes
		public static byte[] GetBytes(int value) { return swap(BitConverter.GetBytes(value), 4, 0); }
		public static byte[] GetBytes(uint value) { return swap(BitConverter.GetBytes(value), 4, 0); }
		public static byte[] GetBytes(long value) { return swap(BitConverter.GetBytes(value), 8, 0); }
		public static byte[] GetBytes(ushort value) { return swap(BitConverter.GetBytes(value), 2, 0); }
		public static byte[] GetBytes(ulong value) { return swap(BitConverter.GetBytes(value), 8, 0); }
		public static byte[] GetBytes(float value) { return swap(BitConverter.GetBytes(value), 4, 0); }
		public static byte[] GetBytes(double value) { return swap(BitConverter.GetBytes(value), 8, 0); }
		#endregion

		#region ToXXXX

		/// <summary>
		/// Each ToXXXX first reverses value[startIndex .. startIndex+length) inside the caller's
		/// own array, which stays reversed afterwards. BitConverter then reads the type's full size
		/// from startIndex, so length should match that size.
		/// </summary>
		public static int ToInt32(byte[] value, int startIndex, int length) { return BitConverter.ToInt32(swap(value, length, startIndex), startIndex); }
		public static uint ToUInt32(byte[] value, int startIndex, int length) { return BitConverter.ToUInt32(swap(value, length, startIndex), startIndex); }
		public static long ToInt64(byte[] value, int startIndex, int length) { return BitConverter.ToInt64(swap(value, length, startIndex), startIndex); }
		public static ulong ToUInt64(byte[] value, int startIndex, int length) { return BitConverter.ToUInt64(swap(value, length, startIndex), startIndex); }
		public static float ToSingle(byte[] value, int startIndex, int length) { return BitConverter.ToSingle(swap(value, length, startIndex), startIndex); }
		public static double ToDouble(byte[] value, int startIndex, int length) { return BitConverter.ToDouble(swap(value, length, startIndex), startIndex); }
		#endregion
		/// <summary>
		/// Reverses in place and returns the same array, so no copy is made.
		/// </summary>
		static byte[] swap(byte[] input, int length, int startIndex)
		{
			Array.Reverse(input, startIndex, length);
			return input;
		}
	}
}
