/*
 * Defines three protocol-buffer-style messages: ServerHeartbeatRequest carries server counters
 * plus repeated RunningRoomSummary and ResourceUsage entries. Each type encodes itself with
 * Serialize by writing a tag header and value for every field that is not at its default. Each
 * type rebuilds itself with Deserialize by reading headers in a loop and switching on the tag
 * number. ServerHeartbeatRequest and RunningRoomSummary also report their encoded length through
 * CalculateSize, which caches the result against a caller-supplied token object. Nested messages
 * are written and read through WriteMessage and ReadMessage, and the same token is handed down to
 * them during a pass.
 */
namespace PlayerIOClient.Internal {
	public abstract partial class ApiChannel {
		
		public partial class ServerHeartbeatRequest : IProtoMessage {
			
			/// <summary>
			/// The constructor leaves every field at its default, and Serialize treats that as
			/// absent. Serialize, Deserialize and CalculateSize all use the same tag map: tags 2 to
			/// 9 are a string and signed counters, 11 and 12 are repeated nested messages, and 13
			/// to 19 are unsigned counters and a 64-bit value. Tags 1 and 10 have no case and fall
			/// into Deserialize's skip branch.
			/// </summary>
			public ServerHeartbeatRequest() {
			}
			
			/// <summary>
			/// Wire field 9, a varint. Zero is never written, so a decoded zero and an absent field
			/// look the same to a reader.
			/// </summary>
			public System.Int32 FreeMemory {
				get {
					return this.FreeMemory_;
				}
				set {
					this.FreeMemory_ = value;
				}
			}
			
			/// <summary>
			/// Wire field 11, one length-delimited entry per non-null element. A null list and an
			/// empty list both encode as nothing, and decoding a payload with no entries leaves
			/// this null rather than empty.
			/// </summary>
			public System.Collections.Generic.List<RunningRoomSummary> RunningRooms {
				get {
					return this.RunningRooms_;
				}
				set {
					this.RunningRooms_ = value;
				}
			}

			/// <summary>
			/// Wire field 12, encoded the same way as RunningRooms: one tagged nested message per
			/// non-null element.
			/// </summary>
			public System.Collections.Generic.List<ResourceUsage> UsedResources {
				get {
					return this.UsedResources_;
				}
				set {
					this.UsedResources_ = value;
				}
			}
			
			/// <summary>
			/// Wire field 13, an unsigned varint. Fields 13 to 18 all follow the same rule that
			/// zero is omitted.
			/// </summary>
			public System.UInt32 APIRequests {
				get {
					return this.APIRequests_;
				}
				set {
					this.APIRequests_ = value;
				}
			}
			
			public System.UInt32 APIRequestsError {
				get {
					return this.APIRequestsError_;
				}
				set {
					this.APIRequestsError_ = value;
				}
			}

			public System.UInt32 APIRequestsFailed {
				get {
					return this.APIRequestsFailed_;
				}
				set {
					this.APIRequestsFailed_ = value;
				}
			}

			public System.UInt32 APIRequestsExecuting {
				get {
					return this.APIRequestsExecuting_;
				}
				set {
					this.APIRequestsExecuting_ = value;
				}
			}

			public System.UInt32 APIRequestsQueued {
				get {
					return this.APIRequestsQueued_;
				}
				set {
					this.APIRequestsQueued_ = value;
				}
			}

			public System.UInt32 APIRequestsTime {
				get {
					return this.APIRequestsTime_;
				}
				set {
					this.APIRequestsTime_ = value;
				}
			}
			
			/// <summary>
			/// Wire field 19, a signed 64-bit varint. A value of exactly 0 is never written, so it
			/// cannot be told apart from an unset value after a round trip.
			/// </summary>
			public System.Int64 ServerUnixTimeUtc {
				get {
					return this.ServerUnixTimeUtc_;
				}
				set {
					this.ServerUnixTimeUtc_ = value;
				}
			}
			
			/// <summary>
			/// Serialize the instance into the given Writer.
			/// </summary>
			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				// Each field is written only when it differs from its default (null for the string
				// and lists, 0 for numbers). These tests must mirror CalculateSize, so that the
				// size it reports equals the bytes written here. Tag numbers must also match the
				// cases in Deserialize.
				if ((this.ServerId != null)) {
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(this.ServerId);
				}
				if ((this.AppDomains != 0)) {
					writer.WriteTag(3, ProtoWireType.Varint);
					writer.WriteInt32(this.AppDomains);
				}
				if ((this.ServerTypes != 0)) {
					writer.WriteTag(4, ProtoWireType.Varint);
					writer.WriteInt32(this.ServerTypes);
				}
				if ((this.MachineCPU != 0)) {
					writer.WriteTag(5, ProtoWireType.Varint);
					writer.WriteInt32(this.MachineCPU);
				}
				if ((this.ProcessCPU != 0)) {
					writer.WriteTag(6, ProtoWireType.Varint);
					writer.WriteInt32(this.ProcessCPU);
				}
				if ((this.MemoryUsage != 0)) {
					writer.WriteTag(7, ProtoWireType.Varint);
					writer.WriteInt32(this.MemoryUsage);
				}
				if ((this.AvaliableMemory != 0)) {
					writer.WriteTag(8, ProtoWireType.Varint);
					writer.WriteInt32(this.AvaliableMemory);
				}
				if ((this.FreeMemory != 0)) {
					writer.WriteTag(9, ProtoWireType.Varint);
					writer.WriteInt32(this.FreeMemory);
				}
				// No packing is used: each element gets its own tag 11 header followed by its
				// length-prefixed body. Null elements are dropped silently, so a three-element
				// list with one null produces two entries.
				if (((this.RunningRooms != null) 
							&& (0 < this.RunningRooms.Count))) {
					foreach (ApiChannel.RunningRoomSummary i in this.RunningRooms) {
						if ((i != null)) {
							writer.WriteTag(11, ProtoWireType.LengthDelimited);
							// Hands on the caller's token, so the nested message is sized under
							// the same cache key that CalculateSize used for this pass.
							writer.WriteMessage(i, sizeCacheId);
						}
					}
				}
				if (((this.UsedResources != null) 
							&& (0 < this.UsedResources.Count))) {
					foreach (ApiChannel.ResourceUsage o in this.UsedResources) {
						if ((o != null)) {
							writer.WriteTag(12, ProtoWireType.LengthDelimited);
							writer.WriteMessage(o, sizeCacheId);
						}
					}
				}
				// Counters 13 to 18 are unsigned and use WriteUInt32. In the standard protobuf key
				// layout, tags 16 and above need a two-byte key because 16 << 3 = 128 no longer
				// fits in one varint byte.
				if ((this.APIRequests != 0)) {
					writer.WriteTag(13, ProtoWireType.Varint);
					writer.WriteUInt32(this.APIRequests);
				}
				if ((this.APIRequestsError != 0)) {
					writer.WriteTag(14, ProtoWireType.Varint);
					writer.WriteUInt32(this.APIRequestsError);
				}
				if ((this.APIRequestsFailed != 0)) {
					writer.WriteTag(15, ProtoWireType.Varint);
					writer.WriteUInt32(this.APIRequestsFailed);
				}
				if ((this.APIRequestsExecuting != 0)) {
					writer.WriteTag(16, ProtoWireType.Varint);
					writer.WriteUInt32(this.APIRequestsExecuting);
				}
				if ((this.APIRequestsQueued != 0)) {
					writer.WriteTag(17, ProtoWireType.Varint);
					writer.WriteUInt32(this.APIRequestsQueued);
				}
				if ((this.APIRequestsTime != 0)) {
					writer.WriteTag(18, ProtoWireType.Varint);
					writer.WriteUInt32(this.APIRequestsTime);
				}
				if ((this.ServerUnixTimeUtc != 0)) {
					writer.WriteTag(19, ProtoWireType.Varint);
					writer.WriteInt64(this.ServerUnixTimeUtc);
				}
			}
			
			/// <summary>
			/// Fill the instance with deserialized data from the given Reader.
			/// </summary>
			public void Deserialize(ProtoStreamReader reader) {
				// Reads header after header until ReadHeader returns false. Scalar fields
				// overwrite, so a tag seen twice keeps its last value, while the two repeated
				// fields append. A wrong wire type throws InvalidWireType with the tag and field
				// name, leaving the instance with whatever fields were assigned before the throw.
				int fieldTag;
				ProtoWireType fieldWire;
				while (reader.ReadHeader(out fieldTag, out fieldWire)) {
					switch (fieldTag) {
						case 2: {
							if ((fieldWire == ProtoWireType.LengthDelimited)) {
								this.ServerId = reader.ReadString();
								break;
							}
							// Reached only when tag 2 arrives with a wire type other than
							// length-delimited. Every case below follows the same break-or-throw
							// shape.
							throw new ProtoException.InvalidWireType(2, "ServerId");
						}
						case 3: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.AppDomains = reader.ReadInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(3, "AppDomains");
						}
						case 4: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerTypes = reader.ReadInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(4, "ServerTypes");
						}
						case 5: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.MachineCPU = reader.ReadInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(5, "MachineCPU");
						}
						case 6: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ProcessCPU = reader.ReadInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(6, "ProcessCPU");
						}
						case 7: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.MemoryUsage = reader.ReadInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(7, "MemoryUsage");
						}
						case 8: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.AvaliableMemory = reader.ReadInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(8, "AvaliableMemory");
						}
						case 9: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.FreeMemory = reader.ReadInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(9, "FreeMemory");
						}
						case 11: {
							if ((fieldWire == ProtoWireType.LengthDelimited)) {
								// The list is created on the first entry and never cleared.
								// Deserializing into an instance that already holds rooms
								// therefore appends to them instead of replacing them.
								if ((this.RunningRooms == null)) {
									this.RunningRooms = new System.Collections.Generic.List<RunningRoomSummary>();
								}
								// ReadMessage fills a fresh instance each time, so every entry is
								// a separate object. For example, two tag 11 entries yield a
								// two-element list in wire order.
								this.RunningRooms.Add(reader.ReadMessage<RunningRoomSummary>(new RunningRoomSummary()));
								break;
							}
							throw new ProtoException.InvalidWireType(11, "RunningRooms");
						}
						case 12: {
							if ((fieldWire == ProtoWireType.LengthDelimited)) {
								if ((this.UsedResources == null)) {
									this.UsedResources = new System.Collections.Generic.List<ResourceUsage>();
								}
								this.UsedResources.Add(reader.ReadMessage<ResourceUsage>(new ResourceUsage()));
								break;
							}
							throw new ProtoException.InvalidWireType(12, "UsedResources");
						}
						case 13: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.APIRequests = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(13, "APIRequests");
						}
						case 14: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.APIRequestsError = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(14, "APIRequestsError");
						}
						case 15: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.APIRequestsFailed = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(15, "APIRequestsFailed");
						}
						case 16: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.APIRequestsExecuting = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(16, "APIRequestsExecuting");
						}
						case 17: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.APIRequestsQueued = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(17, "APIRequestsQueued");
						}
						case 18: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.APIRequestsTime = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(18, "APIRequestsTime");
						}
						case 19: {
							if ((fieldWire == ProtoWireType.Varint)) {
								// Read as Int64 to match the WriteInt64 call in Serialize; a
								// narrower read would lose the upper bits.
								this.ServerUnixTimeUtc = reader.ReadInt64();
								break;
							}
							throw new ProtoException.InvalidWireType(19, "ServerUnixTimeUtc");
						}
						// Any tag without a case, including 1 and 10, is skipped according to its
						// wire type instead of causing an error.
						default: {
							reader.Skip(fieldTag, fieldWire);
							break;
						}
					}
				}
			}
			
			/// <summary>
			/// Get the size of the instance's serialized form.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// The stored size is reused only when the same token object is passed and the
				// stored size is positive. The comparison is by reference because both operands
				// are typed object. A message that encodes to 0 bytes is therefore recomputed on
				// every call. The counter setters only assign, and lists can be changed in place,
				// so after any change the caller needs a new token to get a correct size.
				if (((this.cachedSizeId == sizeCacheId) 
							&& (this.cachedSize > 0))) {
					return this.cachedSize;
				}
				// Sums tag size plus value size for exactly the fields Serialize would write. For
				// example, with only FreeMemory = 100 set, the result is 1 byte for the tag 9 key
				// plus 1 byte for the varint 100, giving 2 under standard protobuf varint
				// encoding.
				int size = 0;
				if ((this.ServerId != null)) {
					size += (ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(this.ServerId));
				}
				if ((this.AppDomains != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetInt32Size(this.AppDomains));
				}
				if ((this.ServerTypes != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetInt32Size(this.ServerTypes));
				}
				if ((this.MachineCPU != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetInt32Size(this.MachineCPU));
				}
				if ((this.ProcessCPU != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetInt32Size(this.ProcessCPU));
				}
				if ((this.MemoryUsage != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(7) + ProtoSizeCalculator.GetInt32Size(this.MemoryUsage));
				}
				if ((this.AvaliableMemory != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(8) + ProtoSizeCalculator.GetInt32Size(this.AvaliableMemory));
				}
				if ((this.FreeMemory != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(9) + ProtoSizeCalculator.GetInt32Size(this.FreeMemory));
				}
				if (((this.RunningRooms != null) 
							&& (0 < this.RunningRooms.Count))) {
					// Each non-null element adds its tag 11 key plus GetMessageSize under the same
					// token, so null elements contribute nothing, just as in Serialize.
					foreach (ApiChannel.RunningRoomSummary i in this.RunningRooms) {
						if ((i != null)) {
							size += (ProtoSizeCalculator.GetTagSize(11) + ProtoSizeCalculator.GetMessageSize(i, sizeCacheId));
						}
					}
				}
				if (((this.UsedResources != null) 
							&& (0 < this.UsedResources.Count))) {
					foreach (ApiChannel.ResourceUsage o in this.UsedResources) {
						if ((o != null)) {
							size += (ProtoSizeCalculator.GetTagSize(12) + ProtoSizeCalculator.GetMessageSize(o, sizeCacheId));
						}
					}
				}
				if ((this.APIRequests != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(13) + ProtoSizeCalculator.GetUInt32Size(this.APIRequests));
				}
				if ((this.APIRequestsError != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(14) + ProtoSizeCalculator.GetUInt32Size(this.APIRequestsError));
				}
				if ((this.APIRequestsFailed != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(15) + ProtoSizeCalculator.GetUInt32Size(this.APIRequestsFailed));
				}
				if ((this.APIRequestsExecuting != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(16) + ProtoSizeCalculator.GetUInt32Size(this.APIRequestsExecuting));
				}
				if ((this.APIRequestsQueued != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(17) + ProtoSizeCalculator.GetUInt32Size(this.APIRequestsQueued));
				}
				if ((this.APIRequestsTime != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(18) + ProtoSizeCalculator.GetUInt32Size(this.APIRequestsTime));
				}
				if ((this.ServerUnixTimeUtc != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(19) + ProtoSizeCalculator.GetInt64Size(this.ServerUnixTimeUtc));
				}
				// The result and the token are stored together and both are overwritten on every
				// full computation, so only the most recent token can hit the cache.
				this.cachedSize = size;
				this.cachedSizeId = sizeCacheId;
				return size;
			}
		}
		
		/// <summary>
		/// Nested message for one room entry: a string id, a signed count, and three repeated
		/// fields (KeyValue pairs, unsigned ids and strings). Tags 1 to 5 are used the same way in
		/// Serialize, Deserialize and CalculateSize.
		/// </summary>
		public class RunningRoomSummary : IProtoMessage {
			
			public RunningRoomSummary() {
			}

			/// <summary>
			/// Token from the last CalculateSize call, compared by reference to decide whether
			/// cachedSize can be returned.
			/// </summary>
			private System.Object cachedSizeId;

			/// <summary>
			/// Encoded length from that call. Because 0 also means "not cached", an empty summary
			/// is re-summed on each call.
			/// </summary>
			private System.Int32 cachedSize;

			/// <summary>
			/// Holds state for field: ExtendedRoomId.
			/// </summary>
			private string extendedRoomId;
			
			/// <summary>
			/// Tag 1, length-delimited. Only null is omitted; any non-null string is written with
			/// its length prefix.
			/// </summary>
			public string ExtendedRoomId {
				get {
					return this.extendedRoomId;
				}
				set {
					this.extendedRoomId = value;
				}
			}

			/// <summary>
			/// Holds state for field: OnlineCount.
			/// </summary>
			private System.Int32 onlineCount;
			
			/// <summary>
			/// Tag 2, a signed varint, omitted when 0.
			/// </summary>
			public System.Int32 OnlineCount {
				get {
					return this.onlineCount;
				}
				set {
					this.onlineCount = value;
				}
			}

			/// <summary>
			/// Holds state for field: RoomData.
			/// </summary>
			private System.Collections.Generic.List<KeyValue> roomData;
			
			/// <summary>
			/// Tag 3, one nested KeyValue message per non-null element.
			/// </summary>
			public System.Collections.Generic.List<KeyValue> RoomData {
				get {
					return this.roomData;
				}
				set {
					this.roomData = value;
				}
			}

			/// <summary>
			/// Holds state for field: OnlineUserIds.
			/// </summary>
			private System.Collections.Generic.List<System.UInt32> onlineUserIds;
			
			/// <summary>
			/// Tag 4. Each id is written as its own tagged varint rather than as one packed block,
			/// and Deserialize accepts only the varint wire type for this tag.
			/// </summary>
			public System.Collections.Generic.List<System.UInt32> OnlineUserIds {
				get {
					return this.onlineUserIds;
				}
				set {
					this.onlineUserIds = value;
				}
			}

			/// <summary>
			/// Holds state for field: OnlinePlayerTokens.
			/// </summary>
			private System.Collections.Generic.List<System.String> onlinePlayerTokens;
			
			/// <summary>
			/// Tag 5, one length-delimited string per non-null element.
			/// </summary>
			public System.Collections.Generic.List<System.String> OnlinePlayerTokens {
				get {
					return this.onlinePlayerTokens;
				}
				set {
					this.onlinePlayerTokens = value;
				}
			}
			
			/// <summary>
			/// Serialize the instance into the given Writer.
			/// </summary>
			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				// Writes in tag order 1 to 5, using the same presence tests as CalculateSize so
				// the two agree on which entries exist.
				if ((this.ExtendedRoomId != null)) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(this.ExtendedRoomId);
				}
				if ((this.OnlineCount != 0)) {
					writer.WriteTag(2, ProtoWireType.Varint);
					writer.WriteInt32(this.OnlineCount);
				}
				if (((this.RoomData != null) 
							&& (0 < this.RoomData.Count))) {
					foreach (ApiChannel.KeyValue i in this.RoomData) {
						if ((i != null)) {
							writer.WriteTag(3, ProtoWireType.LengthDelimited);
							writer.WriteMessage(i, sizeCacheId);
						}
					}
				}
				if (((this.OnlineUserIds != null) 
							&& (0 < this.OnlineUserIds.Count))) {
					// UInt32 elements cannot be null, so every element is written, including
					// zeros. For example, ids {0, 7} produce two entries of 2 bytes each (a
					// one-byte key plus a one-byte varint).
					foreach (System.UInt32 i in this.OnlineUserIds) {
						writer.WriteTag(4, ProtoWireType.Varint);
						writer.WriteUInt32(i);
					}
				}
				if (((this.OnlinePlayerTokens != null) 
							&& (0 < this.OnlinePlayerTokens.Count))) {
					// Null tokens are dropped, so a list of {"a", null} comes back from
					// Deserialize as {"a"}.
					foreach (string i in this.OnlinePlayerTokens) {
						if ((i != null)) {
							writer.WriteTag(5, ProtoWireType.LengthDelimited);
							writer.WriteString(i);
						}
					}
				}
			}
			
			/// <summary>
			/// Fill the instance with deserialized data from the given Reader.
			/// </summary>
			public void Deserialize(ProtoStreamReader reader) {
				int fieldTag;
				ProtoWireType fieldWire;
				// Uses the same decoding loop as the heartbeat message. Scalars overwrite, the
				// three repeated fields append to lists created on first use, and a mismatched
				// wire type throws InvalidWireType.
				while (reader.ReadHeader(out fieldTag, out fieldWire)) {
					switch (fieldTag) {
						case 1: {
							if ((fieldWire == ProtoWireType.LengthDelimited)) {
								this.ExtendedRoomId = reader.ReadString();
								break;
							}
							throw new ProtoException.InvalidWireType(1, "ExtendedRoomId");
						}
						case 2: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.OnlineCount = reader.ReadInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(2, "OnlineCount");
						}
						case 3: {
							if ((fieldWire == ProtoWireType.LengthDelimited)) {
								if ((this.RoomData == null)) {
									this.RoomData = new System.Collections.Generic.List<KeyValue>();
								}
								this.RoomData.Add(reader.ReadMessage<KeyValue>(new KeyValue()));
								break;
							}
							throw new ProtoException.InvalidWireType(3, "RoomData");
						}
						case 4: {
							if ((fieldWire == ProtoWireType.Varint)) {
								// Only single varint entries are accepted. A length-delimited
								// (packed) header for tag 4 reaches the throw below.
								if ((this.OnlineUserIds == null)) {
									this.OnlineUserIds = new System.Collections.Generic.List<System.UInt32>();
								}
								this.OnlineUserIds.Add(reader.ReadUInt32());
								break;
							}
							throw new ProtoException.InvalidWireType(4, "OnlineUserIds");
						}
						case 5: {
							if ((fieldWire == ProtoWireType.LengthDelimited)) {
								if ((this.OnlinePlayerTokens == null)) {
									this.OnlinePlayerTokens = new System.Collections.Generic.List<System.String>();
								}
								this.OnlinePlayerTokens.Add(reader.ReadString());
								break;
							}
							throw new ProtoException.InvalidWireType(5, "OnlinePlayerTokens");
						}
						// Unhandled tags are skipped by wire type so the rest of the message can
						// still be read.
						default: {
							reader.Skip(fieldTag, fieldWire);
							break;
						}
					}
				}
			}
			
			/// <summary>
			/// Get the size of the instance's serialized form.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// Uses the same reference-token cache as the heartbeat's CalculateSize. All five
				// setters only assign, and the lists can be changed in place, so a summary changed
				// after sizing needs a new token.
				if (((this.cachedSizeId == sizeCacheId) 
							&& (this.cachedSize > 0))) {
					return this.cachedSize;
				}
				int size = 0;
				if ((this.ExtendedRoomId != null)) {
					size += (ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(this.ExtendedRoomId));
				}
				if ((this.OnlineCount != 0)) {
					size += (ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetInt32Size(this.OnlineCount));
				}
				if (((this.RoomData != null) 
							&& (0 < this.RoomData.Count))) {
					foreach (ApiChannel.KeyValue i in this.RoomData) {
						if ((i != null)) {
							size += (ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetMessageSize(i, sizeCacheId));
						}
					}
				}
				if (((this.OnlineUserIds != null) 
							&& (0 < this.OnlineUserIds.Count))) {
					foreach (System.UInt32 i in this.OnlineUserIds) {
						// Each id costs its own key byte plus its varint length, matching the
						// unpacked form Serialize writes. For example, an id of 300 needs a 2-byte
						// varint, so that entry costs 3 bytes.
						size += (ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetUInt32Size(i));
					}
				}
				if (((this.OnlinePlayerTokens != null) 
							&& (0 < this.OnlinePlayerTokens.Count))) {
					foreach (string i in this.OnlinePlayerTokens) {
						if ((i != null)) {
							// Null tokens are skipped here exactly as in Serialize, so they add
							// nothing to the total.
							size += (ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(i));
						}
					}
				}
				this.cachedSize = size;
				this.cachedSizeId = sizeCacheId;
				return size;
			}
		}
		
		public partial class ResourceUsage : IProtoMessage {

			/// <summary>
			/// Nested message of per-game counters, keyed by GameId on tag 1. Tags do not follow
			/// declaration order: client counters use 3, 4, 10 and 11; webservice counters use 5, 6
			/// and 14 to 17; external-site counters use 7, 8 and 12; CPU aborts uses 9.
			/// </summary>
			public ResourceUsage() {
			}

			private System.Object cachedSizeId;

			private System.Int32 cachedSize;

			/// <summary>
			/// Holds state for field: GameId.
			/// </summary>
			private System.UInt32 gameId;
			
			/// <summary>
			/// Tag 1, an unsigned varint. A GameId of 0 is never written.
			/// </summary>
			public System.UInt32 GameId {
				get {
					return this.gameId;
				}
				set {
					this.gameId = value;
				}
			}

			/// <summary>
			/// Holds state for field: CodeTicks.
			/// </summary>
			private System.Int64 codeTicks;
			
			/// <summary>
			/// Tag 2, a signed 64-bit varint and the only 64-bit field in this message.
			/// </summary>
			public System.Int64 CodeTicks {
				get {
					return this.codeTicks;
				}
				set {
					this.codeTicks = value;
				}
			}

			/// <summary>
			/// Holds state for field: ServerToClientBytesSent.
			/// </summary>
			private System.UInt32 serverToClientBytesSent;
			
			/// <summary>
			/// Tag 3.
			/// </summary>
			public System.UInt32 ServerToClientBytesSent {
				get {
					return this.serverToClientBytesSent;
				}
				set {
					this.serverToClientBytesSent = value;
				}
			}

			/// <summary>
			/// Holds state for field: ServerToClientBytesReceived.
			/// </summary>
			private System.UInt32 serverToClientBytesReceived;
			/// <summary>
			/// Holds state for field: ServerToClientMessagesSent.
			/// </summary>
			private System.UInt32 serverToClientMessagesSent;
			
			/// <summary>
			/// Tag 4.
			/// </summary>
			public System.UInt32 ServerToClientBytesReceived {
				get {
					return this.serverToClientBytesReceived;
				}
				set {
					this.serverToClientBytesReceived = value;
				}
			}

			/// <summary>
			/// Tag 10. Serialize writes it right after tag 4, even though its number is above the
			/// webservice tags.
			/// </summary>
			public System.UInt32 ServerToClientMessagesSent {
				get {
					return this.serverToClientMessagesSent;
				}
				set {
					this.serverToClientMessagesSent = value;
				}
			}

			/// <summary>
			/// Holds state for field: ServerToClientMessagesReceived.
			/// </summary>
			private System.UInt32 serverToClientMessagesReceived;
			
			/// <summary>
			/// Tag 11.
			/// </summary>
			public System.UInt32 ServerToClientMessagesReceived {
				get {
					return this.serverToClientMessagesReceived;
				}
				set {
					this.serverToClientMessagesReceived = value;
				}
			}

			/// <summary>
			/// Holds state for field: ServerToWebserviceBytesSent.
			/// </summary>
			private System.UInt32 serverToWebserviceBytesSent;
			
			/// <summary>
			/// Tag 5.
			/// </summary>
			public System.UInt32 ServerToWebserviceBytesSent {
				get {
					return this.serverToWebserviceBytesSent;
				}
				set {
					this.serverToWebserviceBytesSent = value;
				}
			}

			/// <summary>
			/// Holds state for field: ServerToWebserviceBytesReceived.
			/// </summary>
			private System.UInt32 serverToWebserviceBytesReceived;
			/// <summary>
			/// Holds state for field: ServerToWebserviceRequests.
			/// </summary>
			private System.UInt32 serverToWebserviceRequests;
			/// <summary>
			/// Holds state for field: ServerToWebserviceRequestsError.
			/// </summary>
			private System.UInt32 serverToWebserviceRequestsError;
			/// <summary>
			/// Holds state for field: ServerToWebserviceRequestsFailed.
			/// </summary>
			private System.UInt32 serverToWebserviceRequestsFailed;
			/// <summary>
			/// Holds state for field: ServerToWebserviceRequestsTime.
			/// </summary>
			private System.UInt32 serverToWebserviceRequestsTime;
			/// <summary>
			/// Holds state for field: ServerToExternalSiteBytesSent.
			/// </summary>
			private System.UInt32 serverToExternalSiteBytesSent;
			/// <summary>
			/// Holds state for field: ServerToExternalSiteBytesReceived.
			/// </summary>
			private System.UInt32 serverToExternalSiteBytesReceived;
			/// <summary>
			/// Holds state for field: ServerToExternalSiteRequests.
			/// </summary>
			private System.UInt32 serverToExternalSiteRequests;
			/// <summary>
			/// Holds state for field: ServerCPUAborts.
			/// </summary>
			private System.UInt32 serverCPUAborts;
			
			/// <summary>
			/// Tag 6.
			/// </summary>
			public System.UInt32 ServerToWebserviceBytesReceived {
				get {
					return this.serverToWebserviceBytesReceived;
				}
				set {
					this.serverToWebserviceBytesReceived = value;
				}
			}

			/// <summary>
			/// Tag 14; tags 14 to 17 need two-byte keys in the standard layout.
			/// </summary>
			public System.UInt32 ServerToWebserviceRequests {
				get {
					return this.serverToWebserviceRequests;
				}
				set {
					this.serverToWebserviceRequests = value;
				}
			}

			/// <summary>
			/// Tag 15.
			/// </summary>
			public System.UInt32 ServerToWebserviceRequestsError {
				get {
					return this.serverToWebserviceRequestsError;
				}
				set {
					this.serverToWebserviceRequestsError = value;
				}
			}

			/// <summary>
			/// Tag 16.
			/// </summary>
			public System.UInt32 ServerToWebserviceRequestsFailed {
				get {
					return this.serverToWebserviceRequestsFailed;
				}
				set {
					this.serverToWebserviceRequestsFailed = value;
				}
			}

			/// <summary>
			/// Tag 17.
			/// </summary>
			public System.UInt32 ServerToWebserviceRequestsTime {
				get {
					return this.serverToWebserviceRequestsTime;
				}
				set {
					this.serverToWebserviceRequestsTime = value;
				}
			}

			/// <summary>
			/// Tag 7.
			/// </summary>
			public System.UInt32 ServerToExternalSiteBytesSent {
				get {
					return this.serverToExternalSiteBytesSent;
				}
				set {
					this.serverToExternalSiteBytesSent = value;
				}
			}

			/// <summary>
			/// Tag 8.
			/// </summary>
			public System.UInt32 ServerToExternalSiteBytesReceived {
				get {
					return this.serverToExternalSiteBytesReceived;
				}
				set {
					this.serverToExternalSiteBytesReceived = value;
				}
			}

			/// <summary>
			/// Tag 12.
			/// </summary>
			public System.UInt32 ServerToExternalSiteRequests {
				get {
					return this.serverToExternalSiteRequests;
				}
				set {
					this.serverToExternalSiteRequests = value;
				}
			}

			/// <summary>
			/// Tag 9.
			/// </summary>
			public System.UInt32 ServerCPUAborts {
				get {
					return this.serverCPUAborts;
				}
				set {
					this.serverCPUAborts = value;
				}
			}
			
			/// <summary>
			/// Serialize the instance into the given Writer.
			/// </summary>
			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				// Fields are written in property order rather than tag order (1, 2, 3, 4, 10, 11,
				// 5, 6, ...). Deserialize dispatches by tag, so this order has no effect on
				// decoding. Every field is skipped when it is 0.
				if ((this.GameId != 0)) {
					writer.WriteTag(1, ProtoWireType.Varint);
					writer.WriteUInt32(this.GameId);
				}
				if ((this.CodeTicks != 0)) {
					writer.WriteTag(2, ProtoWireType.Varint);
					writer.WriteInt64(this.CodeTicks);
				}
				if ((this.ServerToClientBytesSent != 0)) {
					writer.WriteTag(3, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToClientBytesSent);
				}
				if ((this.ServerToClientBytesReceived != 0)) {
					writer.WriteTag(4, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToClientBytesReceived);
				}
				// Tags 10 and 11 are written between 4 and 5. When reordering, keep each tag
				// number paired with the same property in Deserialize.
				if ((this.ServerToClientMessagesSent != 0)) {
					writer.WriteTag(10, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToClientMessagesSent);
				}
				if ((this.ServerToClientMessagesReceived != 0)) {
					writer.WriteTag(11, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToClientMessagesReceived);
				}
				if ((this.ServerToWebserviceBytesSent != 0)) {
					writer.WriteTag(5, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToWebserviceBytesSent);
				}
				if ((this.ServerToWebserviceBytesReceived != 0)) {
					writer.WriteTag(6, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToWebserviceBytesReceived);
				}
				if ((this.ServerToWebserviceRequests != 0)) {
					writer.WriteTag(14, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToWebserviceRequests);
				}
				if ((this.ServerToWebserviceRequestsError != 0)) {
					writer.WriteTag(15, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToWebserviceRequestsError);
				}
				if ((this.ServerToWebserviceRequestsFailed != 0)) {
					writer.WriteTag(16, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToWebserviceRequestsFailed);
				}
				if ((this.ServerToWebserviceRequestsTime != 0)) {
					writer.WriteTag(17, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToWebserviceRequestsTime);
				}
				if ((this.ServerToExternalSiteBytesSent != 0)) {
					writer.WriteTag(7, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToExternalSiteBytesSent);
				}
				if ((this.ServerToExternalSiteBytesReceived != 0)) {
					writer.WriteTag(8, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToExternalSiteBytesReceived);
				}
				if ((this.ServerToExternalSiteRequests != 0)) {
					writer.WriteTag(12, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerToExternalSiteRequests);
				}
				if ((this.ServerCPUAborts != 0)) {
					writer.WriteTag(9, ProtoWireType.Varint);
					writer.WriteUInt32(this.ServerCPUAborts);
				}
			}
			
			/// <summary>
			/// Fill the instance with deserialized data from the given Reader.
			/// </summary>
			public void Deserialize(ProtoStreamReader reader) {
				// Accepts the sixteen handled tags in any order. Each must carry the varint wire
				// type or InvalidWireType is thrown, and a tag seen twice keeps its last value.
				int fieldTag;
				ProtoWireType fieldWire;
				while (reader.ReadHeader(out fieldTag, out fieldWire)) {
					switch (fieldTag) {
						case 1: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.GameId = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(1, "GameId");
						}
						case 2: {
							if ((fieldWire == ProtoWireType.Varint)) {
								// Read as Int64 to match WriteInt64 in Serialize.
								this.CodeTicks = reader.ReadInt64();
								break;
							}
							throw new ProtoException.InvalidWireType(2, "CodeTicks");
						}
						case 3: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToClientBytesSent = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(3, "ServerToClientBytesSent");
						}
						case 4: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToClientBytesReceived = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(4, "ServerToClientBytesReceived");
						}
						case 10: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToClientMessagesSent = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(10, "ServerToClientMessagesSent");
						}
						case 11: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToClientMessagesReceived = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(11, "ServerToClientMessagesReceived");
						}
						case 5: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToWebserviceBytesSent = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(5, "ServerToWebserviceBytesSent");
						}
						case 6: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToWebserviceBytesReceived = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(6, "ServerToWebserviceBytesReceived");
						}
						case 14: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToWebserviceRequests = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(14, "ServerToWebserviceRequests");
						}
						case 15: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToWebserviceRequestsError = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(15, "ServerToWebserviceRequestsError");
						}
						case 16: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToWebserviceRequestsFailed = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(16, "ServerToWebserviceRequestsFailed");
						}
						case 17: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToWebserviceRequestsTime = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(17, "ServerToWebserviceRequestsTime");
						}
						case 7: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToExternalSiteBytesSent = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(7, "ServerToExternalSiteBytesSent");
						}
						case 8: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToExternalSiteBytesReceived = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(8, "ServerToExternalSiteBytesReceived");
						}
						case 12: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerToExternalSiteRequests = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(12, "ServerToExternalSiteRequests");
						}
						// Tag 9 is handled last but lies numerically between 8 and 10; with a
						// switch, case order does not matter.
						case 9: {
							if ((fieldWire == ProtoWireType.Varint)) {
								this.ServerCPUAborts = reader.ReadUInt32();
								break;
							}
							throw new ProtoException.InvalidWireType(9, "ServerCPUAborts");
						}
						// Tag 13 and any other tag without a case are skipped by wire type.
						default: {
							reader.Skip(fieldTag, fieldWire);
							break;
						}
					}
				}
			}
		}
	}
}
