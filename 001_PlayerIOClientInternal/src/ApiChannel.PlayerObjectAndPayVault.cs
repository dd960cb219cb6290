using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	public abstract partial class ApiChannel {
		public partial class DeleteFromTableIndexBetweenIndexValue : IProtoMessage {
			/// <summary>
			/// Writes fields in tag order 1 to 4. Every skip rule here (null strings, null lists,
			/// empty lists, null list items) must match CalculateSize exactly, or the enclosing
			/// length prefix will be wrong.
			/// </summary>
			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (identifier299 != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(identifier299);
				}
				if (identifier300 != null) {
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(identifier300);
				}
				if (identifier301 != null && identifier301.Count > 0) {
					foreach (ValueObject item in identifier301) {
						// A null entry is dropped rather than written, so reading the message back
						// gives a shorter list than the one sent. For example, three
						// StartIndexValue items with the middle one null come back as two.
						if (item == null) continue;
						writer.WriteTag(3, ProtoWireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (identifier302 != null && identifier302.Count > 0) {
					foreach (ValueObject item1 in identifier302) {
						if (item1 == null) continue;
						writer.WriteTag(4, ProtoWireType.LengthDelimited);
						writer.WriteMessage(item1, sizeCacheId);
					}
				}
			}

			/// <summary>
			/// Repeated fields 3 and 4 append one item per occurrence. A list stays null, not
			/// empty, when its tag never appears. A known tag with the wrong wire type throws.
			/// Unknown tags are skipped, so newer fields from the server do not break parsing.
			/// </summary>
			public void Deserialize(ProtoStreamReader reader) {
				// Repeated fields:
				// 3: StartIndexValue ValueObject
				// 4: StopIndexValue ValueObject
				int fieldID;
				ProtoWireType fieldType;
				while (reader.ReadHeader(out fieldID, out fieldType)) {
					switch (fieldID) {
						case 1: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(1, "Table");
							}

							identifier299 = reader.ReadString();
							break;
						}

						case 2: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(2, "Index");
							}

							identifier300 = reader.ReadString();
							break;
						}

						case 3: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(3, "StartIndexValue");
							}
							// The list is created only on first use. Values read are appended to
							// any list already set on this object, so deserializing into a reused
							// instance accumulates items.
							if (identifier301 == null) {
								identifier301 = new List<ValueObject>();
							}
							identifier301.Add(reader.ReadMessage(new ValueObject()));
							break;
						}

						case 4: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(4, "StopIndexValue");
							}
							if (identifier302 == null) {
								identifier302 = new List<ValueObject>();
							}
							identifier302.Add(reader.ReadMessage(new ValueObject()));
							break;
						}

						default: {
							reader.Skip(fieldID, fieldType);
							break;
						}
					}
				}
			}

			/// <summary>
			/// The cached size is reused whenever the same sizeCacheId object is passed again,
			/// compared by reference. Changing any field and then reusing that id returns the old
			/// size, and the length prefix written by the parent message would then disagree with
			/// the bytes Serialize emits. Use a fresh id object after any change.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (identifier299 != null) {
					// Example on the protobuf wire format: Table "Users" costs one tag byte, one
					// length byte and five UTF-8 bytes, giving 7.
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(identifier299);
				}
				if (identifier300 != null) {
					size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(identifier300);
				}
				if (identifier301 != null && identifier301.Count > 0) {
					foreach (ValueObject item in identifier301) {
						if (item == null) continue;
						size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetMessageSize(item, sizeCacheId);
					}
				}
				if (identifier302 != null && identifier302.Count > 0) {
					foreach (ValueObject item in identifier302) {
						if (item == null) continue;
						size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetMessageSize(item, sizeCacheId);
					}
				}

				// Stores the result only after the whole sum is computed, so a throw partway
				// through leaves the previous cache untouched.
				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Empty message with no fields. Serialize writes nothing, the size is always 0, and
		/// Deserialize discards every field it meets.
		/// </summary>
		public class DeleteIndexRangeOutput : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
			}

			public void Deserialize(ProtoStreamReader reader) {
				int fieldID;
				ProtoWireType fieldType;
				while (reader.ReadHeader(out fieldID, out fieldType)) {
					reader.Skip(fieldID, fieldType);
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		} 

		/// <summary>
		/// Caller for request 100, which sends the Table, Index and start and stop value lists. The
		/// lists are assigned by reference, so the request shares the same List objects as this
		/// caller.
		/// </summary>
		public class DeleteIndexRangeCaller {
			public ApiChannel Channel;
			private bool inUse;
			private Callback onSuccess;
			public string Table;
			public string Index;
			public List<ValueObject> StartIndexValue;
			public List<ValueObject> StopIndexValue;

			/// <summary>
			/// The synchronous path does not check or set inUse, so it can be used on an instance
			/// whose CallAsync has already run.
			/// </summary>
			public void Call() {
				Channel.Call<DeleteFromTableIndexBetweenIndexValue, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteFromTableIndexBetweenIndexValue {
					identifier299 = this.Table,
					identifier300 = this.Index,
					identifier301 = this.StartIndexValue,
					identifier302 = this.StopIndexValue
				});
			}

			/// <summary>
			/// Each instance accepts one CallAsync. inUse is set to true before the call and
			/// success never clears it, so a second CallAsync on the same instance throws even
			/// after the first has finished.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}

				inUse = true;

				// onSuccess is stored before the call is issued, so a response delivered during
				// Channel.Call still finds it.
				this.onSuccess = onSuccess;
				Channel.Call<DeleteFromTableIndexBetweenIndexValue, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteFromTableIndexBetweenIndexValue {
					identifier299 = this.Table,
					identifier300 = this.Index,
					identifier301 = this.StartIndexValue,
					identifier302 = this.StopIndexValue
				}, success, onError);
			}

			/// <summary>
			/// The response carries no fields, so only the fact of success is passed on. A null
			/// onSuccess is allowed and simply ignored.
			/// </summary>
			private void success(DeleteIndexRangeOutput output) {
				if (onSuccess != null) {
					onSuccess();
				}
			}
		}

		public class LoadMyPlayerObjectArgs : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
			}

			public void Deserialize(ProtoStreamReader reader) {
				int fieldID;
				ProtoWireType fieldType;
				while (reader.ReadHeader(out fieldID, out fieldType)) {
					reader.Skip(fieldID, fieldType);
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		} 

		/// <summary>
		/// Response for request 103, holding a single PlayerObject in field 1.
		/// </summary>
		public class LoadMyPlayerObjectOutput : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private BigDBObject playerObject;
			public BigDBObject identifier307 {
				get { return playerObject; }
				set { playerObject = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (identifier307 != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteMessage(identifier307, sizeCacheId);
				}
			}

			public void Deserialize(ProtoStreamReader reader) {
				int fieldID;
				ProtoWireType fieldType;
				while (reader.ReadHeader(out fieldID, out fieldType)) {
					switch (fieldID) {
						case 1: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(1, "PlayerObject");
							}

							// Each occurrence of field 1 replaces the object with a freshly read
							// one, so the last copy on the wire wins and earlier ones are not
							// merged.
							identifier307 = reader.ReadMessage(new BigDBObject());
							break;
						}

						default: {
							reader.Skip(fieldID, fieldType);
							break;
						}
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (identifier307 != null) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetMessageSize(identifier307, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Caller for request 103. The subclass decides the result type through Convert, and both
		/// the sync and async paths pass through it.
		/// </summary>
		public abstract class LoadMyPlayerObjectCaller<T> {
			public ApiChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public T Call() {
				return Convert(Channel.Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, new LoadMyPlayerObjectArgs {
				}));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}

				inUse = true;

				this.onSuccess = onSuccess;
				Channel.Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, new LoadMyPlayerObjectArgs {
				}, success, onError);
			}

			private void success(LoadMyPlayerObjectOutput output) {
				// Convert runs even when onSuccess is null. An exception it throws happens inside
				// the success handler before any callback is reached.
				T __data = Convert(output);
				if (onSuccess != null) {
					onSuccess(__data);
				}
			}

			public abstract T Convert(LoadMyPlayerObjectOutput output);
		}

		/// <summary>
		/// Paging request. A value of 0 is never written, so an explicit Page or PageSize of 0
		/// cannot be told apart from an unset one on the wire.
		/// </summary>
		public class PayVaultReadHistoryArgs : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private uint page;
			private uint pageSize;
			public uint identifier310 {
				get { return page; }
				set { page = value; }
			}
			public uint identifier311 {
				get { return pageSize; }
				set { pageSize = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (identifier310 != 0) {
					writer.WriteTag(1, ProtoWireType.Varint);
					writer.WriteUInt32(identifier310);
				}
				if (identifier311 != 0) {
					writer.WriteTag(2, ProtoWireType.Varint);
					writer.WriteUInt32(identifier311);
				}
			}

			public void Deserialize(ProtoStreamReader reader) {
				int fieldID;
				ProtoWireType fieldType;
				while (reader.ReadHeader(out fieldID, out fieldType)) {
					switch (fieldID) {
						case 1: {
							if (fieldType != ProtoWireType.Varint) {
								throw new ProtoException.InvalidWireType(1, "Page");
							}

							identifier310 = reader.ReadUInt32();
							break;
						}

						case 2: {
							if (fieldType != ProtoWireType.Varint) {
								throw new ProtoException.InvalidWireType(2, "PageSize");
							}

							identifier311 = reader.ReadUInt32();
							break;
						}

						default: {
							reader.Skip(fieldID, fieldType);
							break;
						}
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (identifier310 != 0) {
					// Example: Page 3 and PageSize 10 give one tag byte plus one varint byte each,
					// 4 in total. A Page of 200 needs a two-byte varint, giving 5.
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetUInt32Size(identifier310);
				}
				if (identifier311 != 0) {
					size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetUInt32Size(identifier311);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		} 

		/// <summary>
		/// Response holding one page of entries, each a PayVaultHistoryEntry under repeated field 1.
		/// </summary>
		public class PayVaultReadHistoryOutput : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private List<PayVaultHistoryEntry> entries;
			public List<PayVaultHistoryEntry> identifier313 {
				get { return entries; }
				set { entries = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (identifier313 != null && identifier313.Count > 0) {
					foreach (PayVaultHistoryEntry item in identifier313) {
						if (item == null) continue;
						writer.WriteTag(1, ProtoWireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}

			public void Deserialize(ProtoStreamReader reader) {
				// Repeated fields:
				// 1: Entries PayVaultHistoryEntry
				int fieldID;
				ProtoWireType fieldType;
				while (reader.ReadHeader(out fieldID, out fieldType)) {
					switch (fieldID) {
						case 1: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(1, "Entries");
							}
							if (identifier313 == null) {
								identifier313 = new List<PayVaultHistoryEntry>();
							}
							identifier313.Add(reader.ReadMessage(new PayVaultHistoryEntry()));
							break;
						}

						default: {
							reader.Skip(fieldID, fieldType);
							break;
						}
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (identifier313 != null && identifier313.Count > 0) {
					foreach (PayVaultHistoryEntry item in identifier313) {
						if (item == null) continue;
						size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetMessageSize(item, sizeCacheId);
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// One entry of the payment history. Numeric fields equal to 0 and null strings are omitted
		/// on write. Reading such a message back leaves them at 0 or null.
		/// </summary>
		public class PayVaultHistoryEntry : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private int amount;
			private string type;
			private long timestamp;
			private List<string> itemKeys;
			private string reason;
			private string providerTransactionId;
			private string providerPrice;
			public int identifier315 {
				get { return amount; }
				set { amount = value; }
			}
			public string identifier316 {
				get { return type; }
				set { type = value; }
			}
			public long identifier317 {
				get { return timestamp; }
				set { timestamp = value; }
			}
			public List<string> identifier318 {
				get { return itemKeys; }
				set { itemKeys = value; }
			}
			public string identifier319 {
				get { return reason; }
				set { reason = value; }
			}
			public string identifier320 {
				get { return providerTransactionId; }
				set { providerTransactionId = value; }
			}
			public string identifier321 {
				get { return providerPrice; }
				set { providerPrice = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				// Amount is signed. On the protobuf wire format a negative int32 is sign-extended
				// to ten varint bytes, so an amount of -5 costs 1 + 10 = 11 bytes. GetInt32Size
				// must agree with WriteInt32 on this.
				if (identifier315 != 0) {
					writer.WriteTag(1, ProtoWireType.Varint);
					writer.WriteInt32(identifier315);
				}
				if (identifier316 != null) {
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(identifier316);
				}
				if (identifier317 != 0L) {
					writer.WriteTag(3, ProtoWireType.Varint);
					writer.WriteInt64(identifier317);
				}
				// ItemKeys is repeated under tag 4, one tag per key. Null keys are skipped here
				// and in CalculateSize alike.
				if (identifier318 != null && identifier318.Count > 0) {
					foreach (string item in identifier318) {
						if (item == null) continue;
						writer.WriteTag(4, ProtoWireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
				if (identifier319 != null) {
					writer.WriteTag(5, ProtoWireType.LengthDelimited);
					writer.WriteString(identifier319);
				}
				if (identifier320 != null) {
					writer.WriteTag(6, ProtoWireType.LengthDelimited);
					writer.WriteString(identifier320);
				}
				if (identifier321 != null) {
					writer.WriteTag(7, ProtoWireType.LengthDelimited);
					writer.WriteString(identifier321);
				}
			}

			public void Deserialize(ProtoStreamReader reader) {
				// Repeated fields:
				// 4: ItemKeys System.String
				int fieldID;
				ProtoWireType fieldType;
				while (reader.ReadHeader(out fieldID, out fieldType)) {
					switch (fieldID) {
						case 1: {
							if (fieldType != ProtoWireType.Varint) {
								throw new ProtoException.InvalidWireType(1, "Amount");
							}

							identifier315 = reader.ReadInt32();
							break;
						}

						case 2: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(2, "Type");
							}

							identifier316 = reader.ReadString();
							break;
						}

						case 3: {
							if (fieldType != ProtoWireType.Varint) {
								throw new ProtoException.InvalidWireType(3, "Timestamp");
							}

							identifier317 = reader.ReadInt64();
							break;
						}

						case 4: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(4, "ItemKeys");
							}
							if (identifier318 == null) {
								identifier318 = new List<string>();
							}
							identifier318.Add(reader.ReadString());
							break;
						}

						case 5: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(5, "Reason");
							}

							identifier319 = reader.ReadString();
							break;
						}

						case 6: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(6, "ProviderTransactionId");
							}

							identifier320 = reader.ReadString();
							break;
						}

						case 7: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(7, "ProviderPrice");
							}

							identifier321 = reader.ReadString();
							break;
						}

						default: {
							reader.Skip(fieldID, fieldType);
							break;
						}
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (identifier315 != 0) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetInt32Size(identifier315);
				}
				if (identifier316 != null) {
					size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(identifier316);
				}
				if (identifier317 != 0L) {
					size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetInt64Size(identifier317);
				}
				if (identifier318 != null && identifier318.Count > 0) {
					foreach (string item in identifier318) {
						if (item == null) continue;
						size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(item);
					}
				}
				if (identifier319 != null) {
					size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(identifier319);
				}
				if (identifier320 != null) {
					size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetStringSize(identifier320);
				}
				if (identifier321 != null) {
					size += ProtoSizeCalculator.GetTagSize(7) + ProtoSizeCalculator.GetStringSize(identifier321);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Caller for request 160, sending Page and PageSize. It follows the same single-use
		/// CallAsync rule as the other callers.
		/// </summary>
		public abstract class PayVaultReadHistoryCaller<T> {
			public ApiChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public uint Page;
			public uint PageSize;
			public T Call() {
				return Convert(Channel.Call<PayVaultReadHistoryArgs, PayVaultReadHistoryOutput, PlayerIOError>(160, new PayVaultReadHistoryArgs {
					identifier310 = this.Page,
					identifier311 = this.PageSize
				}));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}

				inUse = true;

				this.onSuccess = onSuccess;
				Channel.Call<PayVaultReadHistoryArgs, PayVaultReadHistoryOutput, PlayerIOError>(160, new PayVaultReadHistoryArgs {
					identifier310 = this.Page,
					identifier311 = this.PageSize
				}, success, onError);
			}

			/// <summary>
			/// The output is converted before the null check, so conversion errors surface even
			/// when there is no success callback.
			/// </summary>
			private void success(PayVaultReadHistoryOutput output) {
				T __data = Convert(output);
				if (onSuccess != null) {
					onSuccess(__data);
				}
			}

			public abstract T Convert(PayVaultReadHistoryOutput output);
		}

		/// <summary>
		/// Request message carrying only LastVersion in field 1. It is omitted when null.
		/// </summary>
		public class PayVaultRefreshArgs : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string lastVersion;
			public string identifier324 {
				get { return lastVersion; }
				set { lastVersion = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (identifier324 != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(identifier324);
				}
			}

			public void Deserialize(ProtoStreamReader reader) {
				int fieldID;
				ProtoWireType fieldType;
				while (reader.ReadHeader(out fieldID, out fieldType)) {
					switch (fieldID) {
						case 1: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(1, "LastVersion");
							}

							identifier324 = reader.ReadString();
							break;
						}

						default: {
							reader.Skip(fieldID, fieldType);
							break;
						}
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (identifier324 != null) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(identifier324);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Response wrapping the vault contents in field 1. A missing field leaves the contents
		/// null.
		/// </summary>
		public class PayVaultRefreshOutput : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private PayVaultContents vaultContents;
			public PayVaultContents identifier326 {
				get { return vaultContents; }
				set { vaultContents = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (identifier326 != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteMessage(identifier326, sizeCacheId);
				}
			}

			public void Deserialize(ProtoStreamReader reader) {
				int fieldID;
				ProtoWireType fieldType;
				while (reader.ReadHeader(out fieldID, out fieldType)) {
					switch (fieldID) {
						case 1: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(1, "VaultContents");
							}

							identifier326 = reader.ReadMessage(new PayVaultContents());
							break;
						}

						default: {
							reader.Skip(fieldID, fieldType);
							break;
						}
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (identifier326 != null) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetMessageSize(identifier326, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Vault contents: Version (1), Coins (2) and repeated Items (3). Coins equal to 0 is not
		/// written, and a negative value costs ten varint bytes plus the tag.
		/// </summary>
		public class PayVaultContents : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string version;
			private int coins;
			private List<PayVaultItem> items;
			public string identifier328 {
				get { return version; }
				set { version = value; }
			}
			public int identifier329 {
				get { return coins; }
				set { coins = value; }
			}
			public List<PayVaultItem> identifier330 {
				get { return items; }
				set { items = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (identifier328 != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(identifier328);
				}
				if (identifier329 != 0) {
					writer.WriteTag(2, ProtoWireType.Varint);
					writer.WriteInt32(identifier329);
				}
				if (identifier330 != null && identifier330.Count > 0) {
					foreach (PayVaultItem item in identifier330) {
						if (item == null) continue;
						writer.WriteTag(3, ProtoWireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}

			public void Deserialize(ProtoStreamReader reader) {
				// Repeated fields:
				// 3: Items PayVaultItem
				int fieldID;
				ProtoWireType fieldType;
				while (reader.ReadHeader(out fieldID, out fieldType)) {
					switch (fieldID) {
						case 1: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(1, "Version");
							}

							identifier328 = reader.ReadString();
							break;
						}

						case 2: {
							if (fieldType != ProtoWireType.Varint) {
								throw new ProtoException.InvalidWireType(2, "Coins");
							}

							identifier329 = reader.ReadInt32();
							break;
						}

						case 3: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(3, "Items");
							}
							// Items is left null when no item tag is read, so callers must handle
							// null as well as an empty list.
							if (identifier330 == null) {
								identifier330 = new List<PayVaultItem>();
							}
							identifier330.Add(reader.ReadMessage(new PayVaultItem()));
							break;
						}

						default: {
							reader.Skip(fieldID, fieldType);
							break;
						}
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (identifier328 != null) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(identifier328);
				}
				if (identifier329 != 0) {
					size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetInt32Size(identifier329);
				}
				if (identifier330 != null && identifier330.Count > 0) {
					foreach (PayVaultItem item in identifier330) {
						if (item == null) continue;
						size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetMessageSize(item, sizeCacheId);
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		} 

		public partial class PayVaultItem : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string firstText;
			private string secondText;
			private long longValue;
			private List<ObjectProperty> objects;
			public string identifier332 {
				get { return firstText; }
				set { firstText = value; }
			}
			public string identifier333 {
				get { return secondText; }
				set { secondText = value; }
			}
			public long identifier334 {
				get { return longValue; }
				set { longValue = value; }
			}
			public List<ObjectProperty> identifier335 {
				get { return objects; }
				set { objects = value; }
			}

			/// <summary>
			/// Writes fields 1 to 4 in order. The long in field 3 is skipped when it is 0. Null
			/// strings and null objects in the list are skipped the same way as in the other
			/// messages.
			/// </summary>
			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (identifier332 != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(identifier332);
				}
				if (identifier333 != null) {
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(identifier333);
				}
				if (identifier334 != 0L) {
					writer.WriteTag(3, ProtoWireType.Varint);
					writer.WriteInt64(identifier334);
				}
				if (identifier335 != null && identifier335.Count > 0) {
					foreach (ObjectProperty item in identifier335) {
						if (item == null) continue;
						writer.WriteTag(4, ProtoWireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
		} 
	}
}
