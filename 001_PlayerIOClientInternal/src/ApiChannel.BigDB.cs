/*
 * Protocol-buffer style encoding for ApiChannel's database messages, plus two base classes that
 * send such messages through the channel. Each message type follows one pattern. Serialize writes
 * a field with its tag only when it is set: not zero, false, null or an empty list, or for
 * LockType not NoLocks. CalculateSize uses the same conditions to predict the byte count and
 * caches it against an id object the caller passes in. Deserialize loops over field headers,
 * appends repeated fields to lists and skips unknown field numbers. ValueObject, ArrayProperty and
 * BigDBObject nest inside one another, and CreateObjectsCaller and LoadObjectsCaller build an args
 * message, call the channel with method number 82 or 85, and pass the decoded reply to Convert.
 */
namespace PlayerIOClient.Internal
{
    using System;
    using System.Collections.Generic;

    public abstract partial class ApiChannel
    {
        public partial class ValueObject : IProtoMessage
        {
            /// <summary>
            /// Null is the only value that counts as absent here: Serialize and CalculateSize skip
            /// field 9 just for null, so an empty array is still sent as a zero-length field.
            /// </summary>
            public byte[] ByteArray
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

            /// <summary>
            /// A raw long, sent as a varint under field 10 and skipped when 0. After a round trip
            /// into a fresh instance, a value of 0 and a missing field both read back as 0.
            /// </summary>
            public long DateTime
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

            /// <summary>
            /// Repeated field 11. Deserialize appends to this list and creates it only when it is
            /// null, so a list assigned before decoding keeps its old entries and gains the decoded
            /// ones at its end.
            /// </summary>
            public List<ApiChannel.ArrayProperty> ArrayProperties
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

            /// <summary>
            /// Repeated field 12, with the same append-on-decode rule as ArrayProperties. Serialize
            /// writes it last, after all scalar fields.
            /// </summary>
            public List<ApiChannel.ObjectProperty> ObjectProperties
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
            /// Writes fields in ascending number order, from ValueType (1) to ObjectProperties
            /// (12), each as tag then value. The skip conditions here must match those in
            /// CalculateSize one for one. Otherwise a length computed there for this message no
            /// longer equals the bytes written here.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                // ValueType is compared to the enum's zero value, so the zero member is never
                // sent. A decoder that sees no field 1 keeps what it held, which on a fresh
                // instance is that zero member again.
                if (ValueType != default(ApiChannel.ValueObjectType))
                {
                    writer.WriteTag(1, ProtoWireType.Varint);
                    writer.WriteInt32((int)ValueType);
                }

                // Only null skips field 2; an empty string is still written as a zero-length
                // field.
                if (String != null)
                {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(String);
                }

                // Int, UInt and Long are each written only when non-zero. For example, Int = 0
                // with Long = 7 sends just field 5, and a fresh decoder leaves Int at 0.
                if (Int != 0)
                {
                    writer.WriteTag(3, ProtoWireType.Varint);
                    writer.WriteInt32(Int);
                }

                if (UInt != 0)
                {
                    writer.WriteTag(4, ProtoWireType.Varint);
                    writer.WriteUInt32(UInt);
                }

                if (Long != 0)
                {
                    writer.WriteTag(5, ProtoWireType.Varint);
                    writer.WriteInt64(Long);
                }

                // False is never sent, so only true appears on the wire for field 6, and a missing
                // field 6 decodes as false on a fresh instance.
                if (Bool)
                {
                    writer.WriteTag(6, ProtoWireType.Varint);
                    writer.WriteBool(Bool);
                }

                // The test 0.0 != 0 and the test -0.0 != 0 are both false in C#, so negative zero
                // is not sent and reads back as positive zero. NaN compares unequal to 0 and is
                // written.
                if (Float != 0)
                {
                    writer.WriteTag(7, ProtoWireType.Fixed32);
                    writer.WriteFloat(Float);
                }

                // Same rule as Float, using an 8-byte fixed field (Fixed64) in place of a 4-byte
                // one.
                if (Double != 0)
                {
                    writer.WriteTag(8, ProtoWireType.Fixed64);
                    writer.WriteDouble(Double);
                }

                if (ByteArray != null)
                {
                    writer.WriteTag(9, ProtoWireType.LengthDelimited);
                    writer.WriteBytes(ByteArray);
                }

                // Written with WriteInt64 as a plain varint, the same call used for Long under
                // field 5.
                if (DateTime != 0L)
                {
                    writer.WriteTag(10, ProtoWireType.Varint);
                    writer.WriteInt64(DateTime);
                }

                // Each non-null entry gets its own field 11 record. A list of three with one null
                // entry sends two records, and a decoder rebuilds a two-element list, so later
                // entries move to lower positions.
                if (ArrayProperties != null && ArrayProperties.Count > 0)
                {
                    foreach (ApiChannel.ArrayProperty element in ArrayProperties)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(11, ProtoWireType.LengthDelimited);
                            // WriteMessage receives the same sizeCacheId that the sizing pass
                            // used, so sizes that nested messages cached under that id can be
                            // reused while writing.
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                // Same per-entry rule as ArrayProperties, under field 12; null entries produce no
                // record.
                if (ObjectProperties != null && ObjectProperties.Count > 0)
                {
                    foreach (ApiChannel.ObjectProperty element in ObjectProperties)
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
                // ReadHeader returning false ends the loop, which is the only normal exit. Every
                // case either consumes its payload or throws, so each pass starts at a field
                // boundary.
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    // A scalar field that appears twice is simply assigned twice, so the last
                    // occurrence wins. Fields 11 and 12 append instead.
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == ProtoWireType.Varint)
                            {
                                // The int is cast to the enum without a range check, so a number
                                // with no named member is kept as an unnamed ValueObjectType
                                // value.
                                ValueType = (ApiChannel.ValueObjectType)reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "ValueType");
                            }

                            break;
                        case 2:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                // The string replaces any String already held; it does not
                                // concatenate.
                                String = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "String");
                            }

                            break;
                        case 3:
                            if (wireType == ProtoWireType.Varint)
                            {
                                Int = reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "Int");
                            }

                            break;
                        case 4:
                            if (wireType == ProtoWireType.Varint)
                            {
                                // Read with ReadUInt32, matching the WriteUInt32 that Serialize
                                // uses for field 4.
                                UInt = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(4, "UInt");
                            }

                            break;
                        case 5:
                            if (wireType == ProtoWireType.Varint)
                            {
                                Long = reader.ReadInt64();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(5, "Long");
                            }

                            break;
                        case 6:
                            if (wireType == ProtoWireType.Varint)
                            {
                                // ReadBool is used for field 6 whatever its position in the input.
                                // A later false overrides an earlier true.
                                Bool = reader.ReadBool();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(6, "Bool");
                            }

                            break;
                        case 7:
                            if (wireType == ProtoWireType.Fixed32)
                            {
                                // Float needs a 32-bit fixed field (Fixed32) and Double a 64-bit
                                // one (Fixed64), matching what Serialize writes. A float sent as a
                                // varint throws InvalidWireType and is not converted.
                                Float = reader.ReadFloat();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(7, "Float");
                            }

                            break;
                        case 8:
                            if (wireType == ProtoWireType.Fixed64)
                            {
                                Double = reader.ReadDouble();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(8, "Double");
                            }

                            break;
                        case 9:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                // The decoded array replaces any existing ByteArray; nothing is
                                // merged.
                                ByteArray = reader.ReadBytes();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(9, "ByteArray");
                            }

                            break;
                        case 10:
                            if (wireType == ProtoWireType.Varint)
                            {
                                // Read back with ReadInt64, the counterpart of the WriteInt64 that
                                // Serialize uses for field 10.
                                DateTime = reader.ReadInt64();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(10, "DateTime");
                            }

                            break;
                        case 11:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                // The list is created on the first field 11. Input with no field
                                // 11 leaves ArrayProperties null rather than empty; Serialize and
                                // CalculateSize treat null and empty alike.
                                if (ArrayProperties == null)
                                {
                                    ArrayProperties = new List<ApiChannel.ArrayProperty>();
                                }

                                // Each record is decoded into a new ArrayProperty. That entry may
                                // decode its own ValueObject, which may hold more ArrayProperties,
                                // so nesting depth in the input sets the depth of these nested
                                // reads.
                                ArrayProperties.Add(reader.ReadMessage(new ApiChannel.ArrayProperty()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(11, "ArrayProperties");
                            }

                            break;
                        case 12:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                if (ObjectProperties == null)
                                {
                                    ObjectProperties = new List<ApiChannel.ObjectProperty>();
                                }

                                // Same lazy creation and append as field 11, for ObjectProperty
                                // entries.
                                ObjectProperties.Add(reader.ReadMessage(new ApiChannel.ObjectProperty()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(12, "ObjectProperties");
                            }

                            break;
                        default:
                            // Unknown numbers are passed to Skip with their wire type so that
                            // their payload is consumed and the next ReadHeader starts at the
                            // following field.
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Sums tag size plus value size for each field that Serialize would write, and caches
            /// the total with the given id. A second call with the same id returns the cached
            /// number even if fields have changed since, so callers use a new id after any change.
            /// The id check compares references, since both sides are typed object.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // A fresh instance has cachedSizeId null. A call with a null id therefore matches
                // at once and returns cachedSize, still 0, without summing, so callers pass a
                // non-null id.
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (ValueType != default(ApiChannel.ValueObjectType))
                {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetInt32Size((int)ValueType);
                }

                if (String != null)
                {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(String);
                }

                if (Int != 0)
                {
                    // For example, Int = 5 alone gives GetTagSize(3) + GetInt32Size(5). Under
                    // standard protobuf varint sizing that is 1 + 1 = 2 bytes.
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetInt32Size(Int);
                }

                if (UInt != 0)
                {
                    size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetUInt32Size(UInt);
                }

                if (Long != 0L)
                {
                    size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetInt64Size(Long);
                }

                if (Bool)
                {
                    // GetBoolSize is only reached for true, mirroring the if (Bool) test in
                    // Serialize.
                    size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetBoolSize(Bool);
                }

                if (Float != 0)
                {
                    size += ProtoSizeCalculator.GetTagSize(7) + ProtoSizeCalculator.GetFloatSize(Float);
                }

                if (Double != 0)
                {
                    size += ProtoSizeCalculator.GetTagSize(8) + ProtoSizeCalculator.GetDoubleSize(Double);
                }

                if (ByteArray != null)
                {
                    // A non-null but empty ByteArray still adds its tag and length prefix, just as
                    // Serialize still writes it.
                    size += ProtoSizeCalculator.GetTagSize(9) + ProtoSizeCalculator.GetBytesSize(ByteArray);
                }

                if (DateTime != 0L)
                {
                    size += ProtoSizeCalculator.GetTagSize(10) + ProtoSizeCalculator.GetInt64Size(DateTime);
                }

                if (ArrayProperties != null && ArrayProperties.Count > 0)
                {
                    foreach (ApiChannel.ArrayProperty element in ArrayProperties)
                    {
                        if (element != null)
                        {
                            // Nested sizes are computed with the same id, so each nested message
                            // caches its own size under it. A Serialize call that passes that id
                            // can then reuse those sizes.
                            size += ProtoSizeCalculator.GetTagSize(11) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (ObjectProperties != null && ObjectProperties.Count > 0)
                {
                    foreach (ApiChannel.ObjectProperty element in ObjectProperties)
                    {
                        if (element != null)
                        {
                            size += ProtoSizeCalculator.GetTagSize(12) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                // The cache is written only after the full sum. If a nested size call throws, the
                // earlier id and size stay in place.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// One array entry, made of an int position and a nested ValueObject value. The value can
        /// itself carry ArrayProperties entries, so arrays nest to any depth the input holds.
        /// </summary>
        public class ArrayProperty : IProtoMessage
        {
            /// <summary>
            /// The last CalculateSize result and the id it was computed for. They start as null and
            /// 0, which is why a null id gives 0.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;

            /// <summary>
            /// Sent as field 1 only when non-zero. Index 0 therefore travels as a missing field and
            /// decodes as 0 on a fresh instance.
            /// </summary>
            private int index;

            public int Index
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

            /// <summary>
            /// Null means no field 2 is written. When set, the value is written as a nested
            /// message, with the sizeCacheId passed down to it.
            /// </summary>
            private ApiChannel.ValueObject value;

            public ApiChannel.ValueObject Value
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

            /// <summary>
            /// Writes Index, then Value. With Index 0 and Value null nothing is written at all, and
            /// the message is zero bytes long.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (Index != 0)
                {
                    writer.WriteTag(1, ProtoWireType.Varint);
                    writer.WriteInt32(Index);
                }

                if (Value != null)
                {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteMessage(Value, sizeCacheId);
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
                                Index = reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "Index");
                            }

                            break;
                        case 2:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                // A second field 2 replaces Value with a newly decoded
                                // ValueObject. The two are not merged, so the last one wins.
                                Value = reader.ReadMessage(new ApiChannel.ValueObject());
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

            /// <summary>
            /// For example, Index 2 with Value null sums only the field 1 term. Index 0 with Value
            /// null returns 0, matching Serialize writing nothing.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (Index != 0)
                {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetInt32Size(Index);
                }

                if (Value != null)
                {
                    // Value's size comes from GetMessageSize with the same id, so the nested
                    // ValueObject caches under it as well.
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetMessageSize(Value, sizeCacheId);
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

            /// <summary>
            /// Stays null until a caller assigns it or Deserialize meets its first field 1.
            /// </summary>
            private List<ApiChannel.BigDBObject> objects;

            public List<ApiChannel.BigDBObject> Objects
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

            /// <summary>
            /// List order is kept on the wire, and each non-null object becomes its own field 1
            /// record.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (Objects != null && Objects.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in Objects)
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
                                if (Objects == null)
                                {
                                    Objects = new List<ApiChannel.BigDBObject>();
                                }

                                // Each record is decoded into a new BigDBObject and added at the
                                // end of the list.
                                Objects.Add(reader.ReadMessage(new ApiChannel.BigDBObject()));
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

            /// <summary>
            /// For Objects holding [a, null, b], the sum is two field-1 tag sizes plus the sizes of
            /// a and b. The null adds nothing, matching Serialize.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (Objects != null && Objects.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in Objects)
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

            public string Key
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

            public string Version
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

            /// <summary>
            /// Repeated field 3. Deserialize appends to an existing list and creates one only when
            /// it is null.
            /// </summary>
            private List<ApiChannel.ObjectProperty> properties;

            public List<ApiChannel.ObjectProperty> Properties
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

            /// <summary>
            /// Unsigned, written with WriteUInt32 under field 4 and read back with ReadUInt32.
            /// </summary>
            private uint creator;

            public uint Creator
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

            /// <summary>
            /// Writes Key (1), Version (2), each non-null Properties entry (3), then Creator (4).
            /// The skip conditions must match CalculateSize below.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (Key != null)
                {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(Key);
                }

                if (Version != null)
                {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(Version);
                }

                if (Properties != null && Properties.Count > 0)
                {
                    foreach (ApiChannel.ObjectProperty element in Properties)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(3, ProtoWireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                if (Creator != 0)
                {
                    writer.WriteTag(4, ProtoWireType.Varint);
                    writer.WriteUInt32(Creator);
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
                                // Key and Version are replaced when their fields repeat, so the
                                // last occurrence wins.
                                Key = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "Key");
                            }

                            break;
                        case 2:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                Version = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "Version");
                            }

                            break;
                        case 3:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                // Properties is created on the first field 3, so an object with no
                                // properties decodes with Properties null, not empty.
                                if (Properties == null)
                                {
                                    Properties = new List<ApiChannel.ObjectProperty>();
                                }

                                Properties.Add(reader.ReadMessage(new ApiChannel.ObjectProperty()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "Properties");
                            }

                            break;
                        case 4:
                            if (wireType == ProtoWireType.Varint)
                            {
                                Creator = reader.ReadUInt32();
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

            /// <summary>
            /// Key and Version add their tag and string size whenever they are non-null, even when
            /// empty. Creator adds only when non-zero, the same conditions as Serialize.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (Key != null)
                {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(Key);
                }

                if (Version != null)
                {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(Version);
                }

                if (Properties != null && Properties.Count > 0)
                {
                    foreach (ApiChannel.ObjectProperty element in Properties)
                    {
                        if (element != null)
                        {
                            size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (Creator != 0)
                {
                    size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetUInt32Size(Creator);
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
            /// <summary>
            /// Must be set before Call or CallAsync, since both call methods on it directly with no
            /// null check.
            /// </summary>
            public ApiChannel Channel;
            /// <summary>
            /// Set to true by CallAsync, and nothing in this class sets it back. One instance can
            /// therefore start at most one CallAsync, and a second attempt throws.
            /// </summary>
            private bool inUse = false;
            /// <summary>
            /// Stored by CallAsync so that success can deliver the converted result after the
            /// channel replies.
            /// </summary>
            private PlayerIOClient.Callback<T> onSuccess;

            /// <summary>
            /// Read when a call starts, not when assigned. The args message gets this same list
            /// reference, not a copy.
            /// </summary>
            public List<ApiChannel.NewBigDBObject> Objects;

            public bool LoadExisting;

            /// <summary>
            /// Subclass hook that turns the reply into T. It runs both in Call and in the async
            /// success path.
            /// </summary>
            public abstract T Convert(ApiChannel.CreateObjectsOutput output);

            /// <summary>
            /// Synchronous form: builds a new CreateObjectsArgs from Objects and LoadExisting,
            /// calls method number 82 and converts the reply. It neither checks nor sets inUse, so
            /// it can run repeatedly, even after CallAsync.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<ApiChannel.CreateObjectsArgs, ApiChannel.CreateObjectsOutput, PlayerIOError>(
                82,
                new ApiChannel.CreateObjectsArgs
                {Objects = Objects, LoadExisting = LoadExisting}));
            }

            /// <summary>
            /// Marks the instance used and stores onSuccess, then starts the call with success as
            /// the reply callback. onError is handed to the channel unchanged, so failures never
            /// reach Convert.
            /// </summary>
            public void CallAsync(PlayerIOClient.Callback<T> onSuccess, PlayerIOClient.Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    // inUse is set before the channel call. If Channel.Call throws, the instance
                    // stays marked and a retry with it throws too.
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call(
                        82,
                        new ApiChannel.CreateObjectsArgs
                        {Objects = Objects, LoadExisting = LoadExisting},
                        new PlayerIOClient.Callback<ApiChannel.CreateObjectsOutput>(success),
                        onError);
                }
                else
                {
                    // A plain System.Exception, not a PlayerIOError, and it is thrown to the
                    // caller rather than sent to onError.
                    throw new System.Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Convert runs even when onSuccess is null, so its work and any exception it throws
            /// happen either way. Only then is the result passed on.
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

            /// <summary>
            /// Stays null until assigned or until Deserialize meets its first field 1.
            /// </summary>
            private List<ApiChannel.BigDBObjectIds> objectIds;

            public List<ApiChannel.BigDBObjectIds> ObjectIds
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

            /// <summary>
            /// One field 1 record per non-null BigDBObjectIds, in list order.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (ObjectIds != null && ObjectIds.Count > 0)
                {
                    foreach (ApiChannel.BigDBObjectIds element in ObjectIds)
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
                                if (ObjectIds == null)
                                {
                                    ObjectIds = new List<ApiChannel.BigDBObjectIds>();
                                }

                                // Each record becomes a new BigDBObjectIds appended to ObjectIds.
                                ObjectIds.Add(reader.ReadMessage(new ApiChannel.BigDBObjectIds()));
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

            /// <summary>
            /// The sum covers only the non-null entries, the same ones Serialize writes. Each
            /// nested size is cached under the same id.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (ObjectIds != null && ObjectIds.Count > 0)
                {
                    foreach (ApiChannel.BigDBObjectIds element in ObjectIds)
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
        /// One table name with keys to look up in it, the entry type of LoadObjectsArgs.ObjectIds.
        /// Keys are sent as one field 2 string per non-null key, in list order. Duplicates are kept
        /// and empty strings are sent.
        /// </summary>
        public class BigDBObjectIds : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private string table;

            public string Table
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

            /// <summary>
            /// Repeated string field 2. Deserialize appends to this list, creating it on the first
            /// key.
            /// </summary>
            private List<string> keys;

            public List<string> Keys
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
                // Only null skips the table name; an empty name is still written.
                if (Table != null)
                {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(Table);
                }

                if (Keys != null && Keys.Count > 0)
                {
                    // For example, Keys ["a", null, ""] writes two field 2 records and decodes as
                    // ["a", ""], because the null is dropped and the empty string kept.
                    foreach (string element in Keys)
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
                                Table = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "Table");
                            }

                            break;
                        case 2:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                if (Keys == null)
                                {
                                    Keys = new List<string>();
                                }

                                // Each field 2 string is appended, so repeated keys in the input
                                // stay repeated in the list.
                                Keys.Add(reader.ReadString());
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

            /// <summary>
            /// Counts Table and each non-null key as tag size plus string size, the same entries
            /// Serialize writes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (Table != null)
                {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(Table);
                }

                if (Keys != null && Keys.Count > 0)
                {
                    foreach (string element in Keys)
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

            /// <summary>
            /// Null until assigned or until Deserialize meets field 1. An empty reply therefore
            /// decodes with Objects null, not an empty list.
            /// </summary>
            private List<ApiChannel.BigDBObject> objects;

            public List<ApiChannel.BigDBObject> Objects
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
                if (Objects != null && Objects.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in Objects)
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
                                if (Objects == null)
                                {
                                    Objects = new List<ApiChannel.BigDBObject>();
                                }

                                // Each field 1 record is decoded into a new BigDBObject and
                                // appended in input order.
                                Objects.Add(reader.ReadMessage(new ApiChannel.BigDBObject()));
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

            /// <summary>
            /// The size covers only non-null entries and is cached under the given id like the
            /// other messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (Objects != null && Objects.Count > 0)
                {
                    foreach (ApiChannel.BigDBObject element in Objects)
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

            /// <summary>
            /// Passed into LoadObjectsArgs as the same list reference when a call starts, so its
            /// contents at that moment are what get sent.
            /// </summary>
            public List<ApiChannel.BigDBObjectIds> ObjectIds;

            public abstract T Convert(ApiChannel.LoadObjectsOutput output);

            /// <summary>
            /// Builds a new LoadObjectsArgs, calls method number 85 through the channel and returns
            /// Convert's result for the reply.
            /// </summary>
            public T Call()
            {
                return Convert(
                Channel.Call<ApiChannel.LoadObjectsArgs, ApiChannel.LoadObjectsOutput, PlayerIOError>(
                85,
                new ApiChannel.LoadObjectsArgs {ObjectIds = ObjectIds}));
            }

            /// <summary>
            /// Stores onSuccess and routes the reply through success. onError goes straight to the
            /// channel, so errors bypass Convert.
            /// </summary>
            public void CallAsync(PlayerIOClient.Callback<T> onSuccess, PlayerIOClient.Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call(
                        85,
                        new ApiChannel.LoadObjectsArgs {ObjectIds = ObjectIds},
                        new PlayerIOClient.Callback<ApiChannel.LoadObjectsOutput>(success),
                        onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Converts first, then delivers the result if onSuccess is set. A null onSuccess still
            /// runs Convert.
            /// </summary>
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

            /// <summary>
            /// Compared against NoLocks, not against the enum's zero value, in both Serialize and
            /// CalculateSize.
            /// </summary>
            private ApiChannel.LockType lockType;

            public ApiChannel.LockType LockType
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

            /// <summary>
            /// Repeated field 2. Null entries are skipped when writing, and decoded entries are
            /// appended.
            /// </summary>
            private List<ApiChannel.InsertTableKeyChanges> changesets;

            public List<ApiChannel.InsertTableKeyChanges> Changesets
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

            /// <summary>
            /// Sent as field 3 only when true, so false travels as a missing field.
            /// </summary>
            private bool createIfMissing;

            public bool CreateIfMissing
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
                if (LockType != ApiChannel.LockType.NoLocks)
                {
                    writer.WriteTag(1, ProtoWireType.Varint);
                    writer.WriteInt32((int)LockType);
                }

                if (Changesets != null && Changesets.Count > 0)
                {
                    foreach (ApiChannel.InsertTableKeyChanges element in Changesets)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(2, ProtoWireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                if (CreateIfMissing)
                {
                    writer.WriteTag(3, ProtoWireType.Varint);
                    writer.WriteBool(CreateIfMissing);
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
                                // The int is cast to LockType without a range check, so any number
                                // is accepted and kept as is.
                                LockType = (ApiChannel.LockType)reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "LockType");
                            }

                            break;
                        case 2:
                            if (wireType == ProtoWireType.LengthDelimited)
                            {
                                if (Changesets == null)
                                {
                                    Changesets = new List<ApiChannel.InsertTableKeyChanges>();
                                }

                                // Each field 2 record becomes a new InsertTableKeyChanges appended
                                // to Changesets, created on the first record.
                                Changesets.Add(reader.ReadMessage(new ApiChannel.InsertTableKeyChanges()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "Changesets");
                            }

                            break;
                        case 3:
                            if (wireType == ProtoWireType.Varint)
                            {
                                CreateIfMissing = reader.ReadBool();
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

            /// <summary>
            /// Follows the same conditions as Serialize: LockType unless NoLocks, non-null
            /// changesets, and CreateIfMissing only when true. Any change to one method needs the
            /// same change in the other.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }

                int size = 0;
                if (LockType != ApiChannel.LockType.NoLocks)
                {
                    // For example, with LockType equal to NoLocks this term is skipped, and a
                    // request with no changesets and CreateIfMissing false has size 0.
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetInt32Size((int)LockType);
                }

                if (Changesets != null && Changesets.Count > 0)
                {
                    foreach (ApiChannel.InsertTableKeyChanges element in Changesets)
                    {
                        if (element != null)
                        {
                            size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (CreateIfMissing)
                {
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetBoolSize(CreateIfMissing);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public partial class InsertTableKeyChanges : IProtoMessage
        {
            /// <summary>
            /// Hold the last size and the id it was computed for, starting as null and 0, like the
            /// other message types here.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;

            /// <summary>
            /// Table name for this change set, read and written through the Table property.
            /// </summary>
            private string table;

            public string Table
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

            /// <summary>
            /// Backing fields for the rest of the change set: a key string, an onlyIfVersion
            /// string, a list of ObjectProperty changes and a fullOverwrite flag.
            /// </summary>
            private string key;
            private string onlyIfVersion;
            private List<ApiChannel.ObjectProperty> changes;
            private bool fullOverwrite;
        }
    }
}
