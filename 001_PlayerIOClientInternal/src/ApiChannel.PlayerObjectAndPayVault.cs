/*
 * Defines the wire messages and caller objects for four remote calls: deleting a range of index
 * values from a table, loading the current player's object, reading one page of pay vault history,
 * and refreshing pay vault contents. Each message class follows the same pattern. Serialize writes
 * only non-default fields as tag plus payload. Deserialize reads headers until the stream ends,
 * checks each known field's wire type and skips unknown field ids. CalculateSize adds up the same
 * fields and caches the total against a token object. Each caller class copies its public fields
 * into a new args message and passes it to ApiChannel.Call, either blocking or with callbacks.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	public abstract partial class ApiChannel {
		public partial class DeleteFromTableIndexBetweenIndexValue : IProtoMessage {
			/// <summary>
			/// Writes fields in ascending id order. A null string is omitted entirely. Each
			/// non-null list element becomes its own tag-3 or tag-4 record, so a null list and an
			/// empty list both produce no bytes, and null elements are dropped silently. For
			/// example, a Table of "t" starts with key byte (1&lt;&lt;3)|2 = 10, as in standard
			/// protobuf key encoding.
			/// </summary>
			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (Table != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Index != null) {
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(Index);
				}
				if (StartIndexValue != null && StartIndexValue.Count > 0) {
					// Elements are written in list order, and Deserialize appends them in the
					// order read, so range values keep their positions across a round trip.
					foreach (ValueObject item in StartIndexValue) {
						if (item == null) continue;
						writer.WriteTag(3, ProtoWireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
				if (StopIndexValue != null && StopIndexValue.Count > 0) {
					foreach (ValueObject item in StopIndexValue) {
						if (item == null) continue;
						writer.WriteTag(4, ProtoWireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}

			/// <summary>
			/// Loops until ReadHeader reports no more fields. A known id with the wrong wire type
			/// throws InvalidWireType naming the field. Any other id is passed to Skip, so extra
			/// fields in the input do not cause a failure.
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

							// If field 1 occurs more than once, each read overwrites the previous
							// value, so the last occurrence wins.
							Table = reader.ReadString();
							break;
						}

						case 2: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(2, "Index");
							}

							Index = reader.ReadString();
							break;
						}

						case 3: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(3, "StartIndexValue");
							}
							// The list is created only when the first element arrives, so an
							// absent field leaves the property null rather than empty. If this
							// instance already held a list, new elements are appended to it
							// instead of replacing it.
							if (StartIndexValue == null) {
								StartIndexValue = new List<ValueObject>();
							}
							StartIndexValue.Add(reader.ReadMessage(new ValueObject()));
							break;
						}

						case 4: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(4, "StopIndexValue");
							}
							if (StopIndexValue == null) {
								StopIndexValue = new List<ValueObject>();
							}
							StopIndexValue.Add(reader.ReadMessage(new ValueObject()));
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
			/// Returns the byte count Serialize will produce. The null, empty and null-element
			/// checks must stay identical to Serialize's, or the size will disagree with the bytes
			/// actually written.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// This is a reference comparison on object. A stored total is returned for as long
				// as the same token object is passed, so changing a field after sizing without a
				// new token returns the old, stale size.
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (Table != null) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(Table);
				}
				if (Index != null) {
					size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(Index);
				}
				if (StartIndexValue != null && StartIndexValue.Count > 0) {
					foreach (ValueObject item in StartIndexValue) {
						if (item == null) continue;
						// The same token is passed down, so each nested ValueObject can reuse its
						// own cached size within the same pass.
						size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetMessageSize(item, sizeCacheId);
					}
				}
				if (StopIndexValue != null && StopIndexValue.Count > 0) {
					foreach (ValueObject item in StopIndexValue) {
						if (item == null) continue;
						size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetMessageSize(item, sizeCacheId);
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Response with no fields. Serialize writes nothing, Deserialize skips whatever arrives,
		/// and the size is always 0.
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
		/// Its public fields are copied into a fresh args message on each call. The two lists are
		/// assigned by reference, so changing them before the message is serialized changes what
		/// gets sent.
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
			/// Blocking form. The DeleteIndexRangeOutput returned by Channel.Call is discarded,
			/// because that response carries no data.
			/// </summary>
			public void Call() {
				Channel.Call<DeleteFromTableIndexBetweenIndexValue, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteFromTableIndexBetweenIndexValue {
					Table = this.Table,
					Index = this.Index,
					StartIndexValue = this.StartIndexValue,
					StopIndexValue = this.StopIndexValue
				});
			}

			/// <summary>
			/// Callback form. onError is handed straight to the channel, while onSuccess is stored
			/// and invoked through the private success method.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}

				// The flag is set before the request is issued. Any later CallAsync on this
				// instance finds it set and throws, because nothing shown here clears it.
				inUse = true;

				this.onSuccess = onSuccess;
				// Uses method number 100, the same value as Call; the two must stay in step so
				// both forms reach the same remote call.
				Channel.Call<DeleteFromTableIndexBetweenIndexValue, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteFromTableIndexBetweenIndexValue {
					Table = this.Table,
					Index = this.Index,
					StartIndexValue = this.StartIndexValue,
					StopIndexValue = this.StopIndexValue
				}, success, onError);
			}

			/// <summary>
			/// The output parameter is ignored, since the response is empty. A null onSuccess is
			/// allowed and simply does nothing.
			/// </summary>
			private void success(DeleteIndexRangeOutput output) {
				if (onSuccess != null) {
					onSuccess();
				}
			}
		}

		/// <summary>
		/// Request with no fields, so it serializes to zero bytes and CalculateSize always returns
		/// 0.
		/// </summary>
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
		/// Response carrying at most one BigDBObject under field 1. A null PlayerObject writes
		/// nothing and adds nothing to the size.
		/// </summary>
		public class LoadMyPlayerObjectOutput : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private BigDBObject playerObject;
			public BigDBObject PlayerObject {
				get { return playerObject; }
				set { playerObject = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (PlayerObject != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteMessage(PlayerObject, sizeCacheId);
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

							// Each occurrence of field 1 is read into a new BigDBObject that
							// replaces any earlier one, rather than being merged into it.
							PlayerObject = reader.ReadMessage(new BigDBObject());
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
				if (PlayerObject != null) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetMessageSize(PlayerObject, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Subclasses decide the result type T by implementing Convert, which both the blocking and
		/// callback paths use to turn LoadMyPlayerObjectOutput into T.
		/// </summary>
		public abstract class LoadMyPlayerObjectCaller<T> {
			public ApiChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public T Call() {
				// Sends an empty args message under method number 103 and converts the returned
				// output before handing it back.
				return Convert(Channel.Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, new LoadMyPlayerObjectArgs {
				}));
			}

			/// <summary>
			/// Follows the same one-shot guard as the other callers: inUse is set before the
			/// request, and a later call on the same instance throws.
			/// </summary>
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
				// Convert runs before the null check on onSuccess, so the conversion, and any
				// exception it throws, happens even when no success callback was given.
				T __data = Convert(output);
				if (onSuccess != null) {
					onSuccess(__data);
				}
			}

			public abstract T Convert(LoadMyPlayerObjectOutput output);
		}

		/// <summary>
		/// Request for one page of history. Both values are unsigned varints, and a value of zero
		/// is never put on the wire.
		/// </summary>
		public class PayVaultReadHistoryArgs : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private uint page;
			private uint pageSize;
			public uint Page {
				get { return page; }
				set { page = value; }
			}
			public uint PageSize {
				get { return pageSize; }
				set { pageSize = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				// Because zero is omitted, a Page of 0 and an unset Page look the same to the
				// receiver. For example, Page = 3 encodes as key byte (1<<3)|0 = 8 followed by
				// varint byte 3, two bytes in all.
				if (Page != 0) {
					writer.WriteTag(1, ProtoWireType.Varint);
					writer.WriteUInt32(Page);
				}
				if (PageSize != 0) {
					writer.WriteTag(2, ProtoWireType.Varint);
					writer.WriteUInt32(PageSize);
				}
			}

			public void Deserialize(ProtoStreamReader reader) {
				int fieldID;
				ProtoWireType fieldType;
				while (reader.ReadHeader(out fieldID, out fieldType)) {
					switch (fieldID) {
						case 1: {
							// A varint field arriving with any other wire type, such as
							// length-delimited, throws rather than being reinterpreted.
							if (fieldType != ProtoWireType.Varint) {
								throw new ProtoException.InvalidWireType(1, "Page");
							}

							Page = reader.ReadUInt32();
							break;
						}

						case 2: {
							if (fieldType != ProtoWireType.Varint) {
								throw new ProtoException.InvalidWireType(2, "PageSize");
							}

							PageSize = reader.ReadUInt32();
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
			/// Mirrors Serialize's zero checks, so a message with both values at 0 has size 0.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (Page != 0) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetUInt32Size(Page);
				}
				if (PageSize != 0) {
					size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetUInt32Size(PageSize);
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
			/// <summary>
			/// Null until the first tag-1 record is read or a list is assigned; callers reading
			/// Entries must handle null for an empty page.
			/// </summary>
			private List<PayVaultHistoryEntry> entries;
			public List<PayVaultHistoryEntry> Entries {
				get { return entries; }
				set { entries = value; }
			}

			/// <summary>
			/// Each non-null entry becomes its own tag-1 record. A null entry is skipped, so the
			/// list read back can be shorter than the list sent.
			/// </summary>
			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (Entries != null && Entries.Count > 0) {
					foreach (PayVaultHistoryEntry item in Entries) {
						if (item == null) continue;
						writer.WriteTag(1, ProtoWireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}

			/// <summary>
			/// Every tag-1 record appends one entry, so the entries keep the order in which they
			/// were sent.
			/// </summary>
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
							if (Entries == null) {
								Entries = new List<PayVaultHistoryEntry>();
							}
							Entries.Add(reader.ReadMessage(new PayVaultHistoryEntry()));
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
				if (Entries != null && Entries.Count > 0) {
					foreach (PayVaultHistoryEntry item in Entries) {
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
		/// One history record with seven fields. Three are scalars omitted at zero or null, one is
		/// a repeated string list, and three are optional strings.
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
			public int Amount {
				get { return amount; }
				set { amount = value; }
			}
			public string Type {
				get { return type; }
				set { type = value; }
			}
			public long Timestamp {
				get { return timestamp; }
				set { timestamp = value; }
			}
			public List<string> ItemKeys {
				get { return itemKeys; }
				set { itemKeys = value; }
			}
			public string Reason {
				get { return reason; }
				set { reason = value; }
			}
			public string ProviderTransactionId {
				get { return providerTransactionId; }
				set { providerTransactionId = value; }
			}
			public string ProviderPrice {
				get { return providerPrice; }
				set { providerPrice = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				// Only exactly zero is omitted; negative amounts are still written as field 1.
				if (Amount != 0) {
					writer.WriteTag(1, ProtoWireType.Varint);
					writer.WriteInt32(Amount);
				}
				if (Type != null) {
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(Type);
				}
				// A Timestamp of 0 is not written, so the reader sees the default 0 either way.
				if (Timestamp != 0L) {
					writer.WriteTag(3, ProtoWireType.Varint);
					writer.WriteInt64(Timestamp);
				}
				// Each non-null key becomes a separate tag-4 string record; null keys are dropped
				// and empty strings are kept.
				if (ItemKeys != null && ItemKeys.Count > 0) {
					foreach (string item in ItemKeys) {
						if (item == null) continue;
						writer.WriteTag(4, ProtoWireType.LengthDelimited);
						writer.WriteString(item);
					}
				}
				if (Reason != null) {
					writer.WriteTag(5, ProtoWireType.LengthDelimited);
					writer.WriteString(Reason);
				}
				if (ProviderTransactionId != null) {
					writer.WriteTag(6, ProtoWireType.LengthDelimited);
					writer.WriteString(ProviderTransactionId);
				}
				if (ProviderPrice != null) {
					writer.WriteTag(7, ProtoWireType.LengthDelimited);
					writer.WriteString(ProviderPrice);
				}
			}

			/// <summary>
			/// Fields may arrive in any order. Scalar and string fields take their last occurrence,
			/// and ItemKeys accumulates every tag-4 record.
			/// </summary>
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

							Amount = reader.ReadInt32();
							break;
						}

						case 2: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(2, "Type");
							}

							Type = reader.ReadString();
							break;
						}

						case 3: {
							if (fieldType != ProtoWireType.Varint) {
								throw new ProtoException.InvalidWireType(3, "Timestamp");
							}

							Timestamp = reader.ReadInt64();
							break;
						}

						case 4: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(4, "ItemKeys");
							}
							if (ItemKeys == null) {
								ItemKeys = new List<string>();
							}
							// Keys are appended in arrival order; duplicate keys are kept as
							// separate entries.
							ItemKeys.Add(reader.ReadString());
							break;
						}

						case 5: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(5, "Reason");
							}

							Reason = reader.ReadString();
							break;
						}

						case 6: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(6, "ProviderTransactionId");
							}

							ProviderTransactionId = reader.ReadString();
							break;
						}

						case 7: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(7, "ProviderPrice");
							}

							ProviderPrice = reader.ReadString();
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
			/// Each condition here matches one branch of Serialize. Adding a field to one method
			/// without the other makes the cached size wrong.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (Amount != 0) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetInt32Size(Amount);
				}
				if (Type != null) {
					size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(Type);
				}
				if (Timestamp != 0L) {
					size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetInt64Size(Timestamp);
				}
				if (ItemKeys != null && ItemKeys.Count > 0) {
					foreach (string item in ItemKeys) {
						if (item == null) continue;
						size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(item);
					}
				}
				if (Reason != null) {
					size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(Reason);
				}
				if (ProviderTransactionId != null) {
					size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetStringSize(ProviderTransactionId);
				}
				if (ProviderPrice != null) {
					size += ProtoSizeCalculator.GetTagSize(7) + ProtoSizeCalculator.GetStringSize(ProviderPrice);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Carries Page and PageSize as public fields. Each call copies them into a new
		/// PayVaultReadHistoryArgs, so changing them afterwards does not affect a request already
		/// built.
		/// </summary>
		public abstract class PayVaultReadHistoryCaller<T> {
			public ApiChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public uint Page;
			public uint PageSize;
			public T Call() {
				// Uses method number 160 here and in CallAsync; the raw page of entries is passed
				// through Convert before being returned.
				return Convert(Channel.Call<PayVaultReadHistoryArgs, PayVaultReadHistoryOutput, PlayerIOError>(160, new PayVaultReadHistoryArgs {
					Page = this.Page,
					PageSize = this.PageSize
				}));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}

				inUse = true;

				this.onSuccess = onSuccess;
				Channel.Call<PayVaultReadHistoryArgs, PayVaultReadHistoryOutput, PlayerIOError>(160, new PayVaultReadHistoryArgs {
					Page = this.Page,
					PageSize = this.PageSize
				}, success, onError);
			}

			private void success(PayVaultReadHistoryOutput output) {
				// As in the other generic caller, the conversion runs even when onSuccess is null.
				T __data = Convert(output);
				if (onSuccess != null) {
					onSuccess(__data);
				}
			}

			public abstract T Convert(PayVaultReadHistoryOutput output);
		}

		/// <summary>
		/// Carries an optional version string. A null LastVersion is omitted, while an empty string
		/// is still written as field 1 with zero length.
		/// </summary>
		public class PayVaultRefreshArgs : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string lastVersion;
			public string LastVersion {
				get { return lastVersion; }
				set { lastVersion = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (LastVersion != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(LastVersion);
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

							// A repeated field 1 overwrites the earlier value.
							LastVersion = reader.ReadString();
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
				if (LastVersion != null) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(LastVersion);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Wraps at most one PayVaultContents under field 1. A null value produces no bytes, and
		/// reading replaces any earlier contents.
		/// </summary>
		public class PayVaultRefreshOutput : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private PayVaultContents vaultContents;
			public PayVaultContents VaultContents {
				get { return vaultContents; }
				set { vaultContents = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (VaultContents != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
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

							// A fresh PayVaultContents is filled on each occurrence instead of
							// being merged into the existing one.
							VaultContents = reader.ReadMessage(new PayVaultContents());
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
				if (VaultContents != null) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetMessageSize(VaultContents, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Holds a version string, a coin count and the list of items. Items follow the same
		/// lazy-list and null-skipping rules as the other repeated fields.
		/// </summary>
		public class PayVaultContents : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string version;
			private int coins;
			private List<PayVaultItem> items;
			public string Version {
				get { return version; }
				set { version = value; }
			}
			public int Coins {
				get { return coins; }
				set { coins = value; }
			}
			public List<PayVaultItem> Items {
				get { return items; }
				set { items = value; }
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (Version != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(Version);
				}
				// A Coins value of zero is not written, so a zero balance and an unset balance
				// read back the same.
				if (Coins != 0) {
					writer.WriteTag(2, ProtoWireType.Varint);
					writer.WriteInt32(Coins);
				}
				if (Items != null && Items.Count > 0) {
					foreach (PayVaultItem item in Items) {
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

							Version = reader.ReadString();
							break;
						}

						case 2: {
							if (fieldType != ProtoWireType.Varint) {
								throw new ProtoException.InvalidWireType(2, "Coins");
							}

							Coins = reader.ReadInt32();
							break;
						}

						case 3: {
							if (fieldType != ProtoWireType.LengthDelimited) {
								throw new ProtoException.InvalidWireType(3, "Items");
							}
							if (Items == null) {
								Items = new List<PayVaultItem>();
							}
							// Each tag-3 record appends one PayVaultItem in arrival order.
							Items.Add(reader.ReadMessage(new PayVaultItem()));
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
			/// Item sizes are computed with the same token, so a single sizing pass also fills each
			/// item's own cache.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				int size = 0;
				if (Version != null) {
					size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(Version);
				}
				if (Coins != 0) {
					size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetInt32Size(Coins);
				}
				if (Items != null && Items.Count > 0) {
					foreach (PayVaultItem item in Items) {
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
			/// <summary>
			/// The public names map to differently named backing fields; the wire layout below uses
			/// the property order Id, ItemKey, PurchaseDate, Properties as fields 1 to 4.
			/// </summary>
			public string Id {
				get { return firstText; }
				set { firstText = value; }
			}
			public string ItemKey {
				get { return secondText; }
				set { secondText = value; }
			}
			public long PurchaseDate {
				get { return longValue; }
				set { longValue = value; }
			}
			public List<ObjectProperty> Properties {
				get { return objects; }
				set { objects = value; }
			}

			/// <summary>
			/// Uses the same scheme as the other messages. Null strings and a zero PurchaseDate are
			/// omitted, and each non-null ObjectProperty becomes its own tag-4 record.
			/// </summary>
			public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
				if (Id != null) {
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(Id);
				}
				if (ItemKey != null) {
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(ItemKey);
				}
				// Comparison is against 0L, so only an exact zero is skipped; negative dates are
				// still written.
				if (PurchaseDate != 0L) {
					writer.WriteTag(3, ProtoWireType.Varint);
					writer.WriteInt64(PurchaseDate);
				}
				// An empty or null Properties list writes nothing, and null elements inside it are
				// dropped.
				if (Properties != null && Properties.Count > 0) {
					foreach (ObjectProperty item in Properties) {
						if (item == null) continue;
						writer.WriteTag(4, ProtoWireType.LengthDelimited);
						writer.WriteMessage(item, sizeCacheId);
					}
				}
			}
		} 
	}
}
