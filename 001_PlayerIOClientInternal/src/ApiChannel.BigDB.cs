namespace PlayerIOClient.Internal
{
    using System;
    using System.Collections.Generic;

    public abstract partial class ApiChannel
    {
        public partial class ValueObject : IProtoMessage
        {
            public byte[] identifier239
            {
                get
                {
                    return this.byteArray;
                }

                set
                {
                    this.byteArray = value;
                }
            }

            public long identifier240
            {
                get
                {
                    return this.dateTime;
                }

                set
                {
                    this.dateTime = value;
                }
            }

            public List<ApiChannel.ArrayProperty> identifier241
            {
                get
                {
                    return this.arrayProperties;
                }

                set
                {
                    this.arrayProperties = value;
                }
            }

            public List<ApiChannel.ObjectProperty> identifier242
            {
                get
                {
                    return this.objectProperties;
                }

                set
                {
                    this.objectProperties = value;
                }
            }

            /// <summary>
            /// Fields are written in ascending field number, and each is written only when it
            /// differs from its default: zero, false, null, or an empty or null list. A value with
            /// every field at its default encodes as zero bytes. Each condition here has a twin in
            /// CalculateSize; change both together, or the computed size will not match the bytes
            /// written.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                // The enum travels as its int value in a varint; its zero member is never written.
                if (identifier231 != default(ApiChannel.ValueObjectType))
                {
                    writer.WriteTag(1, ProtoWireType.Varint);
                    writer.WriteInt32((int)identifier231);
                }

                // Only null is skipped. An empty string is still written as a tag plus a zero
                // length and reads back as empty, not null.
                if (identifier232 != null)
                {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier232);
                }

                if (identifier233 != 0)
                {
                    writer.WriteTag(3, ProtoWireType.Varint);
                    writer.WriteInt32(identifier233);
                }

                if (identifier234 != 0)
                {
                    writer.WriteTag(4, ProtoWireType.Varint);
                    writer.WriteUInt32(identifier234);
                }

                if (identifier235 != 0)
                {
                    writer.WriteTag(5, ProtoWireType.Varint);
                    writer.WriteInt64(identifier235);
                }

                // Only true is written. A missing field 6 reads back as false on a fresh instance.
                if (identifier236)
                {
                    writer.WriteTag(6, ProtoWireType.Varint);
                    writer.WriteBool(identifier236);
                }

                // -0.0f compares equal to 0, so negative zero is not written and reads back as
                // positive zero. NaN compares unequal to 0 and is written. Fixed32 always takes
                // four bytes.
                if (identifier237 != (float)0)
                {
                    writer.WriteTag(7, ProtoWireType.Fixed32);
                    writer.WriteFloat(identifier237);
                }

                // Same rule as the float field, with eight bytes on the wire.
                if (identifier238 != 0)
                {
                    writer.WriteTag(8, ProtoWireType.Fixed64);
                    writer.WriteDouble(identifier238);
                }

                // An empty array is written as a tag plus a zero length and reads back as an empty
                // array. Only null is omitted.
                if (identifier239 != null)
                {
                    writer.WriteTag(9, ProtoWireType.LengthDelimited);
                    writer.WriteBytes(identifier239);
                }

                // 0 is omitted in the same way as field 5, so 0 round-trips only into a fresh
                // instance.
                if (identifier240 != 0L)
                {
                    writer.WriteTag(10, ProtoWireType.Varint);
                    writer.WriteInt64(identifier240);
                }

                // Each element is written as its own field 11 entry with its own tag, one after
                // another. Null elements are dropped in both Serialize and CalculateSize, so [a,
                // null, b] reads back as [a, b] and positions after the null shift down by one.
                if (identifier241 != null && identifier241.Count > 0)
                {
                    foreach (ApiChannel.ArrayProperty element in identifier241)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(11, ProtoWireType.LengthDelimited);
                            // Passing the same sizeCacheId down lets each nested message reuse the
                            // size it cached during CalculateSize for this pass.
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                if (identifier242 != null && identifier242.Count > 0)
                {
                    foreach (ApiChannel.ObjectProperty element in identifier242)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(12, ProtoWireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }

            /// <summary>
            /// Reads until the reader reports no more headers. Fields are not reset first, so a
            /// field absent from the input keeps whatever the instance already held; decode into a
            /// fresh instance. A known field number with the wrong wire type throws InvalidWireType
            /// with the field number and name. An unknown field number is skipped, so a sender may
            /// add fields this reader does not know.
            /// </summary>
            public void Deserialize(ProtoStreamReader reader)
            {
                int fieldNumber;
                ProtoWireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == ProtoWireType.Varint)
                            {
                                // The cast does no range check, so an int outside the enum's
                                // declared members still becomes an enum value.
                                identifier231 = (ApiChannel.ValueObjectType)reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "ValueType");
                            }

                            break;
                        case 2:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                // For a scalar field seen more than once, the last occurrence
                                // wins.
                                identifier232 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "String");
                            }

                            break;
                        case 3:
                            if (wireType == ProtoWireType.Varint)
                            {
                                identifier233 = reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "Int");
                            }

                            break;
                        case 4:
                            if (wireType == ProtoWireType.Varint)
                            {
                                identifier234 = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(4, "UInt");
                            }

                            break;
                        case 5:
                            if (wireType == ProtoWireType.Varint)
                            {
                                identifier235 = reader.ReadInt64();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(5, "Long");
                            }

                            break;
                        case 6:
                            if (wireType == ProtoWireType.Varint)
                            {
                                identifier236 = reader.ReadBool();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(6, "Bool");
                            }

                            break;
                        case 7:
                            if (wireType == ProtoWireType.Fixed32)
                            {
                                identifier237 = reader.ReadFloat();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(7, "Float");
                            }

                            break;
                        case 8:
                            if (wireType == ProtoWireType.Fixed64)
                            {
                                identifier238 = reader.ReadDouble();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(8, "Double");
                            }

                            break;
                        case 9:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                identifier239 = reader.ReadBytes();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(9, "ByteArray");
                            }

                            break;
                        case 10:
                            if (wireType == ProtoWireType.Varint)
                            {
                                identifier240 = reader.ReadInt64();
                            }
                            else
                            {
                                // Although the label says DateTime, the value is carried and
                                // stored as a plain Int64, and no conversion happens here.
                                throw new ProtoException.InvalidWireType(10, "DateTime");
                            }

                            break;
                        case 11:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                // The list is created on the first element and appended to after
                                // that. Decoding into an instance that already holds a list adds
                                // to it rather than replacing it.
                                if (identifier241 == null)
                                {
                                    identifier241 = new List<ApiChannel.ArrayProperty>();
                                }

                                identifier241.Add(reader.ReadMessage(new ApiChannel.ArrayProperty()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(11, "ArrayProperties");
                            }

                            break;
                        case 12:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                if (identifier242 == null)
                                {
                                    identifier242 = new List<ApiChannel.ObjectProperty>();
                                }

                                identifier242.Add(reader.ReadMessage(new ApiChannel.ObjectProperty()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(12, "ObjectProperties");
                            }

                            break;
                        default:
                            // Skip consumes the unknown field by its wire type, so the fields
                            // after it are still read.
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Returns only the bytes of this message's own fields. The parent adds the tag for the
            /// field that holds this message, as the field 11 and 12 loops below do for children.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // The cache is keyed on the identity of sizeCacheId, not on the field values. A
                // second call with the same token returns the stored size even if a field changed
                // in between, so use a new token for each write pass.
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (identifier231 != default(ApiChannel.ValueObjectType))
                {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetInt32Size((int)identifier231);
                }

                if (identifier232 != null)
                {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(identifier232);
                }

                if (identifier233 != 0)
                {
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetInt32Size(identifier233);
                }

                if (identifier234 != 0)
                {
                    size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetUInt32Size(identifier234);
                }

                if (identifier235 != 0L)
                {
                    size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetInt64Size(identifier235);
                }

                if (identifier236)
                {
                    size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetBoolSize(identifier236);
                }

                if (identifier237 != (float)0)
                {
                    size += ProtoSizeCalculator.GetTagSize(7) + ProtoSizeCalculator.GetFloatSize(identifier237);
                }

                if (identifier238 != 0)
                {
                    size += ProtoSizeCalculator.GetTagSize(8) + ProtoSizeCalculator.GetDoubleSize(identifier238);
                }

                if (identifier239 != null)
                {
                    size += ProtoSizeCalculator.GetTagSize(9) + ProtoSizeCalculator.GetBytesSize(identifier239);
                }

                if (identifier240 != 0L)
                {
                    size += ProtoSizeCalculator.GetTagSize(10) + ProtoSizeCalculator.GetInt64Size(identifier240);
                }

                if (identifier241 != null && identifier241.Count > 0)
                {
                    foreach (ApiChannel.ArrayProperty element in identifier241)
                    {
                        if (element != null)
                        {
                            size += ProtoSizeCalculator.GetTagSize(11) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (identifier242 != null && identifier242.Count > 0)
                {
                    foreach (ApiChannel.ObjectProperty element in identifier242)
                    {
                        if (element != null)
                        {
                            size += ProtoSizeCalculator.GetTagSize(12) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                // The cache is updated only after the full sum, so an exception part way through
                // leaves the previous cached pair untouched.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// One array entry, made of an int position and a nested ValueObject value. The value can
        /// itself carry identifier241 entries, so arrays nest to any depth the input holds.
        /// </summary>
        public class ArrayProperty : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private int index;

            public int identifier244
            {
                get
                {
                    return this.index;
                }

                set
                {
                    this.index = value;
                }
            }

            private ApiChannel.ValueObject value;

            public ApiChannel.ValueObject identifier245
            {
                get
                {
                    return this.value;
                }

                set
                {
                    this.value = value;
                }
            }

            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                // Index 0 is not written. A missing field 1 reads back as 0 on a fresh instance,
                // so index 0 still round-trips.
                if (identifier244 != 0)
                {
                    writer.WriteTag(1, ProtoWireType.Varint);
                    writer.WriteInt32(identifier244);
                }

                if (identifier245 != null)
                {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteMessage(identifier245, sizeCacheId);
                }
            }

            public void Deserialize(ProtoStreamReader reader)
            {
                int fieldNumber;
                ProtoWireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == ProtoWireType.Varint)
                            {
                                identifier244 = reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "Index");
                            }

                            break;
                        case 2:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                // A repeated field 2 replaces the earlier value instead of merging
                                // into it.
                                identifier245 = reader.ReadMessage(new ApiChannel.ValueObject());
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "Value");
                            }

                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                // cachedSizeId starts null, so callers must pass a non-null token. On a fresh
                // instance a null token would match at once and return the unset size of 0.
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                // Under the standard encoding, an entry with index 5 and no value takes 2 bytes: 1
                // for the field 1 tag and 1 for the varint 5. A negative index takes 11, since a
                // negative int32 varint is sign-extended to 10 bytes.
                if (identifier244 != 0)
                {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetInt32Size(identifier244);
                }

                if (identifier245 != null)
                {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetMessageSize(identifier245, sizeCacheId);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of the method 82 call: the stored objects as BigDBObject entries, each under
        /// field 1. Null entries are not written.
        /// </summary>
        public class CreateObjectsOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private List<ApiChannel.BigDBObject> objects;

            public List<ApiChannel.BigDBObject> identifier247
            {
                get
                {
                    return this.objects;
                }

                set
                {
                    this.objects = value;
                }
            }

            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (identifier247 != null && identifier247.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in identifier247)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, ProtoWireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtoStreamReader reader)
            {
                int fieldNumber;
                ProtoWireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                if (identifier247 == null)
                                {
                                    identifier247 = new List<ApiChannel.BigDBObject>();
                                }

                                identifier247.Add(reader.ReadMessage(new ApiChannel.BigDBObject()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "Objects");
                            }

                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (identifier247 != null && identifier247.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in identifier247)
                    {
                        if (element != null)
                        {
                            size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// One stored object, holding a key, a version string, its properties as ObjectProperty
        /// entries, and a creator number. Empty key or version strings are still written; creator 0
        /// is not.
        /// </summary>
        public class BigDBObject : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private string key;

            public string identifier249
            {
                get
                {
                    return this.key;
                }

                set
                {
                    this.key = value;
                }
            }

            private string version;

            public string identifier250
            {
                get
                {
                    return this.version;
                }

                set
                {
                    this.version = value;
                }
            }

            private List<ApiChannel.ObjectProperty> properties;

            public List<ApiChannel.ObjectProperty> identifier251
            {
                get
                {
                    return this.properties;
                }

                set
                {
                    this.properties = value;
                }
            }

            private uint creator;

            public uint identifier252
            {
                get
                {
                    return this.creator;
                }

                set
                {
                    this.creator = value;
                }
            }

            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (identifier249 != null)
                {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier249);
                }

                if (identifier250 != null)
                {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier250);
                }

                if (identifier251 != null && identifier251.Count > 0)
                {
                    foreach (ApiChannel.ObjectProperty element in identifier251)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(3, ProtoWireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                // Creator 0 is omitted and a missing field 4 reads back as 0 on a fresh instance,
                // so 0 round-trips.
                if (identifier252 != 0)
                {
                    writer.WriteTag(4, ProtoWireType.Varint);
                    writer.WriteUInt32(identifier252);
                }
            }

            public void Deserialize(ProtoStreamReader reader)
            {
                int fieldNumber;
                ProtoWireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                identifier249 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "Key");
                            }

                            break;
                        case 2:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                identifier250 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "Version");
                            }

                            break;
                        case 3:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                if (identifier251 == null)
                                {
                                    identifier251 = new List<ApiChannel.ObjectProperty>();
                                }

                                identifier251.Add(reader.ReadMessage(new ApiChannel.ObjectProperty()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "Properties");
                            }

                            break;
                        case 4:
                            if (wireType == ProtoWireType.Varint)
                            {
                                identifier252 = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(4, "Creator");
                            }

                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (identifier249 != null)
                {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(identifier249);
                }

                if (identifier250 != null)
                {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(identifier250);
                }

                if (identifier251 != null && identifier251.Count > 0)
                {
                    foreach (ApiChannel.ObjectProperty element in identifier251)
                    {
                        if (element != null)
                        {
                            size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (identifier252 != 0)
                {
                    size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetUInt32Size(identifier252);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Base for the method 82 call. It sends Objects and LoadExisting in a CreateObjectsArgs and
        /// hands the CreateObjectsOutput reply to the subclass's Convert, which shapes the result type T.
        /// </summary>
        public abstract class CreateObjectsCaller<T>
        {
            public ApiChannel Channel;
            private bool inUse = false;
            private PlayerIOClient.Callback<T> onSuccess;

            public List<ApiChannel.NewBigDBObject> Objects;

            public bool LoadExisting;

            public abstract T Convert(ApiChannel.CreateObjectsOutput output);

            /// <summary>
            /// The blocking form neither checks nor sets inUse. It can be called any number of
            /// times, even while an async call from this instance is pending.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<ApiChannel.CreateObjectsArgs, ApiChannel.CreateObjectsOutput, PlayerIOError>(
                82,
                new ApiChannel.CreateObjectsArgs
                {identifier221 = Objects, identifier222 = LoadExisting}));
            }

            public void CallAsync(PlayerIOClient.Callback<T> onSuccess, PlayerIOClient.Callback<PlayerIOError> onError)
            {
                // inUse is set here and never cleared in this class, so each instance can start
                // only one async call. A second CallAsync throws even after the first has
                // finished, so create a new caller per request.
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // The request is built here, so reassigning Objects or LoadExisting after this
                    // call does not change it. The request holds the same list reference as
                    // Objects.
                    Channel.Call(
                        82,
                        new ApiChannel.CreateObjectsArgs
                        {identifier221 = Objects, identifier222 = LoadExisting},
                        new PlayerIOClient.Callback<ApiChannel.CreateObjectsOutput>(success),
                        onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Convert runs even when no success callback was given. If Convert throws, onSuccess
            /// is not called.
            /// </summary>
            private void success(ApiChannel.CreateObjectsOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null)
                {
                    onSuccess(result);
                }
            }
        }

        /// <summary>
        /// Request for the method 85 call, with one BigDBObjectIds per table to look up. Null
        /// entries are dropped.
        /// </summary>
        public class LoadObjectsArgs : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private List<ApiChannel.BigDBObjectIds> objectIds;

            public List<ApiChannel.BigDBObjectIds> identifier256
            {
                get
                {
                    return this.objectIds;
                }

                set
                {
                    this.objectIds = value;
                }
            }

            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (identifier256 != null && identifier256.Count > 0)
                {
                    foreach (ApiChannel.BigDBObjectIds element in identifier256)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, ProtoWireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtoStreamReader reader)
            {
                int fieldNumber;
                ProtoWireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                if (identifier256 == null)
                                {
                                    identifier256 = new List<ApiChannel.BigDBObjectIds>();
                                }

                                identifier256.Add(reader.ReadMessage(new ApiChannel.BigDBObjectIds()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "ObjectIds");
                            }

                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (identifier256 != null && identifier256.Count > 0)
                {
                    foreach (ApiChannel.BigDBObjectIds element in identifier256)
                    {
                        if (element != null)
                        {
                            size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// A table name with the keys to fetch from it. Null keys are dropped and empty keys are
        /// written. Worked size under the standard encoding: table "ab" with keys ["x", null] gives
        /// (1 tag + 1 length + 2) + (1 tag + 1 length + 1) = 7 bytes.
        /// </summary>
        public class BigDBObjectIds : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private string table;

            public string identifier258
            {
                get
                {
                    return this.table;
                }

                set
                {
                    this.table = value;
                }
            }

            private List<string> keys;

            public List<string> identifier259
            {
                get
                {
                    return this.keys;
                }

                set
                {
                    this.keys = value;
                }
            }

            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (identifier258 != null)
                {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier258);
                }

                if (identifier259 != null && identifier259.Count > 0)
                {
                    // Each key gets its own field 2 tag and is sent in list order. Duplicate keys
                    // are sent as given.
                    foreach (string element in identifier259)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(2, ProtoWireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }
            }

            public void Deserialize(ProtoStreamReader reader)
            {
                int fieldNumber;
                ProtoWireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                identifier258 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "Table");
                            }

                            break;
                        case 2:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                if (identifier259 == null)
                                {
                                    identifier259 = new List<string>();
                                }

                                // Keys from repeated field 2 entries are appended in the order
                                // they arrive.
                                identifier259.Add(reader.ReadString());
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "Keys");
                            }

                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (identifier258 != null)
                {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(identifier258);
                }

                if (identifier259 != null && identifier259.Count > 0)
                {
                    foreach (string element in identifier259)
                    {
                        if (element != null)
                        {
                            size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(element);
                        }
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of the method 85 call: the found objects as BigDBObject entries under field 1,
        /// with the same null and append rules as CreateObjectsOutput.
        /// </summary>
        public class LoadObjectsOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private List<ApiChannel.BigDBObject> objects;

            public List<ApiChannel.BigDBObject> identifier261
            {
                get
                {
                    return this.objects;
                }

                set
                {
                    this.objects = value;
                }
            }

            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (identifier261 != null && identifier261.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in identifier261)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, ProtoWireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtoStreamReader reader)
            {
                int fieldNumber;
                ProtoWireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                if (identifier261 == null)
                                {
                                    identifier261 = new List<ApiChannel.BigDBObject>();
                                }

                                identifier261.Add(reader.ReadMessage(new ApiChannel.BigDBObject()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "Objects");
                            }

                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (identifier261 != null && identifier261.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in identifier261)
                    {
                        if (element != null)
                        {
                            size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Base for the method 85 call. It sends ObjectIds in a LoadObjectsArgs and passes the
        /// LoadObjectsOutput reply to Convert. CallAsync has the same single-use rule as CreateObjectsCaller,
        /// and Call does not check it.
        /// </summary>
        public abstract class LoadObjectsCaller<T>
        {
            public ApiChannel Channel;
            private bool inUse = false;
            private PlayerIOClient.Callback<T> onSuccess;

            public List<ApiChannel.BigDBObjectIds> ObjectIds;

            public abstract T Convert(ApiChannel.LoadObjectsOutput output);

            public T Call()
            {
                return Convert(
                Channel.Call<ApiChannel.LoadObjectsArgs, ApiChannel.LoadObjectsOutput, PlayerIOError>(
                85,
                new ApiChannel.LoadObjectsArgs {identifier256 = ObjectIds}));
            }

            public void CallAsync(PlayerIOClient.Callback<T> onSuccess, PlayerIOClient.Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call(
                        85,
                        new ApiChannel.LoadObjectsArgs {identifier256 = ObjectIds},
                        new PlayerIOClient.Callback<ApiChannel.LoadObjectsOutput>(success),
                        onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            private void success(ApiChannel.LoadObjectsOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null)
                {
                    onSuccess(result);
                }
            }
        }

        /// <summary>
        /// A change request made of a lock kind, a list of InsertTableKeyChanges change sets, and a flag.
        /// Each field is written only when it differs from its default.
        /// </summary>
        public class InsertTableKeyChangesRequest : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private ApiChannel.LockType lockType;

            public ApiChannel.LockType identifier264
            {
                get
                {
                    return this.lockType;
                }

                set
                {
                    this.lockType = value;
                }
            }

            private List<ApiChannel.InsertTableKeyChanges> changesets;

            public List<ApiChannel.InsertTableKeyChanges> identifier265
            {
                get
                {
                    return this.changesets;
                }

                set
                {
                    this.changesets = value;
                }
            }

            private bool createIfMissing;

            public bool identifier266
            {
                get
                {
                    return this.createIfMissing;
                }

                set
                {
                    this.createIfMissing = value;
                }
            }

            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                // Field 1 is omitted when it equals NoLocks, not when it equals the enum's
                // zero value. A reader that sees no field 1 keeps what it held, so on a fresh
                // instance the value round-trips only if NoLocks is the zero member.
                if (identifier264 != ApiChannel.LockType.NoLocks)
                {
                    writer.WriteTag(1, ProtoWireType.Varint);
                    writer.WriteInt32((int)identifier264);
                }

                if (identifier265 != null && identifier265.Count > 0)
                {
                    foreach (ApiChannel.InsertTableKeyChanges element in identifier265)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(2, ProtoWireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                // false is not written, and a missing field 3 reads as false on a fresh instance.
                if (identifier266)
                {
                    writer.WriteTag(3, ProtoWireType.Varint);
                    writer.WriteBool(identifier266);
                }
            }

            public void Deserialize(ProtoStreamReader reader)
            {
                int fieldNumber;
                ProtoWireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == ProtoWireType.Varint)
                            {
                                identifier264 = (ApiChannel.LockType)reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "LockType");
                            }

                            break;
                        case 2:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                if (identifier265 == null)
                                {
                                    identifier265 = new List<ApiChannel.InsertTableKeyChanges>();
                                }

                                // Change sets are appended in arrival order, and an existing list
                                // is extended, not replaced.
                                identifier265.Add(reader.ReadMessage(new ApiChannel.InsertTableKeyChanges()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "Changesets");
                            }

                            break;
                        case 3:
                            if (wireType == ProtoWireType.Varint)
                            {
                                identifier266 = reader.ReadBool();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "CreateIfMissing");
                            }

                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (identifier264 != ApiChannel.LockType.NoLocks)
                {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetInt32Size((int)identifier264);
                }

                if (identifier265 != null && identifier265.Count > 0)
                {
                    foreach (ApiChannel.InsertTableKeyChanges element in identifier265)
                    {
                        if (element != null)
                        {
                            size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (identifier266)
                {
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetBoolSize(identifier266);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public partial class InsertTableKeyChanges : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private string table;

            public string identifier268
            {
                get
                {
                    return this.table;
                }

                set
                {
                    this.table = value;
                }
            }

            private string key;
            private string onlyIfVersion;
            private List<ApiChannel.ObjectProperty> changes;
            private bool fullOverwrite;
        }
    }
}
