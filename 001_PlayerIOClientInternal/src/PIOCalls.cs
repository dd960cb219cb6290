/*
 * Defines messages that encode and decode themselves in the protobuf wire format, plus caller
 * objects that send them through ApiChannel. Each message's Serialize writes its non-default
 * fields in ascending field-number order, and its Deserialize loops over field headers, filling
 * properties and skipping unknown fields. Each CalculateSize applies the same skip rules as
 * Serialize and caches its result per token object. A caller copies its public fields into a new
 * request on every Call or CallAsync and passes it to Channel.Call with a fixed number. The
 * decoded output then goes to an abstract Convert, or, for the delete caller, to a parameterless
 * callback.
 */
using MessageBase = PlayerIOClient.Internal.IProtoMessage;
using CodedOutputStream = PlayerIOClient.Internal.ProtoStreamWriter;
using CodedInputStream = PlayerIOClient.Internal.ProtoStreamReader;
using WireType = PlayerIOClient.Internal.ProtoWireType;
using SizeCalculator = PlayerIOClient.Internal.ProtoSizeCalculator;
using ValidationException = PlayerIOClient.Internal.ProtoException.InvalidWireType;
namespace PlayerIOClient.Internal
{
    public abstract partial class ApiChannel
    {
        public partial class InsertTableKeyChanges : MessageBase
        {
            /// <summary>
            /// Key is field 2. A null Key is left out of both Serialize and CalculateSize, so it
            /// never reaches the wire.
            /// </summary>
            public string Key
            {
                get { return key; }
                set { key = value; }
            }

            /// <summary>
            /// OnlyIfVersion is field 3 and follows the same null rule. In protobuf encoding, a
            /// 5-character ASCII value costs 7 bytes: tag byte 0x1A ((3 &lt;&lt; 3) | 2), length
            /// byte 5, and five data bytes.
            /// </summary>
            public string OnlyIfVersion
            {
                get { return onlyIfVersion; }
                set { onlyIfVersion = value; }
            }

            /// <summary>
            /// Changes is repeated field 4, and each non-null ObjectProperty becomes its own tagged
            /// entry. A list [a, null, b] goes out as two entries and reads back as a list of two.
            /// </summary>
            public System.Collections.Generic.List<ApiChannel.ObjectProperty> Changes
            {
                get { return changes; }
                set { changes = value; }
            }

            /// <summary>
            /// FullOverwrite is field 5, a varint written only when true. A false value and an
            /// absent field read back the same way: the property keeps its current value.
            /// </summary>
            public bool FullOverwrite
            {
                get { return fullOverwrite; }
                set { fullOverwrite = value; }
            }

            /// <summary>
            /// Writes fields 1 to 5 in order and skips exactly what CalculateSize skips, so the
            /// summed size matches the bytes written. The token is forwarded to nested messages so
            /// their cached sizes from this pass are reused.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                // Table goes out as field 1. A null Table is omitted rather than written as an
                // empty string.
                if (Table != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }

                if (Key != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Key);
                }

                if (OnlyIfVersion != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(OnlyIfVersion);
                }

                // The Count test only avoids an empty loop. A null list and an empty list both
                // produce no field-4 bytes.
                if (Changes != null && Changes.Count > 0)
                {
                    foreach (ApiChannel.ObjectProperty element in Changes)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            // Each element is written as a length-delimited nested message.
                            // Passing the same token lets the element reuse the size computed for
                            // it under that token.
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                // Only true is written. It adds two bytes: tag byte 0x28 ((5 << 3) | 0) and the
                // varint 1.
                if (FullOverwrite != false)
                {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteBool(FullOverwrite);
                }
            }

            /// <summary>
            /// Reads headers until ReadHeader returns false and assigns each known field.
            /// Properties are not reset first, so on a reused object, absent scalars keep their old
            /// values and repeated fields append to the existing list.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                int tag;
                WireType pbtype;

                while (reader.ReadHeader(out tag, out pbtype))
                {
                    // Each known case checks the wire type before reading. On a mismatch it
                    // throws, which stops the read partway through, with earlier fields already
                    // assigned.
                    switch (tag)
                    {
                        case 1:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    // A second field-1 entry overwrites the first, so the last
                                    // occurrence on the wire wins.
                                    Table = reader.ReadString();
                                }

                                else
                                {
                                    throw new ValidationException(1, "Table");
                                }

                                break;
                            }

                        case 2:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    Key = reader.ReadString();
                                }

                                else
                                {
                                    throw new ValidationException(2, "Key");
                                }

                                break;
                            }

                        case 3:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    OnlyIfVersion = reader.ReadString();
                                }

                                else
                                {
                                    throw new ValidationException(3, "OnlyIfVersion");
                                }

                                break;
                            }

                        case 4:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    // The list is created on the first field-4 entry. If no entry
                                    // arrives, Changes stays as it was, which is null on a fresh
                                    // object.
                                    if (Changes == null) Changes = new System.Collections.Generic.List<ApiChannel.ObjectProperty>();
                                    // Each entry is decoded into a fresh ObjectProperty and
                                    // appended, so element order on the wire is preserved.
                                    Changes.Add(reader.ReadMessage<ApiChannel.ObjectProperty>(new ApiChannel.ObjectProperty()));
                                }

                                else
                                {
                                    throw new ValidationException(4, "Changes");
                                }

                                break;
                            }

                        case 5:
                            {
                                if (pbtype == WireType.Varint)
                                {
                                    FullOverwrite = reader.ReadBool();
                                }

                                else
                                {
                                    throw new ValidationException(5, "FullOverwrite");
                                }

                                break;
                            }

                        // Unknown field numbers are skipped according to their wire type, so input
                        // carrying extra fields still reads without error.
                        default:
                            {
                                reader.Skip(tag, pbtype);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// If the token is the same object as the one stored last (reference comparison on
            /// object), the cached size is returned without looking at the fields. So changes made
            /// after sizing under a token stay invisible until a different token is passed.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId) return this.cachedSize;

                int size = 0;
                if (Table != null)
                {
                    // Example, in protobuf encoding: a Table of 4 ASCII characters adds 1 tag
                    // byte, 1 length byte and 4 data bytes, which is 6.
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Table);
                }

                if (Key != null)
                {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Key);
                }

                if (OnlyIfVersion != null)
                {
                    size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(OnlyIfVersion);
                }

                if (Changes != null && Changes.Count > 0)
                {
                    foreach (ApiChannel.ObjectProperty element in Changes)
                    {
                        if (element != null)
                        {
                            // Each element counts its own tag byte plus GetMessageSize under the
                            // same token. So sizing [a, null, b] adds two entries, matching what
                            // Serialize writes.
                            size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (FullOverwrite != false)
                {
                    size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetBoolSize(FullOverwrite);
                }

                // The token and size are stored only after the full sum, so an exception while
                // summing leaves the previous cache entry untouched.
                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }
    }
    public abstract partial class PIOCalls
    {

        /// <summary>
        /// Carries a single repeated string field 1. InsertTableKeyChangesCaller decodes the
        /// channel's reply into this type before Convert turns it into T.
        /// </summary>
        public class InsertTableKeyChangesInput : MessageBase
        {
            /// <summary>
            /// Holds the token from the last CalculateSize call. It starts null, so a null token
            /// matches before anything is computed and returns cachedSize's initial 0.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Null by default. Deserialize creates the list on the first field-1 entry.
            /// </summary>
            private System.Collections.Generic.List<string> _Versions_ = default;

            public System.Collections.Generic.List<string> Versions
            {
                get { return _Versions_; }
                set { _Versions_ = value; }
            }

            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                // Each non-null string is written as a separate field-1 entry in list order. Null
                // strings are dropped without error.
                if (Versions != null && Versions.Count > 0)
                {
                    foreach (string element in Versions)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }
            }

            public void Deserialize(CodedInputStream reader)
            {
                int tag;
                WireType pbtype;

                while (reader.ReadHeader(out tag, out pbtype))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    if (Versions == null) Versions = new System.Collections.Generic.List<string>();
                                    // Entries are appended in wire order, so Versions reads back
                                    // in the order it was sent, minus any nulls the sender
                                    // dropped.
                                    Versions.Add(reader.ReadString());
                                }

                                else
                                {
                                    throw new ValidationException(1, "Versions");
                                }

                                break;
                            }

                        default:
                            {
                                reader.Skip(tag, pbtype);
                                break;
                            }
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                // Same per-token reference cache as the other messages: a repeated token returns
                // the stored size even if Versions changed since.
                if (this.cachedSizeId == sizeCacheId) return this.cachedSize;

                int size = 0;
                if (Versions != null && Versions.Count > 0)
                {
                    foreach (string element in Versions)
                    {
                        if (element != null)
                        {
                            // Example, in protobuf encoding: ["a", "bc"] sums to (1 tag + 1 length
                            // + 1) + (1 tag + 1 length + 2) = 7 bytes, with each tag byte 0x0A ((1
                            // << 3) | 2).
                            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(element);
                        }
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        /// <summary>
        /// Holds request parameters in public fields that are read at call time. Subclasses supply
        /// Convert to turn the decoded reply into T, and both Call and CallAsync route their result
        /// through Convert.
        /// </summary>
        public abstract class InsertTableKeyChangesCaller<T>
        {
            /// <summary>
            /// Both Call and CallAsync dereference Channel directly, so it must be set before
            /// either is used.
            /// </summary>
            public ApiChannel Channel;
            /// <summary>
            /// CallAsync sets this flag and nothing in the class clears it. A second CallAsync on
            /// the same instance therefore throws even after the first has finished. Call does not
            /// consult the flag.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// Stored by CallAsync so the private success method can reach it when the channel
            /// reports completion.
            /// </summary>
            private Callback<T> onSuccess;
            public ApiChannel.LockType LockType;
            /// <summary>
            /// The request receives this same list reference, not a copy, because the object
            /// initializer assigns the reference.
            /// </summary>
            public System.Collections.Generic.List<ApiChannel.InsertTableKeyChanges> Changesets;
            public bool CreateIfMissing;

            /// <summary>
            /// Implemented by subclasses. The synchronous path calls it on the return value of
            /// Channel.Call, and the asynchronous path calls it inside success.
            /// </summary>
            public abstract T Convert(PIOCalls.InsertTableKeyChangesInput output);

            public T Call()
            {
                // A new request is built from the current LockType, Changesets and CreateIfMissing
                // values each time. The number 88 is passed with it, and CallAsync passes the same
                // number.
                return Convert(Channel.Call<ApiChannel.InsertTableKeyChangesRequest, PIOCalls.InsertTableKeyChangesInput, PlayerIOError>(88, new ApiChannel.InsertTableKeyChangesRequest() { LockType = LockType, Changesets = Changesets, CreateIfMissing = CreateIfMissing }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // The flag is checked before onSuccess is stored, so a second CallAsync cannot
                // replace the first call's callback.
                if (inUse) throw new System.Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                // Passes the private success method as the completion callback. onError goes to
                // the channel unwrapped, so errors bypass Convert.
                Channel.Call<ApiChannel.InsertTableKeyChangesRequest, PIOCalls.InsertTableKeyChangesInput, PlayerIOError>(88, new ApiChannel.InsertTableKeyChangesRequest() { LockType = LockType, Changesets = Changesets, CreateIfMissing = CreateIfMissing }, success, onError);
            }

            /// <summary>
            /// Convert runs even when onSuccess is null, so conversion side effects happen whether
            /// or not anyone listens.
            /// </summary>
            private void success(PIOCalls.InsertTableKeyChangesInput output)
            {
                T res = Convert(output);
                if (onSuccess != null) onSuccess(res);
            }
        }

        /// <summary>
        /// Request message with one repeated field 1 of nested BigDBObjectIds messages. Null
        /// elements are dropped when writing and sizing.
        /// </summary>
        public class PlayerInsightDeleteTables : MessageBase
        {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Null by default. Deserialize creates the list on the first field-1 entry and appends
            /// after that.
            /// </summary>
            private System.Collections.Generic.List<ApiChannel.BigDBObjectIds> _ObjectIds_ = default;

            public System.Collections.Generic.List<ApiChannel.BigDBObjectIds> ObjectIds
            {
                get { return _ObjectIds_; }
                set { _ObjectIds_ = value; }
            }

            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                // An empty or null list writes nothing. Otherwise each non-null element becomes a
                // tagged, length-delimited entry in list order.
                if (ObjectIds != null && ObjectIds.Count > 0)
                {
                    foreach (ApiChannel.BigDBObjectIds element in ObjectIds)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(CodedInputStream reader)
            {
                int tag;
                WireType pbtype;

                while (reader.ReadHeader(out tag, out pbtype))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    if (ObjectIds == null) ObjectIds = new System.Collections.Generic.List<ApiChannel.BigDBObjectIds>();
                                    // Each entry is decoded into a new BigDBObjectIds and
                                    // appended, so the read list keeps the wire order.
                                    ObjectIds.Add(reader.ReadMessage<ApiChannel.BigDBObjectIds>(new ApiChannel.BigDBObjectIds()));
                                }

                                else
                                {
                                    throw new ValidationException(1, "ObjectIds");
                                }

                                break;
                            }

                        default:
                            {
                                reader.Skip(tag, pbtype);
                                break;
                            }
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                // Returns the cached size when the token is the same object as last time.
                // Otherwise it sums a tag plus nested size for each non-null element and stores
                // the result.
                if (this.cachedSizeId == sizeCacheId) return this.cachedSize;

                int size = 0;
                if (ObjectIds != null && ObjectIds.Count > 0)
                {
                    foreach (ApiChannel.BigDBObjectIds element in ObjectIds)
                    {
                        if (element != null)
                        {
                            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        /// <summary>
        /// A message with no fields. Serialize writes nothing, Deserialize consumes and skips every
        /// field it meets, and CalculateSize yields 0 whether freshly computed or cached.
        /// </summary>
        public class PlayerInsightDeleteTablesOutput : MessageBase
        {
            private object cachedSizeId;
            private int cachedSize;

            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
            }

            public void Deserialize(CodedInputStream reader)
            {
                int tag;
                WireType pbtype;

                while (reader.ReadHeader(out tag, out pbtype))
                {
                    switch (tag)
                    {
                        // The only case is default, so any field present in the reply is skipped
                        // by wire type and not kept.
                        default:
                            {
                                reader.Skip(tag, pbtype);
                                break;
                            }
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                // Whether or not the token matches, the result is 0, because the computed and the
                // cached size are both 0.
                if (this.cachedSizeId == sizeCacheId) return this.cachedSize;

                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        /// <summary>
        /// A non-generic caller with no Convert step. The decoded reply carries no fields and is
        /// discarded, so callers only learn of success or failure.
        /// </summary>
        public class PlayerInsightDeleteTablesCaller
        {
            public ApiChannel Channel;
            /// <summary>
            /// CallAsync sets this flag and nothing here clears it, so each instance accepts one
            /// CallAsync. Call ignores the flag.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// A parameterless callback, because there is no result to hand on.
            /// </summary>
            private Callback onSuccess;
            /// <summary>
            /// Copied by reference into each request that Call or CallAsync builds.
            /// </summary>
            public System.Collections.Generic.List<ApiChannel.BigDBObjectIds> ObjectIds;

            public void Call()
            {
                // The number 91 goes with the request. The value Channel.Call returns is ignored,
                // so this method only signals completion by returning.
                Channel.Call<PIOCalls.PlayerInsightDeleteTables, PIOCalls.PlayerInsightDeleteTablesOutput, PlayerIOError>(91, new PIOCalls.PlayerInsightDeleteTables() { ObjectIds = ObjectIds });
            }

            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) throw new System.Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                // Uses the same 91 and the same request shape as Call, and registers success so
                // completion reaches the stored callback.
                Channel.Call<PIOCalls.PlayerInsightDeleteTables, PIOCalls.PlayerInsightDeleteTablesOutput, PlayerIOError>(91, new PIOCalls.PlayerInsightDeleteTables() { ObjectIds = ObjectIds }, success, onError);
            }

            private void success(PIOCalls.PlayerInsightDeleteTablesOutput output)
            {
                // The output is not inspected. Completion alone triggers onSuccess when it is set.
                if (onSuccess != null) onSuccess();
            }
        }

        /// <summary>
        /// Request message with Table in field 1, Index in field 2, repeated nested ValueObject
        /// entries in field 3, and Limit as a varint in field 4.
        /// </summary>
        public class LoadFromTableIndexAndIndexValue : MessageBase
        {
            private object cachedSizeId;
            private int cachedSize;
            private string _Table_ = default;
            private string _Index_ = default;
            /// <summary>
            /// Null by default. Deserialize creates the list lazily and appends field-3 entries in
            /// wire order.
            /// </summary>
            private System.Collections.Generic.List<ApiChannel.ValueObject> _IndexValue_ = default;
            /// <summary>
            /// 0 is both the default and the "not sent" value, so a Limit of 0 never appears on the
            /// wire.
            /// </summary>
            private int _Limit_ = default(int);

            public string Table
            {
                get { return _Table_; }
                set { _Table_ = value; }
            }

            public string Index
            {
                get { return _Index_; }
                set { _Index_ = value; }
            }

            public System.Collections.Generic.List<ApiChannel.ValueObject> IndexValue
            {
                get { return _IndexValue_; }
                set { _IndexValue_ = value; }
            }

            public int Limit
            {
                get { return _Limit_; }
                set { _Limit_ = value; }
            }

            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Table != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }

                if (Index != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Index);
                }

                // Each non-null ValueObject becomes a separate field-3 entry. Null elements are
                // dropped, which shortens the list the receiver sees.
                if (IndexValue != null && IndexValue.Count > 0)
                {
                    foreach (ApiChannel.ValueObject element in IndexValue)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                // Only a nonzero Limit is written. In protobuf encoding, 50 costs 2 bytes (tag
                // 0x20 and 0x32), and 300 costs 3 bytes (tag 0x20, then 0xAC 0x02).
                if (Limit != 0)
                {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteInt32(Limit);
                }
            }

            public void Deserialize(CodedInputStream reader)
            {
                int tag;
                WireType pbtype;

                while (reader.ReadHeader(out tag, out pbtype))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    Table = reader.ReadString();
                                }

                                else
                                {
                                    throw new ValidationException(1, "Table");
                                }

                                break;
                            }

                        case 2:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    // Like Table, a repeated Index field overwrites, so the last
                                    // one read wins.
                                    Index = reader.ReadString();
                                }

                                else
                                {
                                    throw new ValidationException(2, "Index");
                                }

                                break;
                            }

                        case 3:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    if (IndexValue == null) IndexValue = new System.Collections.Generic.List<ApiChannel.ValueObject>();
                                    // Each entry is decoded into a fresh ValueObject and appended,
                                    // preserving the sender's order.
                                    IndexValue.Add(reader.ReadMessage<ApiChannel.ValueObject>(new ApiChannel.ValueObject()));
                                }

                                else
                                {
                                    throw new ValidationException(3, "IndexValue");
                                }

                                break;
                            }

                        case 4:
                            {
                                if (pbtype == WireType.Varint)
                                {
                                    // Only a varint is accepted here. Any other wire type throws
                                    // before a value is assigned.
                                    Limit = reader.ReadInt32();
                                }

                                else
                                {
                                    throw new ValidationException(4, "Limit");
                                }

                                break;
                            }

                        default:
                            {
                                reader.Skip(tag, pbtype);
                                break;
                            }
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                // Returns the cached size for a repeated token object. Otherwise it sums exactly
                // the fields Serialize would write and caches the result.
                if (this.cachedSizeId == sizeCacheId) return this.cachedSize;

                int size = 0;
                if (Table != null)
                {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Table);
                }

                if (Index != null)
                {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Index);
                }

                if (IndexValue != null && IndexValue.Count > 0)
                {
                    foreach (ApiChannel.ValueObject element in IndexValue)
                    {
                        if (element != null)
                        {
                            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (Limit != 0)
                {
                    // Skipped when Limit is 0, matching Serialize. Counting it here would make the
                    // size disagree with the written bytes.
                    size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetInt32Size(Limit);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        /// <summary>
        /// Reply message with a repeated field 1 of nested BigDBObject entries, decoded in wire
        /// order.
        /// </summary>
        public class LoadFromTableIndexAndIndexValueOutput : MessageBase
        {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Null until the first field-1 entry arrives. A reply with no entries leaves Objects
            /// null on a fresh instance, not empty.
            /// </summary>
            private System.Collections.Generic.List<ApiChannel.BigDBObject> _Objects_ = default;

            public System.Collections.Generic.List<ApiChannel.BigDBObject> Objects
            {
                get { return _Objects_; }
                set { _Objects_ = value; }
            }

            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Objects != null && Objects.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in Objects)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(CodedInputStream reader)
            {
                int tag;
                WireType pbtype;

                while (reader.ReadHeader(out tag, out pbtype))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    if (Objects == null) Objects = new System.Collections.Generic.List<ApiChannel.BigDBObject>();
                                    // Each entry is read into a new BigDBObject and appended.
                                    Objects.Add(reader.ReadMessage<ApiChannel.BigDBObject>(new ApiChannel.BigDBObject()));
                                }

                                else
                                {
                                    throw new ValidationException(1, "Objects");
                                }

                                break;
                            }

                        default:
                            {
                                reader.Skip(tag, pbtype);
                                break;
                            }
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                // Same per-token reference cache: a repeated token returns the stored size without
                // revisiting Objects.
                if (this.cachedSizeId == sizeCacheId) return this.cachedSize;

                int size = 0;
                if (Objects != null && Objects.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in Objects)
                    {
                        if (element != null)
                        {
                            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        /// <summary>
        /// Generic caller for the field-4-limit lookup request. Its public fields are copied into a
        /// new request on each call, and the reply passes through the abstract Convert.
        /// </summary>
        public abstract class LoadFromTableIndexAndIndexValueCaller<T>
        {
            public ApiChannel Channel;
            /// <summary>
            /// Set by CallAsync and never cleared in this class, so a second CallAsync on one
            /// instance throws.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public string Table;
            public string Index;
            public System.Collections.Generic.List<ApiChannel.ValueObject> IndexValue;
            /// <summary>
            /// Copied as is. A value of 0 is not sent, because the request's Serialize omits zero.
            /// </summary>
            public int Limit;

            public abstract T Convert(PIOCalls.LoadFromTableIndexAndIndexValueOutput output);

            public T Call()
            {
                // Builds the request from the current fields, passes 94 with it, and converts the
                // returned output synchronously.
                return Convert(Channel.Call<PIOCalls.LoadFromTableIndexAndIndexValue, PIOCalls.LoadFromTableIndexAndIndexValueOutput, PlayerIOError>(94, new PIOCalls.LoadFromTableIndexAndIndexValue() { Table = Table, Index = Index, IndexValue = IndexValue, Limit = Limit }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) throw new System.Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                // Same number and request as Call. The reply reaches Convert through success, and
                // errors go to onError directly.
                Channel.Call<PIOCalls.LoadFromTableIndexAndIndexValue, PIOCalls.LoadFromTableIndexAndIndexValueOutput, PlayerIOError>(94, new PIOCalls.LoadFromTableIndexAndIndexValue() { Table = Table, Index = Index, IndexValue = IndexValue, Limit = Limit }, success, onError);
            }

            private void success(PIOCalls.LoadFromTableIndexAndIndexValueOutput output)
            {
                // Convert runs before the null check, so it executes even when no success callback
                // was given.
                T res = Convert(output);
                if (onSuccess != null) onSuccess(res);
            }
        }

        /// <summary>
        /// Request message with Table (1), Index (2), two separate repeated ValueObject lists (3
        /// and 4) and Limit (5). Entries are sorted into lists by field number, not by position.
        /// </summary>
        public class LoadFromTableIndexBetweenIndexValue : MessageBase
        {
            private object cachedSizeId;
            private int cachedSize;
            private string _Table_ = default;
            private string _Index_ = default;
            /// <summary>
            /// StartIndexValue backs field 3 and is null until set or until the first field-3 entry
            /// is read.
            /// </summary>
            private System.Collections.Generic.List<ApiChannel.ValueObject> _StartIndexValue_ = default;
            /// <summary>
            /// StopIndexValue backs field 4 and follows the same lazy creation as StartIndexValue.
            /// </summary>
            private System.Collections.Generic.List<ApiChannel.ValueObject> _StopIndexValue_ = default;
            private int _Limit_ = default(int);

            public string Table
            {
                get { return _Table_; }
                set { _Table_ = value; }
            }

            public string Index
            {
                get { return _Index_; }
                set { _Index_ = value; }
            }

            public System.Collections.Generic.List<ApiChannel.ValueObject> StartIndexValue
            {
                get { return _StartIndexValue_; }
                set { _StartIndexValue_ = value; }
            }

            public System.Collections.Generic.List<ApiChannel.ValueObject> StopIndexValue
            {
                get { return _StopIndexValue_; }
                set { _StopIndexValue_ = value; }
            }

            public int Limit
            {
                get { return _Limit_; }
                set { _Limit_ = value; }
            }

            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Table != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }

                if (Index != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Index);
                }

                // All field-3 entries are written before any field-4 entries. Because the reader
                // routes by field number, interleaved entries from another sender still land in
                // the right list.
                if (StartIndexValue != null && StartIndexValue.Count > 0)
                {
                    foreach (ApiChannel.ValueObject element in StartIndexValue)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                // Null elements are dropped here too. A list [x, null] is sent, and read back, as
                // a single entry.
                if (StopIndexValue != null && StopIndexValue.Count > 0)
                {
                    foreach (ApiChannel.ValueObject element in StopIndexValue)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                if (Limit != 0)
                {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteInt32(Limit);
                }
            }

            public void Deserialize(CodedInputStream reader)
            {
                int tag;
                WireType pbtype;

                while (reader.ReadHeader(out tag, out pbtype))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    Table = reader.ReadString();
                                }

                                else
                                {
                                    throw new ValidationException(1, "Table");
                                }

                                break;
                            }

                        case 2:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    Index = reader.ReadString();
                                }

                                else
                                {
                                    throw new ValidationException(2, "Index");
                                }

                                break;
                            }

                        case 3:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    if (StartIndexValue == null) StartIndexValue = new System.Collections.Generic.List<ApiChannel.ValueObject>();
                                    // Appends to StartIndexValue only. Entries already present on
                                    // a reused instance stay in front of the new ones.
                                    StartIndexValue.Add(reader.ReadMessage<ApiChannel.ValueObject>(new ApiChannel.ValueObject()));
                                }

                                else
                                {
                                    throw new ValidationException(3, "StartIndexValue");
                                }

                                break;
                            }

                        case 4:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    if (StopIndexValue == null) StopIndexValue = new System.Collections.Generic.List<ApiChannel.ValueObject>();
                                    // Appends to StopIndexValue only, in the order the field-4
                                    // entries appear.
                                    StopIndexValue.Add(reader.ReadMessage<ApiChannel.ValueObject>(new ApiChannel.ValueObject()));
                                }

                                else
                                {
                                    throw new ValidationException(4, "StopIndexValue");
                                }

                                break;
                            }

                        case 5:
                            {
                                if (pbtype == WireType.Varint)
                                {
                                    Limit = reader.ReadInt32();
                                }

                                else
                                {
                                    throw new ValidationException(5, "Limit");
                                }

                                break;
                            }

                        default:
                            {
                                reader.Skip(tag, pbtype);
                                break;
                            }
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                // Returns the cached size for a repeated token object. Otherwise it sums tags and
                // sizes for both lists and the nonzero Limit, mirroring Serialize.
                if (this.cachedSizeId == sizeCacheId) return this.cachedSize;

                int size = 0;
                if (Table != null)
                {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Table);
                }

                if (Index != null)
                {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Index);
                }

                if (StartIndexValue != null && StartIndexValue.Count > 0)
                {
                    foreach (ApiChannel.ValueObject element in StartIndexValue)
                    {
                        if (element != null)
                        {
                            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (StopIndexValue != null && StopIndexValue.Count > 0)
                {
                    foreach (ApiChannel.ValueObject element in StopIndexValue)
                    {
                        if (element != null)
                        {
                            size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (Limit != 0)
                {
                    // Field 5 varint tag byte is 0x28 ((5 << 3) | 0). A Limit of 10 adds 2 bytes
                    // in total.
                    size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetInt32Size(Limit);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        /// <summary>
        /// Reply message holding a repeated field 1 of BigDBObject entries. Like the other object
        /// reply, it stays null when no entries arrive.
        /// </summary>
        public class LoadFromTableIndexBetweenIndexValueOutput : MessageBase
        {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<ApiChannel.BigDBObject> _Objects_ = default;

            public System.Collections.Generic.List<ApiChannel.BigDBObject> Objects
            {
                get { return _Objects_; }
                set { _Objects_ = value; }
            }

            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Objects != null && Objects.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in Objects)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(CodedInputStream reader)
            {
                int tag;
                WireType pbtype;

                while (reader.ReadHeader(out tag, out pbtype))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (pbtype == WireType.LengthDelimited)
                                {
                                    if (Objects == null) Objects = new System.Collections.Generic.List<ApiChannel.BigDBObject>();
                                    // Each entry is decoded into a new BigDBObject and appended in
                                    // wire order.
                                    Objects.Add(reader.ReadMessage<ApiChannel.BigDBObject>(new ApiChannel.BigDBObject()));
                                }

                                else
                                {
                                    throw new ValidationException(1, "Objects");
                                }

                                break;
                            }

                        default:
                            {
                                reader.Skip(tag, pbtype);
                                break;
                            }
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                // Same reference-compared token cache as the other messages.
                if (this.cachedSizeId == sizeCacheId) return this.cachedSize;

                int size = 0;
                if (Objects != null && Objects.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in Objects)
                    {
                        if (element != null)
                        {
                            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        /// <summary>
        /// Generic caller for the start/stop range request. It copies Table, Index, both bound
        /// lists and Limit into a new request on each call and converts the reply.
        /// </summary>
        public abstract class LoadFromTableIndexBetweenIndexValueCaller<T>
        {
            public ApiChannel Channel;
            /// <summary>
            /// Set by CallAsync and not cleared in this class, so a second asynchronous use of an
            /// instance throws.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public string Table;
            public string Index;
            public System.Collections.Generic.List<ApiChannel.ValueObject> StartIndexValue;
            public System.Collections.Generic.List<ApiChannel.ValueObject> StopIndexValue;
            /// <summary>
            /// Copied as is. 0 is omitted on the wire by the request's Serialize.
            /// </summary>
            public int Limit;

            public abstract T Convert(PIOCalls.LoadFromTableIndexBetweenIndexValueOutput output);

            public T Call()
            {
                // Passes 97 with the request and converts the returned reply synchronously. The
                // bound lists are shared by reference with the request.
                return Convert(Channel.Call<PIOCalls.LoadFromTableIndexBetweenIndexValue, PIOCalls.LoadFromTableIndexBetweenIndexValueOutput, PlayerIOError>(97, new PIOCalls.LoadFromTableIndexBetweenIndexValue() { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue, Limit = Limit }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) throw new System.Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                // Uses the same 97 and request fields as Call, registering success for the reply
                // and onError for failures.
                Channel.Call<PIOCalls.LoadFromTableIndexBetweenIndexValue, PIOCalls.LoadFromTableIndexBetweenIndexValueOutput, PlayerIOError>(97, new PIOCalls.LoadFromTableIndexBetweenIndexValue() { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue, Limit = Limit }, success, onError);
            }

            private void success(PIOCalls.LoadFromTableIndexBetweenIndexValueOutput output)
            {
                T res = Convert(output);
                // A null onSuccess still lets Convert run, so any work Convert does happens
                // anyway.
                if (onSuccess != null) onSuccess(res);
            }
        }
    }
    public abstract partial class ApiChannel
    {

        public partial class DeleteFromTableIndexBetweenIndexValue : MessageBase
        {
            /// <summary>
            /// Declared like the cache pair in the other message classes, where CalculateSize keeps
            /// the last token and the size computed under it.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Table and Index default to null. Their setters store whatever string is given,
            /// including null.
            /// </summary>
            private string _Table_ = default;
            private string _Index_ = default;
            /// <summary>
            /// StartIndexValue and StopIndexValue keep separate list references, and the setters
            /// assign the list given without copying it.
            /// </summary>
            private System.Collections.Generic.List<ApiChannel.ValueObject> _StartIndexValue_ = default;
            private System.Collections.Generic.List<ApiChannel.ValueObject> _StopIndexValue_ = default;

            public string Table
            {
                get { return _Table_; }
                set { _Table_ = value; }
            }

            public string Index
            {
                get { return _Index_; }
                set { _Index_ = value; }
            }

            public System.Collections.Generic.List<ApiChannel.ValueObject> StartIndexValue
            {
                get { return _StartIndexValue_; }
                set { _StartIndexValue_ = value; }
            }

            public System.Collections.Generic.List<ApiChannel.ValueObject> StopIndexValue
            {
                get { return _StopIndexValue_; }
                set { _StopIndexValue_ = value; }
            }
        }
    }

}
