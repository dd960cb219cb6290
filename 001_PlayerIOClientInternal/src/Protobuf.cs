/*
 * Implements the protobuf wire format that the library's message types use. A message sizes itself
 * with CalculateSize, writes its fields through ProtoStreamWriter and reads them back through
 * ProtoStreamReader by looping over field headers. ProtoSerializer.Serialize first sizes the whole
 * tree under a fresh cache id, so each nested length prefix comes from the cache, then writes.
 * Deserialize reads the whole stream into memory and fills a new message. Sizes from
 * ProtoSizeCalculator must match the bytes the writer emits, or length prefixes disagree with
 * bodies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// The one protobuf runtime of the library. Every message family names these roles in its own
	/// words and reaches them through using aliases: message, writer, reader, wire type, size
	/// calculator and read errors.
	/// </summary>
	public interface IProtoMessage {
		void Serialize(ProtoStreamWriter writer, object sizeCacheId);
		void Deserialize(ProtoStreamReader reader);
		int CalculateSize(object sizeCacheId);
	}

	public enum ProtoWireType {
		Varint = 0,
		Fixed64 = 1,
		LengthDelimited = 2,
		/// <summary>
		/// Fixed32 is 5 because protobuf's codes 3 and 4 are group markers, which Skip does not
		/// handle and throws on.
		/// </summary>
		Fixed32 = 5
	}

	public class ProtoException : Exception {
		public ProtoException(string message) : base(message) { }
		/// <summary>A known field arrived with another wire type.</summary>
		public class InvalidWireType : ProtoException {
			public readonly int Field;
			public InvalidWireType(int field, string name) : base("Invalid wire type for field " + field + " (" + name + ")") {
				this.Field = field;
			}
		}
	}

	public class ProtoStreamWriter {
		private readonly Stream stream;
		public ProtoStreamWriter(Stream stream) { this.stream = stream; }

		/// <summary>
		/// A tag is the field number shifted left three bits with the wire type below it: field 1
		/// as LengthDelimited is (1 &lt;&lt; 3) | 2 = 10, one byte.
		/// </summary>
		public void WriteTag(int field, ProtoWireType wireType) { WriteRaw((ulong)(((uint)field << 3) | (uint)wireType)); }
		public void WriteString(string value) { WriteBytes(Encoding.UTF8.GetBytes(value)); }
		public void WriteBytes(byte[] value) { WriteRaw((ulong)value.Length); stream.Write(value, 0, value.Length); }
		public void WriteBool(bool value) { stream.WriteByte(value ? (byte)1 : (byte)0); }
		/// <summary>
		/// A negative int is sign-extended to 64 bits, so -1 takes ten bytes, as protobuf int32
		/// encoding does.
		/// </summary>
		public void WriteInt32(int value) { WriteRaw((ulong)(long)value); }
		public void WriteUInt32(uint value) { WriteRaw(value); }
		public void WriteInt64(long value) { WriteRaw((ulong)value); }
		public void WriteUInt64(ulong value) { WriteRaw(value); }
		/// <summary>
		/// ZigZag maps small magnitudes to small varints: 0 to 0, -1 to 1, 1 to 2, -2 to 3.
		/// </summary>
		public void WriteSInt32(int value) { WriteRaw((uint)((value << 1) ^ (value >> 31))); }
		public void WriteSInt64(long value) { WriteRaw((ulong)((value << 1) ^ (value >> 63))); }
		/// <summary>
		/// Fixed-width values use BitConverter's byte order, which is the machine's own.
		/// </summary>
		public void WriteFixed32(uint value) { stream.Write(BitConverter.GetBytes(value), 0, 4); }
		public void WriteFixed64(ulong value) { stream.Write(BitConverter.GetBytes(value), 0, 8); }
		public void WriteSFixed32(int value) { WriteFixed32((uint)value); }
		public void WriteSFixed64(long value) { WriteFixed64((ulong)value); }
		public void WriteFloat(float value) { stream.Write(BitConverter.GetBytes(value), 0, 4); }
		public void WriteDouble(double value) { stream.Write(BitConverter.GetBytes(value), 0, 8); }
		/// <summary>
		/// A nested message is written as its size varint, then its body; this CalculateSize should
		/// hit the cache that the outer pass filled.
		/// </summary>
		public void WriteMessage(IProtoMessage message, object sizeCacheId) {
			WriteRaw((ulong)message.CalculateSize(sizeCacheId));
			message.Serialize(this, sizeCacheId);
		}
		/// <summary>
		/// Varint: seven bits per byte, lowest first, with the high bit set on every byte but the
		/// last, so 300 is written as 0xAC then 0x02.
		/// </summary>
		private void WriteRaw(ulong value) {
			while (value > 0x7F) {
				stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			stream.WriteByte((byte)value);
		}
	}

	public class ProtoStreamReader {
		private readonly byte[] data;
		private int position;
		private int limit;

		/// <summary>
		/// Reads the whole stream up front; limit starts at its end and narrows while a nested
		/// message is read.
		/// </summary>
		public ProtoStreamReader(Stream stream) {
			MemoryStream copy = new MemoryStream();
			stream.CopyTo(copy);
			this.data = copy.ToArray();
			this.limit = data.Length;
		}

		/// <summary>Returns false at the end of the current message.</summary>
		public bool ReadHeader(out int field, out ProtoWireType wireType) {
			if (position >= limit) {
				field = 0;
				wireType = ProtoWireType.Varint;
				return false;
			}
			// The low three bits of the tag are the wire type, and the rest is the field number.
			ulong tag = ReadRaw();
			field = (int)(tag >> 3);
			wireType = (ProtoWireType)(tag & 7);
			return true;
		}
		public string ReadString() { return Encoding.UTF8.GetString(ReadBytes()); }
		public byte[] ReadBytes() {
			int length = (int)ReadRaw();
			// A length running past the current limit means the data ends early.
			if (length < 0 || position + length > limit) throw new ProtoException("Truncated message");
			byte[] value = new byte[length];
			Array.Copy(data, position, value, 0, length);
			position += length;
			return value;
		}
		public bool ReadBool() { return ReadRaw() != 0; }
		public int ReadInt32() { return (int)ReadRaw(); }
		public uint ReadUInt32() { return (uint)ReadRaw(); }
		public long ReadInt64() { return (long)ReadRaw(); }
		public ulong ReadUInt64() { return ReadRaw(); }
		/// <summary>
		/// Undoes ZigZag: 1 gives 0 ^ -1 = -1, and 2 gives 1 ^ 0 = 1.
		/// </summary>
		public int ReadSInt32() { uint v = (uint)ReadRaw(); return (int)(v >> 1) ^ -(int)(v & 1); }
		public long ReadSInt64() { ulong v = ReadRaw(); return (long)(v >> 1) ^ -(long)(v & 1); }
		public uint ReadFixed32() { return BitConverter.ToUInt32(Take(4), 0); }
		public ulong ReadFixed64() { return BitConverter.ToUInt64(Take(8), 0); }
		public int ReadSFixed32() { return (int)ReadFixed32(); }
		public long ReadSFixed64() { return (long)ReadFixed64(); }
		public float ReadFloat() { return BitConverter.ToSingle(Take(4), 0); }
		public double ReadDouble() { return BitConverter.ToDouble(Take(8), 0); }
		public T ReadMessage<T>(T message) where T : IProtoMessage {
			int length = (int)ReadRaw();
			if (length < 0 || position + length > limit) throw new ProtoException("Truncated message");
			int outer = limit;
			limit = position + length;
			message.Deserialize(this);
			// Moving position to the nested limit skips anything the nested read left unread
			// before the outer limit is restored.
			position = limit;
			limit = outer;
			return message;
		}
		/// <summary>Skips the value of a field that the message does not know.</summary>
		public void Skip(int field, ProtoWireType wireType) {
			switch (wireType) {
				case ProtoWireType.Varint: ReadRaw(); break;
				case ProtoWireType.Fixed64: Take(8); break;
				case ProtoWireType.Fixed32: Take(4); break;
				case ProtoWireType.LengthDelimited: ReadBytes(); break;
				default: throw new ProtoException("Unknown wire type " + (int)wireType + " for field " + field);
			}
		}
		private byte[] Take(int count) {
			if (position + count > limit) throw new ProtoException("Truncated message");
			byte[] value = new byte[count];
			Array.Copy(data, position, value, 0, count);
			position += count;
			return value;
		}
		private ulong ReadRaw() {
			ulong value = 0;
			// Allows at most ten bytes, shifts 0 to 63, enough for any 64-bit value; a longer run
			// throws Malformed varint.
			for (int shift = 0; shift < 64; shift += 7) {
				if (position >= limit) throw new ProtoException("Truncated message");
				byte b = data[position++];
				value |= (ulong)(b & 0x7F) << shift;
				if ((b & 0x80) == 0) return value;
			}
			throw new ProtoException("Malformed varint");
		}
	}

	public static class ProtoSizeCalculator {
		public static int GetTagSize(int field) { return GetRawSize((uint)field << 3); }
		public static int GetStringSize(string value) { return GetBytesSize(Encoding.UTF8.GetBytes(value)); }
		public static int GetBytesSize(byte[] value) { return GetRawSize((ulong)value.Length) + value.Length; }
		public static int GetBoolSize(bool value) { return 1; }
		public static int GetInt32Size(int value) { return GetRawSize((ulong)(long)value); }
		public static int GetUInt32Size(uint value) { return GetRawSize(value); }
		public static int GetInt64Size(long value) { return GetRawSize((ulong)value); }
		public static int GetUInt64Size(ulong value) { return GetRawSize(value); }
		public static int GetSInt32Size(int value) { return GetRawSize((uint)((value << 1) ^ (value >> 31))); }
		public static int GetSInt64Size(long value) { return GetRawSize((ulong)((value << 1) ^ (value >> 63))); }
		public static int GetFixed32Size(uint value) { return 4; }
		public static int GetFixed64Size(ulong value) { return 8; }
		public static int GetSFixed32Size(int value) { return 4; }
		public static int GetSFixed64Size(long value) { return 8; }
		public static int GetFloatSize(float value) { return 4; }
		public static int GetDoubleSize(double value) { return 8; }
		/// <summary>
		/// Counts the length prefix as well as the body, so a 200-byte body costs 2 + 200.
		/// </summary>
		public static int GetMessageSize(IProtoMessage message, object sizeCacheId) {
			int size = message.CalculateSize(sizeCacheId);
			return GetRawSize((ulong)size) + size;
		}
		/// <summary>
		/// One byte per started group of seven bits: 127 needs 1 byte, 128 needs 2.
		/// </summary>
		private static int GetRawSize(ulong value) {
			int size = 1;
			while (value > 0x7F) { value >>= 7; size++; }
			return size;
		}
	}

	public static class ProtoSerializer {
		public static T Deserialize<T>(Stream stream) where T : IProtoMessage, new() {
			T message = new T();
			message.Deserialize(new ProtoStreamReader(stream));
			return message;
		}
		public static void Serialize(Stream stream, IProtoMessage message) {
			// A fresh object per call means no size cached by an earlier serialize of a
			// since-changed message is reused.
			object sizeCacheId = new object();
			message.CalculateSize(sizeCacheId);
			message.Serialize(new ProtoStreamWriter(stream), sizeCacheId);
		}
	}
}
