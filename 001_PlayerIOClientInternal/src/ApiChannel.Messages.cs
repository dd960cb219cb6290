/*
 * Defines the argument and reply messages of the channel's calls, each encoded in the Protocol
 * Buffers wire format through ProtoStreamWriter, ProtoStreamReader and ProtoSizeCalculator. Every
 * message class has the same shape: private fields behind plain properties, plus Serialize,
 * Deserialize and CalculateSize. Serialize writes a tag and a value for each field that is not at
 * its default (null, zero, false or an empty list). CalculateSize adds up the same fields under
 * the same tests and caches the total against a caller-supplied id object. Deserialize reads
 * headers until the reader reports none left, checks each known field's wire type and skips
 * unknown field numbers. Nested messages receive the same id, so one id marks one sizing pass over
 * a whole message tree.
 */
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
  public abstract partial class ApiChannel {
    /// <summary>
    /// Arguments of a create-or-join call, carried as fields 1 to 6 in this order: room id, room
    /// type, a visible flag, room data, join data and a dev-room flag.
    /// </summary>
    public class CreateJoinRoomArgs : IProtoMessage {
      /// <summary>
      /// The id object under which the last CalculateSize total was stored. It is compared by
      /// reference, so a fresh id object starts a new pass. It starts out null.
      /// </summary>
      private object cachedSizeId;
      /// <summary>
      /// The byte total computed under cachedSizeId. It starts at 0 and is only meaningful while
      /// that id is the one passed in.
      /// </summary>
      private int cachedSize;
      private string roomId;
      private string roomType;
      /// <summary>
      /// A bool on the wire, written as a varint only when true.
      /// </summary>
      private bool visible;
      /// <summary>
      /// Room data and join data are separate repeated KeyValue fields, 4 and 5. They are lists
      /// rather than dictionaries, so duplicate keys survive encoding and decoding unchanged.
      /// </summary>
      private System.Collections.Generic.List<ApiChannel.KeyValue> roomData;
      private System.Collections.Generic.List<ApiChannel.KeyValue> joinData;
      private bool isDevRoom;
      /// <summary>
      /// The properties are bare get/set pairs with no checks or change tracking. Setting one does
      /// not reset the size cache, so a total already cached under an id stays in force for that
      /// id.
      /// </summary>
      public string RoomId {
        get { return roomId; }
        set { roomId = value; }
      }
      public string RoomType {
        get { return roomType; }
        set { roomType = value; }
      }
      public bool Visible {
        get { return visible; }
        set { visible = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> RoomData {
        get { return roomData; }
        set { roomData = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> JoinData {
        get { return joinData; }
        set { joinData = value; }
      }
      public bool IsDevRoom {
        get { return isDevRoom; }
        set { isDevRoom = value; }
      }
      /// <summary>
      /// Writes the fields in ascending field-number order and leaves out each one that holds its
      /// default, so an instance with every property unset writes zero bytes. The tests here must
      /// match CalculateSize exactly. A parent's CalculateSize counts this message through
      /// GetMessageSize, and the totals only agree with the bytes written if both sides skip the
      /// same fields.
      /// </summary>
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        // Null writes nothing, but an empty string is not null. An empty string still goes out as
        // a field-1 tag with zero length.
        if (RoomId != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(RoomId);
        }
        if (RoomType != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(RoomType);
        }
        // False is the default and is left out entirely. A reader that never sees field 3 keeps
        // Visible at false from construction, so the round trip holds.
        if (Visible != false) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(Visible);
        }
        // Each non-null KeyValue becomes its own field-4 entry, with the tag repeated for every
        // element. A null element is skipped silently, so a list [kv, null, kv] reads back as two
        // elements. A null list and an empty list both write nothing.
        if (RoomData != null && RoomData.Count > 0) {
          foreach (ApiChannel.KeyValue element in RoomData) {
            if (element != null) {
              writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              // Hands the same sizeCacheId to the nested KeyValue, keeping it in the same pass as
              // this message.
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        // Join data repeats the room-data pattern under field 5. The two lists never share a field
        // number, so their elements cannot be confused on reading.
        if (JoinData != null && JoinData.Count > 0) {
          foreach (ApiChannel.KeyValue element in JoinData) {
            if (element != null) {
              writer.WriteTag(5, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        // The dev-room flag is the last field, 6, and like Visible it goes out only when true.
        if (IsDevRoom != false) {
          writer.WriteTag(6, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(IsDevRoom);
        }
      }
      /// <summary>
      /// Fills this instance in place until ReadHeader returns false. Fields may arrive in any
      /// order. A scalar field seen twice keeps the later value, and a repeated field appends each
      /// occurrence. Nothing is cleared first, so reading into an instance that already holds lists
      /// adds to those lists.
      /// </summary>
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        // ReadHeader fills field with the field number and tag with the wire type. The switch then
        // selects on the number alone, and each case checks the type itself.
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              // A string must arrive LengthDelimited. Any other wire type throws and abandons the
              // read, with earlier fields already assigned.
              if (tag == ProtoWireType.LengthDelimited)
              {
                RoomId = reader.ReadString();
              }
              else
              {
                // The exception carries both the field number and the property name, so the report
                // points at the exact field whose wire type was wrong.
                throw new ProtoException.InvalidWireType(1, "RoomId");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                RoomType = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "RoomType");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.Varint)
              {
                Visible = reader.ReadBool();
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "Visible");
              }
              break;
            }
            case 4: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // The list is created on the first field-4 occurrence only. A message with no room
                // data leaves RoomData null rather than empty, so readers of the property must
                // allow null.
                if (RoomData == null) RoomData = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                // Each occurrence is decoded into a fresh KeyValue through its own Deserialize and
                // appended, keeping the order in which entries were written.
                RoomData.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(4, "RoomData");
              }
              break;
            }
            case 5: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (JoinData == null) JoinData = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                JoinData.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(5, "JoinData");
              }
              break;
            }
            case 6: {
              if (tag == ProtoWireType.Varint)
              {
                IsDevRoom = reader.ReadBool();
              }
              else
              {
                throw new ProtoException.InvalidWireType(6, "IsDevRoom");
              }
              break;
            }
            // Unknown field numbers are skipped according to their wire type instead of raising an
            // error. A sender that includes extra fields is therefore still read, and the extra
            // data is discarded.
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      /// <summary>
      /// Returns the encoded length of this message's own fields, without any outer tag or length
      /// prefix for the message itself. If sizeCacheId is the same object as on the previous call,
      /// the stored total comes back unchanged, even if properties were set since. After any
      /// change, callers must supply a new id object. A null id equals the initial null field, so a
      /// first call with null returns 0 without summing.
      /// </summary>
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        // Object operands make this a reference comparison. It is true only for the very same
        // instance, or when both are null.
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        // Worked example under the wire format: RoomId "abc" adds one tag byte for field 1 plus
        // four bytes for length and data, five in all. Adding RoomType "x" brings the total to
        // eight.
        int size = 0;
        if (RoomId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(RoomId);
        }
        if (RoomType != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(RoomType);
        }
        // A true flag costs a one-byte tag and a one-byte varint, two bytes in all. False adds
        // nothing, matching Serialize.
        if (Visible != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(Visible);
        }
        // Each element adds its own tag plus its GetMessageSize result, mirroring the per-element
        // tags Serialize writes. Null elements add nothing, again as in Serialize.
        if (RoomData != null && RoomData.Count > 0) {
          foreach (ApiChannel.KeyValue element in RoomData) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (JoinData != null && JoinData.Count > 0) {
          foreach (ApiChannel.KeyValue element in JoinData) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(5);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (IsDevRoom != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(6);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(IsDevRoom);
        }
        // The total is stored only after summing is done. Nested messages reached through
        // GetMessageSize have by then filled their own caches under the same id.
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Join reply: the key the room server takes and the endpoints it listens on.
    /// </summary>
    public class JoinRoomOutput : IProtoMessage {
      /// <summary>
      /// The same size-cache pair every message here carries: the id of the last sizing pass and
      /// the total that pass produced.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      private string joinKey;
      /// <summary>
      /// Endpoints keep the order in which they arrive. A reply that names none leaves this list
      /// null, not empty.
      /// </summary>
      private System.Collections.Generic.List<ApiChannel.ServerEndpoint> endpoints;
      public string JoinKey {
        get { return joinKey; }
        set { joinKey = value; }
      }
      public System.Collections.Generic.List<ApiChannel.ServerEndpoint> Endpoints {
        get { return endpoints; }
        set { endpoints = value; }
      }
      /// <summary>
      /// JoinKey goes out as field 1, then each non-null endpoint as its own field-2 entry, in list
      /// order.
      /// </summary>
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (JoinKey != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(JoinKey);
        }
        if (Endpoints != null && Endpoints.Count > 0) {
          foreach (ApiChannel.ServerEndpoint element in Endpoints) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                JoinKey = reader.ReadString();
              }
              else
              {
                // A JoinKey sent as anything but LengthDelimited throws. Any fields read before it
                // stay set on this instance.
                throw new ProtoException.InvalidWireType(1, "JoinKey");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // The list is made lazily on the first endpoint, as with every repeated field
                // here.
                if (Endpoints == null) Endpoints = new System.Collections.Generic.List<ApiChannel.ServerEndpoint>();
                // Each endpoint is read into a new ServerEndpoint instance, so no two list entries
                // share state.
                Endpoints.Add(reader.ReadMessage<ApiChannel.ServerEndpoint>(new ApiChannel.ServerEndpoint()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Endpoints");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      /// <summary>
      /// Example under the wire format: a JoinKey of 10 ASCII characters and no endpoints costs one
      /// tag byte plus eleven bytes for length and data, twelve in all.
      /// </summary>
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (JoinKey != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(JoinKey);
        }
        if (Endpoints != null && Endpoints.Count > 0) {
          foreach (ApiChannel.ServerEndpoint element in Endpoints) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// A room server endpoint.
    /// </summary>
    public class ServerEndpoint : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// The address is carried as given. Nothing in this class parses or checks it.
      /// </summary>
      private string address;
      /// <summary>
      /// Port 0 is the wire default. It is never written, and a read without field 2 leaves Port at
      /// 0, so an explicit 0 and an absent port look the same.
      /// </summary>
      private int port;
      public string Address {
        get { return address; }
        set { address = value; }
      }
      public int Port {
        get { return port; }
        set { port = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Address != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Address);
        }
        if (Port != 0) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          // The port goes out as a varint through WriteInt32, so small values cost fewer bytes.
          writer.WriteInt32(Port);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Address = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Address");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.Varint)
              {
                Port = reader.ReadInt32();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Port");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Address != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Address);
        }
        // Example under the wire format: port 8080 needs 13 bits, so it costs a one-byte tag plus
        // a two-byte varint (seven bits per byte), three bytes in all.
        if (Port != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(Port);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Create-or-join reply: JoinRoomOutput plus the id of the room that was joined.
    /// </summary>
    public class CreateJoinRoomOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// RoomId takes field 1, which moves JoinKey to 2 and Endpoints to 3, one number higher than
      /// in JoinRoomOutput. Despite the shared property names, the two messages cannot read each
      /// other's bytes correctly.
      /// </summary>
      private string roomId;
      private string joinKey;
      private System.Collections.Generic.List<ApiChannel.ServerEndpoint> endpoints;
      public string RoomId {
        get { return roomId; }
        set { roomId = value; }
      }
      public string JoinKey {
        get { return joinKey; }
        set { joinKey = value; }
      }
      public System.Collections.Generic.List<ApiChannel.ServerEndpoint> Endpoints {
        get { return endpoints; }
        set { endpoints = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (RoomId != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(RoomId);
        }
        if (JoinKey != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(JoinKey);
        }
        if (Endpoints != null && Endpoints.Count > 0) {
          foreach (ApiChannel.ServerEndpoint element in Endpoints) {
            if (element != null) {
              writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                RoomId = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "RoomId");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                JoinKey = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "JoinKey");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Endpoints == null) Endpoints = new System.Collections.Generic.List<ApiChannel.ServerEndpoint>();
                // Endpoints are read exactly as in JoinRoomOutput, except that they come from
                // field 3.
                Endpoints.Add(reader.ReadMessage<ApiChannel.ServerEndpoint>(new ApiChannel.ServerEndpoint()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "Endpoints");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (RoomId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(RoomId);
        }
        if (JoinKey != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(JoinKey);
        }
        if (Endpoints != null && Endpoints.Count > 0) {
          foreach (ApiChannel.ServerEndpoint element in Endpoints) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Room search arguments: a room type, key/value search criteria, a result limit and offset,
    /// and a dev-rooms-only flag, as fields 1 to 5.
    /// </summary>
    public class ListRoomsArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string roomType;
      /// <summary>
      /// Search criteria use the same KeyValue pair message as room data, one repeated field-2
      /// entry per pair.
      /// </summary>
      private System.Collections.Generic.List<ApiChannel.KeyValue> searchCriteria;
      /// <summary>
      /// Plain int, so negative values can be set. Under the wire format a negative int32 varint
      /// takes ten bytes.
      /// </summary>
      private int resultLimit;
      private int resultOffset;
      private bool onlyDevRooms;
      public string RoomType {
        get { return roomType; }
        set { roomType = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> SearchCriteria {
        get { return searchCriteria; }
        set { searchCriteria = value; }
      }
      public int ResultLimit {
        get { return resultLimit; }
        set { resultLimit = value; }
      }
      public int ResultOffset {
        get { return resultOffset; }
        set { resultOffset = value; }
      }
      public bool OnlyDevRooms {
        get { return onlyDevRooms; }
        set { onlyDevRooms = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (RoomType != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(RoomType);
        }
        if (SearchCriteria != null && SearchCriteria.Count > 0) {
          foreach (ApiChannel.KeyValue element in SearchCriteria) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        // A limit or offset of 0 is left out, so the receiver sees 0 and "not set" as the same
        // thing.
        if (ResultLimit != 0) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(ResultLimit);
        }
        if (ResultOffset != 0) {
          writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(ResultOffset);
        }
        // The dev-only flag goes out only when true, so the default request covers every room the
        // other filters allow.
        if (OnlyDevRooms != false) {
          writer.WriteTag(5, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(OnlyDevRooms);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                RoomType = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "RoomType");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (SearchCriteria == null) SearchCriteria = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                SearchCriteria.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "SearchCriteria");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.Varint)
              {
                // The limit is read back as a signed int from a varint. An absent field 3 leaves
                // it at 0.
                ResultLimit = reader.ReadInt32();
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "ResultLimit");
              }
              break;
            }
            case 4: {
              if (tag == ProtoWireType.Varint)
              {
                ResultOffset = reader.ReadInt32();
              }
              else
              {
                throw new ProtoException.InvalidWireType(4, "ResultOffset");
              }
              break;
            }
            case 5: {
              if (tag == ProtoWireType.Varint)
              {
                OnlyDevRooms = reader.ReadBool();
              }
              else
              {
                throw new ProtoException.InvalidWireType(5, "OnlyDevRooms");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (RoomType != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(RoomType);
        }
        if (SearchCriteria != null && SearchCriteria.Count > 0) {
          foreach (ApiChannel.KeyValue element in SearchCriteria) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (ResultLimit != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(ResultLimit);
        }
        if (ResultOffset != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(ResultOffset);
        }
        if (OnlyDevRooms != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(5);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(OnlyDevRooms);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Room list reply: one field-1 entry per room, each a nested RoomInfoEntry.
    /// </summary>
    public class ListRoomsOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.RoomInfoEntry> rooms;
      public System.Collections.Generic.List<ApiChannel.RoomInfoEntry> Rooms {
        get { return rooms; }
        set { rooms = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        // Null rooms are skipped, so the count written can be lower than Rooms.Count.
        if (Rooms != null && Rooms.Count > 0) {
          foreach (ApiChannel.RoomInfoEntry element in Rooms) {
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // With no rooms sent, Rooms stays null. Converter.Convert turns that into an empty
                // RoomInfo array for callers.
                if (Rooms == null) Rooms = new System.Collections.Generic.List<ApiChannel.RoomInfoEntry>();
                Rooms.Add(reader.ReadMessage<ApiChannel.RoomInfoEntry>(new ApiChannel.RoomInfoEntry()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Rooms");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Rooms != null && Rooms.Count > 0) {
          foreach (ApiChannel.RoomInfoEntry element in Rooms) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// One listed room; Converter.Convert turns a list of these into RoomInfo[].
    /// </summary>
    public class RoomInfoEntry : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// Converter.Convert copies Id, RoomType and OnlineUsers one for one into RoomInfo, and sends
      /// RoomData through the list-to-dictionary overload.
      /// </summary>
      private string id;
      private string roomType;
      /// <summary>
      /// A user count of 0 is not written, so an empty room and a count that was never set read
      /// back alike as 0.
      /// </summary>
      private int onlineUsers;
      private System.Collections.Generic.List<ApiChannel.KeyValue> roomData;
      public string Id {
        get { return id; }
        set { id = value; }
      }
      public string RoomType {
        get { return roomType; }
        set { roomType = value; }
      }
      public int OnlineUsers {
        get { return onlineUsers; }
        set { onlineUsers = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> RoomData {
        get { return roomData; }
        set { roomData = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Id != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Id);
        }
        if (RoomType != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(RoomType);
        }
        if (OnlineUsers != 0) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(OnlineUsers);
        }
        if (RoomData != null && RoomData.Count > 0) {
          foreach (ApiChannel.KeyValue element in RoomData) {
            if (element != null) {
              writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Id = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Id");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                RoomType = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "RoomType");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.Varint)
              {
                OnlineUsers = reader.ReadInt32();
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "OnlineUsers");
              }
              break;
            }
            case 4: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // Room data pairs are appended in arrival order. When Converter later builds a
                // dictionary from them, a repeated key keeps the later value.
                if (RoomData == null) RoomData = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                RoomData.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(4, "RoomData");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Id != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Id);
        }
        if (RoomType != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(RoomType);
        }
        if (OnlineUsers != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(OnlineUsers);
        }
        if (RoomData != null && RoomData.Count > 0) {
          foreach (ApiChannel.KeyValue element in RoomData) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Arguments reporting that a user left a room: an extended room id, a new player count and a
    /// closed flag, as fields 1 to 3.
    /// </summary>
    public class UserLeftRoomArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// A distinct property from the plain RoomId of the create and join messages. It is carried
      /// only as a string and never parsed here.
      /// </summary>
      private string extendedRoomId;
      private int newPlayerCount;
      private bool closed;
      public string ExtendedRoomId {
        get { return extendedRoomId; }
        set { extendedRoomId = value; }
      }
      public int NewPlayerCount {
        get { return newPlayerCount; }
        set { newPlayerCount = value; }
      }
      public bool Closed {
        get { return closed; }
        set { closed = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (ExtendedRoomId != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(ExtendedRoomId);
        }
        // A count of 0 is not written. With Closed also false, only the room id goes on the wire.
        if (NewPlayerCount != 0) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(NewPlayerCount);
        }
        // Closed goes out only when true, so a reader that never sees field 3 treats the room as
        // open.
        if (Closed != false) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(Closed);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                ExtendedRoomId = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "ExtendedRoomId");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.Varint)
              {
                NewPlayerCount = reader.ReadInt32();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "NewPlayerCount");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.Varint)
              {
                Closed = reader.ReadBool();
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "Closed");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (ExtendedRoomId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(ExtendedRoomId);
        }
        if (NewPlayerCount != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(NewPlayerCount);
        }
        if (Closed != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(Closed);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Empty reply. Serialize writes nothing and CalculateSize can only produce 0, while
    /// Deserialize still walks and skips whatever fields arrive. A non-empty body is therefore
    /// accepted and ignored rather than rejected.
    /// </summary>
    public class UserLeftRoomOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
      }
      /// <summary>
      /// The switch has only a default case, so every field, whatever its number, is skipped by
      /// wire type.
      /// </summary>
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      /// <summary>
      /// Caches 0 under the id like the other messages, keeping the same call pattern even though
      /// there is nothing to sum.
      /// </summary>
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Error report arguments: source, error, details and stack trace strings plus extra key/value
    /// data, as fields 1 to 5.
    /// </summary>
    public class WriteErrorArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string source;
      private string error;
      private string details;
      private string stacktrace;
      /// <summary>
      /// Extra data goes as repeated KeyValue pairs. Duplicate keys are kept as separate entries on
      /// the wire.
      /// </summary>
      private System.Collections.Generic.List<ApiChannel.KeyValue> extraData;
      public string Source {
        get { return source; }
        set { source = value; }
      }
      public string Error {
        get { return error; }
        set { error = value; }
      }
      public string Details {
        get { return details; }
        set { details = value; }
      }
      public string Stacktrace {
        get { return stacktrace; }
        set { stacktrace = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> ExtraData {
        get { return extraData; }
        set { extraData = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        // Each string is written only when non-null. An empty string still goes out as a tag with
        // zero length, unlike null.
        if (Source != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Source);
        }
        if (Error != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Error);
        }
        if (Details != null) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Details);
        }
        if (Stacktrace != null) {
          writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Stacktrace);
        }
        // Null entries in the extra data are dropped without a trace, as in every repeated field
        // here.
        if (ExtraData != null && ExtraData.Count > 0) {
          foreach (ApiChannel.KeyValue element in ExtraData) {
            if (element != null) {
              writer.WriteTag(5, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Source = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Source");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Error = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Error");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Details = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "Details");
              }
              break;
            }
            case 4: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Stacktrace = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(4, "Stacktrace");
              }
              break;
            }
            case 5: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (ExtraData == null) ExtraData = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                ExtraData.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(5, "ExtraData");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Source != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Source);
        }
        if (Error != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Error);
        }
        if (Details != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Details);
        }
        if (Stacktrace != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Stacktrace);
        }
        if (ExtraData != null && ExtraData.Count > 0) {
          foreach (ApiChannel.KeyValue element in ExtraData) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(5);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Empty reply with the same shape as UserLeftRoomOutput: no fields written, every incoming
    /// field skipped.
    /// </summary>
    public class WriteErrorOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Room update arguments: an extended room id, a visibility value and room data, as fields 1 to
    /// 3.
    /// </summary>
    public class UpdateRoomArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string extendedRoomId;
      /// <summary>
      /// An int here, sent through WriteInt32, whereas CreateJoinRoomArgs carries Visible as a
      /// bool. Because 0 is left out, only non-zero values reach the receiver.
      /// </summary>
      private int visible;
      private System.Collections.Generic.List<ApiChannel.KeyValue> roomData;
      public string ExtendedRoomId {
        get { return extendedRoomId; }
        set { extendedRoomId = value; }
      }
      public int Visible {
        get { return visible; }
        set { visible = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> RoomData {
        get { return roomData; }
        set { roomData = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (ExtendedRoomId != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(ExtendedRoomId);
        }
        // Example: Visible set to 1 costs a one-byte tag plus a one-byte varint. Visible set to 0
        // adds nothing at all.
        if (Visible != 0) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(Visible);
        }
        if (RoomData != null && RoomData.Count > 0) {
          foreach (ApiChannel.KeyValue element in RoomData) {
            if (element != null) {
              writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                ExtendedRoomId = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "ExtendedRoomId");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.Varint)
              {
                // Read as a signed int from a varint. An absent field 2 leaves 0.
                Visible = reader.ReadInt32();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Visible");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (RoomData == null) RoomData = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                RoomData.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "RoomData");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (ExtendedRoomId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(ExtendedRoomId);
        }
        if (Visible != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(Visible);
        }
        if (RoomData != null && RoomData.Count > 0) {
          foreach (ApiChannel.KeyValue element in RoomData) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Empty reply, matching the other empty output messages: nothing written, everything read is
    /// skipped.
    /// </summary>
    public class UpdateRoomOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Object-creation arguments: a list of NewBigDBObject entries as field 1 and a load-existing
    /// flag as field 2.
    /// </summary>
    public class CreateObjectsArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.NewBigDBObject> objects;
      /// <summary>
      /// Sent only when true. The receiver sees false as the default.
      /// </summary>
      private bool loadExisting;
      public System.Collections.Generic.List<ApiChannel.NewBigDBObject> Objects {
        get { return objects; }
        set { objects = value; }
      }
      public bool LoadExisting {
        get { return loadExisting; }
        set { loadExisting = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        // Each non-null object is written as one field-1 entry in list order, so the receiver gets
        // the objects in the caller's order minus any nulls.
        if (Objects != null && Objects.Count > 0) {
          foreach (ApiChannel.NewBigDBObject element in Objects) {
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (LoadExisting != false) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(LoadExisting);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // Each object is read into a fresh NewBigDBObject through its own Deserialize and
                // appended.
                if (Objects == null) Objects = new System.Collections.Generic.List<ApiChannel.NewBigDBObject>();
                Objects.Add(reader.ReadMessage<ApiChannel.NewBigDBObject>(new ApiChannel.NewBigDBObject()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Objects");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.Varint)
              {
                LoadExisting = reader.ReadBool();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "LoadExisting");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Objects != null && Objects.Count > 0) {
          foreach (ApiChannel.NewBigDBObject element in Objects) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (LoadExisting != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(LoadExisting);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// A new object for CreateObjects: table, key and its properties.
    /// </summary>
    public class NewBigDBObject : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// Table and key are separate strings, fields 1 and 2, and either may be absent from the wire
      /// when null.
      /// </summary>
      private string table;
      private string key;
      /// <summary>
      /// Each property pairs a name with a nested ValueObject. Properties keep their list order,
      /// and duplicate names are not merged.
      /// </summary>
      private System.Collections.Generic.List<ApiChannel.ObjectProperty> properties;
      public string Table {
        get { return table; }
        set { table = value; }
      }
      public string Key {
        get { return key; }
        set { key = value; }
      }
      public System.Collections.Generic.List<ApiChannel.ObjectProperty> Properties {
        get { return properties; }
        set { properties = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Table != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Table);
        }
        if (Key != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Key);
        }
        if (Properties != null && Properties.Count > 0) {
          foreach (ApiChannel.ObjectProperty element in Properties) {
            if (element != null) {
              writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      /// <summary>
      /// Reads table, key and properties in whatever order they arrive. A repeated table or key
      /// keeps the later value.
      /// </summary>
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Table = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Table");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Key = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Key");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Properties == null) Properties = new System.Collections.Generic.List<ApiChannel.ObjectProperty>();
                Properties.Add(reader.ReadMessage<ApiChannel.ObjectProperty>(new ApiChannel.ObjectProperty()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "Properties");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Table != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Table);
        }
        if (Key != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Key);
        }
        if (Properties != null && Properties.Count > 0) {
          foreach (ApiChannel.ObjectProperty element in Properties) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// A named property holding a ValueObject value.
    /// </summary>
    public class ObjectProperty : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string name;
      /// <summary>
      /// A single nested value, not a list. If field 2 arrives twice, the later ValueObject
      /// replaces the earlier one.
      /// </summary>
      private ApiChannel.ValueObject valueObject;
      public string Name {
        get { return name; }
        set { name = value; }
      }
      public ApiChannel.ValueObject Value {
        get { return valueObject; }
        set { valueObject = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Name != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Name);
        }
        // The value is written through WriteMessage with the shared id. A null value leaves field
        // 2 out, and the property then reads back with Value null.
        if (Value != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(Value, sizeCacheId);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Name = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Name");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // A fresh ValueObject is created for each occurrence and filled by ReadMessage
                // before being assigned.
                Value = reader.ReadMessage<ApiChannel.ValueObject>(new ApiChannel.ValueObject());
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Value");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Name != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Name);
        }
        // The nested value's size comes from GetMessageSize under the same id, so a ValueObject
        // already sized in this pass is not summed twice.
        if (Value != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(Value, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Ids of vault items to consume, one field-1 string per id.
    /// </summary>
    public class PayVaultConsumeArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<string> ids;
      public System.Collections.Generic.List<string> Ids {
        get { return ids; }
        set { ids = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Ids != null && Ids.Count > 0) {
          foreach (string element in Ids) {
            // Null ids are skipped, but an empty id string is still written.
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteString(element);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // Ids are appended in arrival order, and a repeated id stays repeated.
                if (Ids == null) Ids = new System.Collections.Generic.List<string>();
                Ids.Add(reader.ReadString());
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Ids");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Ids != null && Ids.Count > 0) {
          foreach (string element in Ids) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(element);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Reply holding the vault contents as one nested PayVaultContents. PayVaultConsumeHandler
    /// passes only this to its callback.
    /// </summary>
    public class PayVaultConsumeOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private ApiChannel.PayVaultContents vaultContents;
      public ApiChannel.PayVaultContents VaultContents {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (VaultContents != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(VaultContents, sizeCacheId);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // Without field 1 in the reply, VaultContents stays null and the handler's
                // callback receives null.
                VaultContents = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "VaultContents");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (VaultContents != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(VaultContents, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Credit arguments: an unsigned amount as field 1 and a reason string as field 2.
    /// </summary>
    public class PayVaultCreditArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// Unsigned, so a negative amount cannot be represented. An amount of 0 is left off the wire.
      /// </summary>
      private uint amount;
      private string reason;
      public uint Amount {
        get { return amount; }
        set { amount = value; }
      }
      public string Reason {
        get { return reason; }
        set { reason = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Amount != 0) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteUInt32(Amount);
        }
        if (Reason != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Reason);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.Varint)
              {
                Amount = reader.ReadUInt32();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Amount");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Reason = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Reason");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        // Example under the wire format: an amount of 100 fits one varint byte (below 128), so
        // with its tag it costs two bytes. An amount of 200 needs a second varint byte, three in
        // all.
        if (Amount != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetUInt32Size(Amount);
        }
        if (Reason != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Reason);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Same single-field reply as PayVaultConsumeOutput: field 1 holds the nested vault contents,
    /// and the credit handler hands only those on.
    /// </summary>
    public class PayVaultCreditOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private ApiChannel.PayVaultContents vaultContents;
      public ApiChannel.PayVaultContents VaultContents {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (VaultContents != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(VaultContents, sizeCacheId);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                VaultContents = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "VaultContents");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (VaultContents != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(VaultContents, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Same layout as PayVaultCreditArgs: the amount as a field-1 varint and the reason as a
    /// field-2 string.
    /// </summary>
    public class PayVaultDebitArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private uint amount;
      private string reason;
      public uint Amount {
        get { return amount; }
        set { amount = value; }
      }
      public string Reason {
        get { return reason; }
        set { reason = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Amount != 0) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteUInt32(Amount);
        }
        if (Reason != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Reason);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.Varint)
              {
                // Read back with ReadUInt32 from the varint. An absent field leaves 0.
                Amount = reader.ReadUInt32();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Amount");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Reason = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Reason");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Amount != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetUInt32Size(Amount);
        }
        if (Reason != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Reason);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Single nested vault contents as field 1, passed on alone by PayVaultDebitHandler.
    /// </summary>
    public class PayVaultDebitOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private ApiChannel.PayVaultContents vaultContents;
      public ApiChannel.PayVaultContents VaultContents {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (VaultContents != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(VaultContents, sizeCacheId);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                VaultContents = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "VaultContents");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (VaultContents != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(VaultContents, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Purchase arguments: items as repeated field-1 PayVaultBuyItemInfo entries, and a store-items
    /// flag as field 2.
    /// </summary>
    public class PayVaultBuyArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> items;
      /// <summary>
      /// Sent only when true, so false is the value the receiver assumes when the field is absent.
      /// </summary>
      private bool storeItems;
      public System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> Items {
        get { return items; }
        set { items = value; }
      }
      public bool StoreItems {
        get { return storeItems; }
        set { storeItems = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        // Each non-null item is written in order as its own nested message.
        if (Items != null && Items.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in Items) {
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (StoreItems != false) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(StoreItems);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Items == null) Items = new System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo>();
                Items.Add(reader.ReadMessage<ApiChannel.PayVaultBuyItemInfo>(new ApiChannel.PayVaultBuyItemInfo()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Items");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.Varint)
              {
                StoreItems = reader.ReadBool();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "StoreItems");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Items != null && Items.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in Items) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (StoreItems != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(StoreItems);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// An item to buy or give: its key and a payload of properties.
    /// </summary>
    public class PayVaultBuyItemInfo : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string itemKey;
      /// <summary>
      /// The payload reuses ObjectProperty, so each payload entry is a named ValueObject, built the
      /// same way as database object properties.
      /// </summary>
      private System.Collections.Generic.List<ApiChannel.ObjectProperty> payload;
      public string ItemKey {
        get { return itemKey; }
        set { itemKey = value; }
      }
      public System.Collections.Generic.List<ApiChannel.ObjectProperty> Payload {
        get { return payload; }
        set { payload = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (ItemKey != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(ItemKey);
        }
        // Payload entries are written in list order, with nulls dropped. An empty payload writes
        // nothing after the item key.
        if (Payload != null && Payload.Count > 0) {
          foreach (ApiChannel.ObjectProperty element in Payload) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                ItemKey = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "ItemKey");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Payload == null) Payload = new System.Collections.Generic.List<ApiChannel.ObjectProperty>();
                Payload.Add(reader.ReadMessage<ApiChannel.ObjectProperty>(new ApiChannel.ObjectProperty()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Payload");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (ItemKey != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(ItemKey);
        }
        if (Payload != null && Payload.Count > 0) {
          foreach (ApiChannel.ObjectProperty element in Payload) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Single nested vault contents, passed on alone by PayVaultBuyHandler.
    /// </summary>
    public class PayVaultBuyOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private ApiChannel.PayVaultContents vaultContents;
      public ApiChannel.PayVaultContents VaultContents {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (VaultContents != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(VaultContents, sizeCacheId);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                VaultContents = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "VaultContents");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (VaultContents != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(VaultContents, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// The same item list as PayVaultBuyArgs but with no store flag. Only field 1 is used.
    /// </summary>
    public class PayVaultGiveArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> items;
      public System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> Items {
        get { return items; }
        set { items = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Items != null && Items.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in Items) {
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Items == null) Items = new System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo>();
                Items.Add(reader.ReadMessage<ApiChannel.PayVaultBuyItemInfo>(new ApiChannel.PayVaultBuyItemInfo()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Items");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Items != null && Items.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in Items) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Single nested vault contents, passed on alone by PayVaultGiveHandler.
    /// </summary>
    public class PayVaultGiveOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private ApiChannel.PayVaultContents vaultContents;
      public ApiChannel.PayVaultContents VaultContents {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (VaultContents != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(VaultContents, sizeCacheId);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                VaultContents = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "VaultContents");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (VaultContents != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(VaultContents, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Payment-info request: a provider name, purchase arguments as key/value pairs and the items,
    /// as fields 1 to 3.
    /// </summary>
    public class PayVaultPaymentInfoArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string provider;
      /// <summary>
      /// Purchase arguments and items are separate repeated fields, 2 and 3, each written per
      /// element in list order.
      /// </summary>
      private System.Collections.Generic.List<ApiChannel.KeyValue> purchaseArguments;
      private System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> items;
      public string Provider {
        get { return provider; }
        set { provider = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> PurchaseArguments {
        get { return purchaseArguments; }
        set { purchaseArguments = value; }
      }
      public System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> Items {
        get { return items; }
        set { items = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Provider != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Provider);
        }
        if (PurchaseArguments != null && PurchaseArguments.Count > 0) {
          foreach (ApiChannel.KeyValue element in PurchaseArguments) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        // Items use the same PayVaultBuyItemInfo message as the buy and give calls, so each
        // carries its key and payload.
        if (Items != null && Items.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in Items) {
            if (element != null) {
              writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Provider = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Provider");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (PurchaseArguments == null) PurchaseArguments = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                PurchaseArguments.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "PurchaseArguments");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Items == null) Items = new System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo>();
                Items.Add(reader.ReadMessage<ApiChannel.PayVaultBuyItemInfo>(new ApiChannel.PayVaultBuyItemInfo()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "Items");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Provider != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Provider);
        }
        if (PurchaseArguments != null && PurchaseArguments.Count > 0) {
          foreach (ApiChannel.KeyValue element in PurchaseArguments) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (Items != null && Items.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in Items) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Provider-argument reply. PayVaultPaymentInfoHandler turns this list into a dictionary, where
    /// a repeated key keeps the later value.
    /// </summary>
    public class PayVaultPaymentInfoOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.KeyValue> providerArguments;
      public System.Collections.Generic.List<ApiChannel.KeyValue> ProviderArguments {
        get { return providerArguments; }
        set { providerArguments = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (ProviderArguments != null && ProviderArguments.Count > 0) {
          foreach (ApiChannel.KeyValue element in ProviderArguments) {
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // Entries are appended in arrival order, and that order decides which duplicate
                // survives the dictionary conversion.
                if (ProviderArguments == null) ProviderArguments = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                ProviderArguments.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "ProviderArguments");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (ProviderArguments != null && ProviderArguments.Count > 0) {
          foreach (ApiChannel.KeyValue element in ProviderArguments) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Arguments for using payment info: a provider name as field 1 and provider arguments as
    /// repeated field-2 KeyValue pairs.
    /// </summary>
    public class PayVaultUsePaymentInfoArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string provider;
      private System.Collections.Generic.List<ApiChannel.KeyValue> providerArguments;
      public string Provider {
        get { return provider; }
        set { provider = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> ProviderArguments {
        get { return providerArguments; }
        set { providerArguments = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Provider != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Provider);
        }
        if (ProviderArguments != null && ProviderArguments.Count > 0) {
          foreach (ApiChannel.KeyValue element in ProviderArguments) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Provider = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Provider");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (ProviderArguments == null) ProviderArguments = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                ProviderArguments.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "ProviderArguments");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Provider != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Provider);
        }
        if (ProviderArguments != null && ProviderArguments.Count > 0) {
          foreach (ApiChannel.KeyValue element in ProviderArguments) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Reply with two fields: provider results as key/value pairs and vault contents.
    /// PayVaultUsePaymentInfoHandler passes the whole message, so both reach the callback.
    /// </summary>
    public class PayVaultUsePaymentInfoOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.KeyValue> providerResults;
      private ApiChannel.PayVaultContents vaultContents;
      public System.Collections.Generic.List<ApiChannel.KeyValue> ProviderResults {
        get { return providerResults; }
        set { providerResults = value; }
      }
      public ApiChannel.PayVaultContents VaultContents {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (ProviderResults != null && ProviderResults.Count > 0) {
          foreach (ApiChannel.KeyValue element in ProviderResults) {
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        // Written after the provider results, as field 2. A null value leaves it out and reads
        // back as null.
        if (VaultContents != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(VaultContents, sizeCacheId);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (ProviderResults == null) ProviderResults = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                ProviderResults.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "ProviderResults");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // A repeated field 2 replaces the earlier vault contents instead of adding to
                // them.
                VaultContents = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "VaultContents");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (ProviderResults != null && ProviderResults.Count > 0) {
          foreach (ApiChannel.KeyValue element in ProviderResults) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (VaultContents != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(VaultContents, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Trigger arguments: a key string as field 1 and an unsigned count as field 2.
    /// </summary>
    public class PartnerPayTriggerArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string key;
      /// <summary>
      /// Unsigned, so negative counts cannot be represented, and 0 is not sent.
      /// </summary>
      private uint count;
      public string Key {
        get { return key; }
        set { key = value; }
      }
      public uint Count {
        get { return count; }
        set { count = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Key != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Key);
        }
        if (Count != 0) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteUInt32(Count);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Key = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Key");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.Varint)
              {
                // Read with ReadUInt32 from the varint. An absent field leaves the count at 0.
                Count = reader.ReadUInt32();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Count");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Key != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Key);
        }
        if (Count != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetUInt32Size(Count);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Empty reply: nothing written and every incoming field skipped, like the other empty outputs.
    /// </summary>
    public class PartnerPayTriggerOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// One string field, the partner id. A null id produces an empty message.
    /// </summary>
    public class PartnerPaySetTagArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string partnerId;
      public string PartnerId {
        get { return partnerId; }
        set { partnerId = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (PartnerId != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(PartnerId);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                PartnerId = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "PartnerId");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (PartnerId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(PartnerId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Empty reply with the same shape as the other empty outputs.
    /// </summary>
    public class PartnerPaySetTagOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Refresh arguments with one optional string field, the last version seen. Left null, the
    /// message is empty.
    /// </summary>
    public class NotificationsRefreshArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string lastVersion;
      public string LastVersion {
        get { return lastVersion; }
        set { lastVersion = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        // Only a non-null version goes out. An empty string still writes a tag with zero length.
        if (LastVersion != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(LastVersion);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                LastVersion = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "LastVersion");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (LastVersion != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(LastVersion);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Notifications state: a version and the registered endpoints.
    /// </summary>
    public class NotificationsRefreshOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// The version string and the endpoint list arrive as fields 1 and 2.
      /// NotificationsRefreshHandler passes this whole reply on.
      /// </summary>
      private string version;
      private System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> endpoints;
      public string Version {
        get { return version; }
        set { version = value; }
      }
      public System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> Endpoints {
        get { return endpoints; }
        set { endpoints = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Version != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Version);
        }
        if (Endpoints != null && Endpoints.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in Endpoints) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Version = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Version");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // Endpoints are read into fresh NotificationsEndpoint instances and appended. With
                // none sent, the list stays null.
                if (Endpoints == null) Endpoints = new System.Collections.Generic.List<ApiChannel.NotificationsEndpoint>();
                Endpoints.Add(reader.ReadMessage<ApiChannel.NotificationsEndpoint>(new ApiChannel.NotificationsEndpoint()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Endpoints");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Version != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Version);
        }
        if (Endpoints != null && Endpoints.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in Endpoints) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// A notifications endpoint, as registered and as listed back.
    /// </summary>
    public class NotificationsEndpoint : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// Type and identifier are plain strings, fields 1 and 2. Nothing here checks their content.
      /// </summary>
      private string type;
      private string identifier;
      /// <summary>
      /// Configuration is a repeated KeyValue field, 3, so its entries keep their order and
      /// duplicates.
      /// </summary>
      private System.Collections.Generic.List<ApiChannel.KeyValue> configuration;
      private bool enabled;
      public string Type {
        get { return type; }
        set { type = value; }
      }
      public string Identifier {
        get { return identifier; }
        set { identifier = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> Configuration {
        get { return configuration; }
        set { configuration = value; }
      }
      public bool Enabled {
        get { return enabled; }
        set { enabled = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Type != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Type);
        }
        if (Identifier != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Identifier);
        }
        if (Configuration != null && Configuration.Count > 0) {
          foreach (ApiChannel.KeyValue element in Configuration) {
            if (element != null) {
              writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        // Enabled is written only when true. An endpoint read without field 4 counts as disabled.
        if (Enabled != false) {
          writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(Enabled);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Type = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Type");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Identifier = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Identifier");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Configuration == null) Configuration = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                Configuration.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "Configuration");
              }
              break;
            }
            case 4: {
              if (tag == ProtoWireType.Varint)
              {
                Enabled = reader.ReadBool();
              }
              else
              {
                throw new ProtoException.InvalidWireType(4, "Enabled");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Type != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Type);
        }
        if (Identifier != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Identifier);
        }
        if (Configuration != null && Configuration.Count > 0) {
          foreach (ApiChannel.KeyValue element in Configuration) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (Enabled != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(Enabled);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Registration arguments: the last version seen as field 1 and the endpoints to register as
    /// repeated field 2.
    /// </summary>
    public class NotificationsRegisterEndpointsArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string lastVersion;
      private System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> endpoints;
      public string LastVersion {
        get { return lastVersion; }
        set { lastVersion = value; }
      }
      public System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> Endpoints {
        get { return endpoints; }
        set { endpoints = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (LastVersion != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(LastVersion);
        }
        // Each non-null endpoint is written as its own nested message in list order.
        if (Endpoints != null && Endpoints.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in Endpoints) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                LastVersion = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "LastVersion");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Endpoints == null) Endpoints = new System.Collections.Generic.List<ApiChannel.NotificationsEndpoint>();
                Endpoints.Add(reader.ReadMessage<ApiChannel.NotificationsEndpoint>(new ApiChannel.NotificationsEndpoint()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Endpoints");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (LastVersion != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(LastVersion);
        }
        if (Endpoints != null && Endpoints.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in Endpoints) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Same field layout as NotificationsRefreshOutput (Version as 1, Endpoints as 2), so either
    /// class can read the other's bytes.
    /// </summary>
    public class NotificationsRegisterEndpointsOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string version;
      private System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> endpoints;
      public string Version {
        get { return version; }
        set { version = value; }
      }
      public System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> Endpoints {
        get { return endpoints; }
        set { endpoints = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Version != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Version);
        }
        if (Endpoints != null && Endpoints.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in Endpoints) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Version = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Version");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Endpoints == null) Endpoints = new System.Collections.Generic.List<ApiChannel.NotificationsEndpoint>();
                Endpoints.Add(reader.ReadMessage<ApiChannel.NotificationsEndpoint>(new ApiChannel.NotificationsEndpoint()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Endpoints");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Version != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Version);
        }
        if (Endpoints != null && Endpoints.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in Endpoints) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Request with no fields. Serialize writes nothing and any incoming fields are skipped.
    /// </summary>
    public class SocialRefreshArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Social refresh reply: the caller's own profile as a single nested message, friends as
    /// repeated profiles and blocked users as repeated strings, fields 1 to 3.
    /// </summary>
    public class SocialRefreshOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// A single profile. If field 1 arrives more than once, the later one replaces the earlier.
      /// </summary>
      private ApiChannel.SocialProfile myProfile;
      private System.Collections.Generic.List<ApiChannel.SocialProfile> friends;
      private System.Collections.Generic.List<string> blocked;
      public ApiChannel.SocialProfile MyProfile {
        get { return myProfile; }
        set { myProfile = value; }
      }
      public System.Collections.Generic.List<ApiChannel.SocialProfile> Friends {
        get { return friends; }
        set { friends = value; }
      }
      public System.Collections.Generic.List<string> Blocked {
        get { return blocked; }
        set { blocked = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (MyProfile != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(MyProfile, sizeCacheId);
        }
        if (Friends != null && Friends.Count > 0) {
          foreach (ApiChannel.SocialProfile element in Friends) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        // Blocked entries are plain strings, one field-3 entry each. Null strings are skipped.
        if (Blocked != null && Blocked.Count > 0) {
          foreach (string element in Blocked) {
            if (element != null) {
              writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteString(element);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // A fresh SocialProfile is created for each occurrence and filled through its own
                // Deserialize.
                MyProfile = reader.ReadMessage<ApiChannel.SocialProfile>(new ApiChannel.SocialProfile());
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "MyProfile");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Friends == null) Friends = new System.Collections.Generic.List<ApiChannel.SocialProfile>();
                Friends.Add(reader.ReadMessage<ApiChannel.SocialProfile>(new ApiChannel.SocialProfile()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Friends");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Blocked == null) Blocked = new System.Collections.Generic.List<string>();
                Blocked.Add(reader.ReadString());
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "Blocked");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (MyProfile != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(MyProfile, sizeCacheId);
        }
        if (Friends != null && Friends.Count > 0) {
          foreach (ApiChannel.SocialProfile element in Friends) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (Blocked != null && Blocked.Count > 0) {
          foreach (string element in Blocked) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(element);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// A social profile.
    /// </summary>
    public class SocialProfile : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// Four string fields and one long. Strings are sent only when non-null, the long only when
      /// non-zero.
      /// </summary>
      private string userId;
      private string displayName;
      private string avatarUrl;
      /// <summary>
      /// A signed long sent as a varint through WriteInt64. Zero is left out, so an unset value and
      /// 0 read back the same.
      /// </summary>
      private long lastOnline;
      private string countryCode;
      public string UserId {
        get { return userId; }
        set { userId = value; }
      }
      public string DisplayName {
        get { return displayName; }
        set { displayName = value; }
      }
      public string AvatarUrl {
        get { return avatarUrl; }
        set { avatarUrl = value; }
      }
      public long LastOnline {
        get { return lastOnline; }
        set { lastOnline = value; }
      }
      public string CountryCode {
        get { return countryCode; }
        set { countryCode = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (UserId != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(UserId);
        }
        if (DisplayName != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(DisplayName);
        }
        if (AvatarUrl != null) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(AvatarUrl);
        }
        // Example under the wire format: a value of 1,000,000 needs 20 bits, so at seven bits per
        // byte it costs three varint bytes plus one tag byte.
        if (LastOnline != 0L) {
          writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt64(LastOnline);
        }
        if (CountryCode != null) {
          writer.WriteTag(5, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(CountryCode);
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                UserId = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "UserId");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                DisplayName = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "DisplayName");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                AvatarUrl = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "AvatarUrl");
              }
              break;
            }
            case 4: {
              if (tag == ProtoWireType.Varint)
              {
                LastOnline = reader.ReadInt64();
              }
              else
              {
                throw new ProtoException.InvalidWireType(4, "LastOnline");
              }
              break;
            }
            case 5: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                CountryCode = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(5, "CountryCode");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (UserId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(UserId);
        }
        if (DisplayName != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(DisplayName);
        }
        if (AvatarUrl != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(AvatarUrl);
        }
        if (LastOnline != 0L) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
          // Counted with GetInt64Size to match the WriteInt64 call in Serialize. A negative value
          // takes ten varint bytes under the wire format.
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt64Size(LastOnline);
        }
        if (CountryCode != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(5);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(CountryCode);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Ids of the profiles to load, one field-1 string per id. Null ids are dropped.
    /// </summary>
    public class SocialLoadProfilesArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<string> userIds;
      public System.Collections.Generic.List<string> UserIds {
        get { return userIds; }
        set { userIds = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (UserIds != null && UserIds.Count > 0) {
          foreach (string element in UserIds) {
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteString(element);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (UserIds == null) UserIds = new System.Collections.Generic.List<string>();
                UserIds.Add(reader.ReadString());
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "UserIds");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (UserIds != null && UserIds.Count > 0) {
          foreach (string element in UserIds) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(element);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Loaded profiles, one nested SocialProfile per field-1 entry. The list stays null when none
    /// arrive.
    /// </summary>
    public class SocialLoadProfilesOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.SocialProfile> profiles;
      public System.Collections.Generic.List<ApiChannel.SocialProfile> Profiles {
        get { return profiles; }
        set { profiles = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Profiles != null && Profiles.Count > 0) {
          foreach (ApiChannel.SocialProfile element in Profiles) {
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (Profiles == null) Profiles = new System.Collections.Generic.List<ApiChannel.SocialProfile>();
                Profiles.Add(reader.ReadMessage<ApiChannel.SocialProfile>(new ApiChannel.SocialProfile()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Profiles");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Profiles != null && Profiles.Count > 0) {
          foreach (ApiChannel.SocialProfile element in Profiles) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// The kind of value a ValueObject holds.
    /// </summary>
    public enum ValueObjectType {
      /// <summary>
      /// These numbers are the values carried for each kind. String is 0, the enum default, so a
      /// ValueObject whose ValueType was never set counts as a string.
      /// </summary>
      String = 0,
      Int = 1,
      UInt = 2,
      Long = 3,
      Bool = 4,
      Float = 5,
      Double = 6,
      ByteArray = 7,
      DateTime = 8,
      Array = 9,
      Object = 10
    }
    public partial class ValueObject {
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// Starts at ValueObjectType.String, since that is the enum's zero value.
      /// </summary>
      private ApiChannel.ValueObjectType valueType;
      private string stringValue;
      private int intValue;
      private uint uintValue;
      private long longValue;
      private bool boolValue;
      private float floatValue;
      private double doubleValue;
      /// <summary>
      /// byteArray holds the raw bytes for the ByteArray kind. dateTime is a long, like LastOnline
      /// and PurchaseDate elsewhere in these messages.
      /// </summary>
      private byte[] byteArray;
      private long dateTime;
      /// <summary>
      /// The Array kind keeps its elements as ArrayProperty entries and the Object kind keeps its
      /// fields as ObjectProperty entries. Each ObjectProperty holds a ValueObject, so values can
      /// nest to any depth.
      /// </summary>
      private System.Collections.Generic.List<ApiChannel.ArrayProperty> arrayProperties;
      private System.Collections.Generic.List<ApiChannel.ObjectProperty> objectProperties;
      public ApiChannel.ValueObjectType ValueType {
        get { return valueType; }
        set { valueType = value; }
      }
      public string String {
        get { return stringValue; }
        set { stringValue = value; }
      }
      public int Int {
        get { return intValue; }
        set { intValue = value; }
      }
      public uint UInt {
        get { return uintValue; }
        set { uintValue = value; }
      }
      public long Long {
        get { return longValue; }
        set { longValue = value; }
      }
      public bool Bool {
        get { return boolValue; }
        set { boolValue = value; }
      }
      public float Float {
        get { return floatValue; }
        set { floatValue = value; }
      }
      public double Double {
        get { return doubleValue; }
        set { doubleValue = value; }
      }
    }
    public partial class PayVaultItem {
      /// <summary>
      /// Reads a vault item into this instance: Id and ItemKey strings, a purchase date as a varint
      /// long, and properties as repeated ObjectProperty entries, fields 1 to 4.
      /// </summary>
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Id = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Id");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                ItemKey = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "ItemKey");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.Varint)
              {
                // Read with ReadInt64 from the varint. An absent field 3 leaves PurchaseDate at 0.
                PurchaseDate = reader.ReadInt64();
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "PurchaseDate");
              }
              break;
            }
            case 4: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // Properties are created lazily and appended in order, with the same
                // named-ValueObject entries used for database objects.
                if (Properties == null) Properties = new System.Collections.Generic.List<ApiChannel.ObjectProperty>();
                Properties.Add(reader.ReadMessage<ApiChannel.ObjectProperty>(new ApiChannel.ObjectProperty()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(4, "Properties");
              }
              break;
            }
            default: {
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      /// <summary>
      /// Sums the same four fields under the same default tests as the other messages, and caches
      /// the total under the given id.
      /// </summary>
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Id != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Id);
        }
        if (ItemKey != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(ItemKey);
        }
        if (PurchaseDate != 0L) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt64Size(PurchaseDate);
        }
        if (Properties != null && Properties.Count > 0) {
          foreach (ApiChannel.ObjectProperty element in Properties) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public partial class SimpleConnectArgs {
      /// <summary>
      /// The same size-cache pair every message here holds: the id of the last sizing pass and its
      /// total.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      private string gameId;
      private string usernameOrEmail;
      private string password;
      /// <summary>
      /// Player insight segments are a plain string list. Client info uses the same KeyValue pairs
      /// as room data.
      /// </summary>
      private System.Collections.Generic.List<string> playerInsightSegments;
      private string clientAPI;
      private System.Collections.Generic.List<ApiChannel.KeyValue> clientInfo;
      public string GameId {
        get { return gameId; }
        set { gameId = value; }
      }
      public string UsernameOrEmail {
        get { return usernameOrEmail; }
        set { usernameOrEmail = value; }
      }
      public string Password {
        get { return password; }
        set { password = value; }
      }
    }
  }
}
