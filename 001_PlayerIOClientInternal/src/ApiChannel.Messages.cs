using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
  public abstract partial class ApiChannel {
    public class CreateJoinRoomArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string roomId;
      private string roomType;
      private bool visible;
      private System.Collections.Generic.List<ApiChannel.KeyValue> roomData;
      private System.Collections.Generic.List<ApiChannel.KeyValue> joinData;
      private bool isDevRoom;
      public string identifier175 {
        get { return roomId; }
        set { roomId = value; }
      }
      public string identifier176 {
        get { return roomType; }
        set { roomType = value; }
      }
      public bool identifier177 {
        get { return visible; }
        set { visible = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> identifier178 {
        get { return roomData; }
        set { roomData = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> identifier179 {
        get { return joinData; }
        set { joinData = value; }
      }
      public bool identifier180 {
        get { return isDevRoom; }
        set { isDevRoom = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier175 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier175);
        }
        if (identifier176 != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier176);
        }
        if (identifier177 != false) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(identifier177);
        }
        if (identifier178 != null && identifier178.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier178) {
            if (element != null) {
              writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (identifier179 != null && identifier179.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier179) {
            if (element != null) {
              writer.WriteTag(5, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (identifier180 != false) {
          writer.WriteTag(6, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(identifier180);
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
                identifier175 = reader.ReadString();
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
                identifier176 = reader.ReadString();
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
                identifier177 = reader.ReadBool();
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
                if (identifier178 == null) identifier178 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                identifier178.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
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
                if (identifier179 == null) identifier179 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                identifier179.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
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
                identifier180 = reader.ReadBool();
              }
              else
              {
                throw new ProtoException.InvalidWireType(6, "IsDevRoom");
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
        if (identifier175 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier175);
        }
        if (identifier176 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier176);
        }
        if (identifier177 != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(identifier177);
        }
        if (identifier178 != null && identifier178.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier178) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (identifier179 != null && identifier179.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier179) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(5);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (identifier180 != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(6);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(identifier180);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Join reply: the key the room server takes and the endpoints it listens on.
    /// </summary>
    public class JoinRoomOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string joinKey;
      private System.Collections.Generic.List<ApiChannel.ServerEndpoint> endpoints;
      public string identifier168 {
        get { return joinKey; }
        set { joinKey = value; }
      }
      public System.Collections.Generic.List<ApiChannel.ServerEndpoint> identifier169 {
        get { return endpoints; }
        set { endpoints = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier168 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier168);
        }
        if (identifier169 != null && identifier169.Count > 0) {
          foreach (ApiChannel.ServerEndpoint element in identifier169) {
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
                identifier168 = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "JoinKey");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (identifier169 == null) identifier169 = new System.Collections.Generic.List<ApiChannel.ServerEndpoint>();
                identifier169.Add(reader.ReadMessage<ApiChannel.ServerEndpoint>(new ApiChannel.ServerEndpoint()));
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
        if (identifier168 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier168);
        }
        if (identifier169 != null && identifier169.Count > 0) {
          foreach (ApiChannel.ServerEndpoint element in identifier169) {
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
      private string address;
      private int port;
      public string identifier171 {
        get { return address; }
        set { address = value; }
      }
      public int identifier172 {
        get { return port; }
        set { port = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier171 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier171);
        }
        if (identifier172 != 0) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(identifier172);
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
                identifier171 = reader.ReadString();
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
                identifier172 = reader.ReadInt32();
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
        if (identifier171 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier171);
        }
        if (identifier172 != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(identifier172);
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
      private string roomId;
      private string joinKey;
      private System.Collections.Generic.List<ApiChannel.ServerEndpoint> endpoints;
      public string identifier182 {
        get { return roomId; }
        set { roomId = value; }
      }
      public string identifier183 {
        get { return joinKey; }
        set { joinKey = value; }
      }
      public System.Collections.Generic.List<ApiChannel.ServerEndpoint> identifier184 {
        get { return endpoints; }
        set { endpoints = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier182 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier182);
        }
        if (identifier183 != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier183);
        }
        if (identifier184 != null && identifier184.Count > 0) {
          foreach (ApiChannel.ServerEndpoint element in identifier184) {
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
                identifier182 = reader.ReadString();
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
                identifier183 = reader.ReadString();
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
                if (identifier184 == null) identifier184 = new System.Collections.Generic.List<ApiChannel.ServerEndpoint>();
                identifier184.Add(reader.ReadMessage<ApiChannel.ServerEndpoint>(new ApiChannel.ServerEndpoint()));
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
        if (identifier182 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier182);
        }
        if (identifier183 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier183);
        }
        if (identifier184 != null && identifier184.Count > 0) {
          foreach (ApiChannel.ServerEndpoint element in identifier184) {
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
    public class ListRoomsArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string roomType;
      private System.Collections.Generic.List<ApiChannel.KeyValue> searchCriteria;
      private int resultLimit;
      private int resultOffset;
      private bool onlyDevRooms;
      public string identifier187 {
        get { return roomType; }
        set { roomType = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> identifier188 {
        get { return searchCriteria; }
        set { searchCriteria = value; }
      }
      public int identifier189 {
        get { return resultLimit; }
        set { resultLimit = value; }
      }
      public int identifier190 {
        get { return resultOffset; }
        set { resultOffset = value; }
      }
      public bool identifier191 {
        get { return onlyDevRooms; }
        set { onlyDevRooms = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier187 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier187);
        }
        if (identifier188 != null && identifier188.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier188) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (identifier189 != 0) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(identifier189);
        }
        if (identifier190 != 0) {
          writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(identifier190);
        }
        if (identifier191 != false) {
          writer.WriteTag(5, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(identifier191);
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
                identifier187 = reader.ReadString();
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
                if (identifier188 == null) identifier188 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                identifier188.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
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
                identifier189 = reader.ReadInt32();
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
                identifier190 = reader.ReadInt32();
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
                identifier191 = reader.ReadBool();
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
        if (identifier187 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier187);
        }
        if (identifier188 != null && identifier188.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier188) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (identifier189 != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(identifier189);
        }
        if (identifier190 != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(identifier190);
        }
        if (identifier191 != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(5);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(identifier191);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class ListRoomsOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.RoomInfoEntry> rooms;
      public System.Collections.Generic.List<ApiChannel.RoomInfoEntry> identifier193 {
        get { return rooms; }
        set { rooms = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier193 != null && identifier193.Count > 0) {
          foreach (ApiChannel.RoomInfoEntry element in identifier193) {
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
                if (identifier193 == null) identifier193 = new System.Collections.Generic.List<ApiChannel.RoomInfoEntry>();
                identifier193.Add(reader.ReadMessage<ApiChannel.RoomInfoEntry>(new ApiChannel.RoomInfoEntry()));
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
        if (identifier193 != null && identifier193.Count > 0) {
          foreach (ApiChannel.RoomInfoEntry element in identifier193) {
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
      private string id;
      private string roomType;
      private int onlineUsers;
      private System.Collections.Generic.List<ApiChannel.KeyValue> roomData;
      public string identifier195 {
        get { return id; }
        set { id = value; }
      }
      public string identifier196 {
        get { return roomType; }
        set { roomType = value; }
      }
      public int identifier197 {
        get { return onlineUsers; }
        set { onlineUsers = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> identifier198 {
        get { return roomData; }
        set { roomData = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier195 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier195);
        }
        if (identifier196 != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier196);
        }
        if (identifier197 != 0) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(identifier197);
        }
        if (identifier198 != null && identifier198.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier198) {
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
                identifier195 = reader.ReadString();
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
                identifier196 = reader.ReadString();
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
                identifier197 = reader.ReadInt32();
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
                if (identifier198 == null) identifier198 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                identifier198.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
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
        if (identifier195 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier195);
        }
        if (identifier196 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier196);
        }
        if (identifier197 != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(identifier197);
        }
        if (identifier198 != null && identifier198.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier198) {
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
    public class UserLeftRoomArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string extendedRoomId;
      private int newPlayerCount;
      private bool closed;
      public string identifier201 {
        get { return extendedRoomId; }
        set { extendedRoomId = value; }
      }
      public int identifier202 {
        get { return newPlayerCount; }
        set { newPlayerCount = value; }
      }
      public bool identifier203 {
        get { return closed; }
        set { closed = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier201 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier201);
        }
        if (identifier202 != 0) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(identifier202);
        }
        if (identifier203 != false) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(identifier203);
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
                identifier201 = reader.ReadString();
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
                identifier202 = reader.ReadInt32();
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
                identifier203 = reader.ReadBool();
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
        if (identifier201 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier201);
        }
        if (identifier202 != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(identifier202);
        }
        if (identifier203 != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(identifier203);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class UserLeftRoomOutput : IProtoMessage {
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
    public class WriteErrorArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string source;
      private string error;
      private string details;
      private string stacktrace;
      private System.Collections.Generic.List<ApiChannel.KeyValue> extraData;
      public string identifier207 {
        get { return source; }
        set { source = value; }
      }
      public string identifier208 {
        get { return error; }
        set { error = value; }
      }
      public string identifier209 {
        get { return details; }
        set { details = value; }
      }
      public string identifier210 {
        get { return stacktrace; }
        set { stacktrace = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> identifier211 {
        get { return extraData; }
        set { extraData = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier207 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier207);
        }
        if (identifier208 != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier208);
        }
        if (identifier209 != null) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier209);
        }
        if (identifier210 != null) {
          writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier210);
        }
        if (identifier211 != null && identifier211.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier211) {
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
                identifier207 = reader.ReadString();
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
                identifier208 = reader.ReadString();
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
                identifier209 = reader.ReadString();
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
                identifier210 = reader.ReadString();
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
                if (identifier211 == null) identifier211 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                identifier211.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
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
        if (identifier207 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier207);
        }
        if (identifier208 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier208);
        }
        if (identifier209 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier209);
        }
        if (identifier210 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier210);
        }
        if (identifier211 != null && identifier211.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier211) {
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
    public class UpdateRoomArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string extendedRoomId;
      private int visible;
      private System.Collections.Generic.List<ApiChannel.KeyValue> roomData;
      public string identifier215 {
        get { return extendedRoomId; }
        set { extendedRoomId = value; }
      }
      public int identifier216 {
        get { return visible; }
        set { visible = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> identifier217 {
        get { return roomData; }
        set { roomData = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier215 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier215);
        }
        if (identifier216 != 0) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(identifier216);
        }
        if (identifier217 != null && identifier217.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier217) {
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
                identifier215 = reader.ReadString();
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
                identifier216 = reader.ReadInt32();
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
                if (identifier217 == null) identifier217 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                identifier217.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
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
        if (identifier215 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier215);
        }
        if (identifier216 != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(identifier216);
        }
        if (identifier217 != null && identifier217.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier217) {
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
    public class CreateObjectsArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.NewBigDBObject> objects;
      private bool loadExisting;
      public System.Collections.Generic.List<ApiChannel.NewBigDBObject> identifier221 {
        get { return objects; }
        set { objects = value; }
      }
      public bool identifier222 {
        get { return loadExisting; }
        set { loadExisting = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier221 != null && identifier221.Count > 0) {
          foreach (ApiChannel.NewBigDBObject element in identifier221) {
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (identifier222 != false) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(identifier222);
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
                if (identifier221 == null) identifier221 = new System.Collections.Generic.List<ApiChannel.NewBigDBObject>();
                identifier221.Add(reader.ReadMessage<ApiChannel.NewBigDBObject>(new ApiChannel.NewBigDBObject()));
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
                identifier222 = reader.ReadBool();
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
        if (identifier221 != null && identifier221.Count > 0) {
          foreach (ApiChannel.NewBigDBObject element in identifier221) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (identifier222 != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(identifier222);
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
      private string table;
      private string key;
      private System.Collections.Generic.List<ApiChannel.ObjectProperty> properties;
      public string identifier224 {
        get { return table; }
        set { table = value; }
      }
      public string identifier225 {
        get { return key; }
        set { key = value; }
      }
      public System.Collections.Generic.List<ApiChannel.ObjectProperty> identifier226 {
        get { return properties; }
        set { properties = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier224 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier224);
        }
        if (identifier225 != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier225);
        }
        if (identifier226 != null && identifier226.Count > 0) {
          foreach (ApiChannel.ObjectProperty element in identifier226) {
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
                identifier224 = reader.ReadString();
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
                identifier225 = reader.ReadString();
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
                if (identifier226 == null) identifier226 = new System.Collections.Generic.List<ApiChannel.ObjectProperty>();
                identifier226.Add(reader.ReadMessage<ApiChannel.ObjectProperty>(new ApiChannel.ObjectProperty()));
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
        if (identifier224 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier224);
        }
        if (identifier225 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier225);
        }
        if (identifier226 != null && identifier226.Count > 0) {
          foreach (ApiChannel.ObjectProperty element in identifier226) {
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
      private ApiChannel.ValueObject valueObject;
      public string identifier228 {
        get { return name; }
        set { name = value; }
      }
      public ApiChannel.ValueObject identifier229 {
        get { return valueObject; }
        set { valueObject = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier228 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier228);
        }
        if (identifier229 != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(identifier229, sizeCacheId);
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
                identifier228 = reader.ReadString();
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
                identifier229 = reader.ReadMessage<ApiChannel.ValueObject>(new ApiChannel.ValueObject());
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
        if (identifier228 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier228);
        }
        if (identifier229 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(identifier229, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class PayVaultConsumeArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<string> ids;
      public System.Collections.Generic.List<string> identifier338 {
        get { return ids; }
        set { ids = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier338 != null && identifier338.Count > 0) {
          foreach (string element in identifier338) {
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
                if (identifier338 == null) identifier338 = new System.Collections.Generic.List<string>();
                identifier338.Add(reader.ReadString());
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
        if (identifier338 != null && identifier338.Count > 0) {
          foreach (string element in identifier338) {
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
    public class PayVaultConsumeOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private ApiChannel.PayVaultContents vaultContents;
      public ApiChannel.PayVaultContents identifier340 {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier340 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(identifier340, sizeCacheId);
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
                identifier340 = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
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
        if (identifier340 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(identifier340, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class PayVaultCreditArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private uint amount;
      private string reason;
      public uint identifier343 {
        get { return amount; }
        set { amount = value; }
      }
      public string identifier344 {
        get { return reason; }
        set { reason = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier343 != 0) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteUInt32(identifier343);
        }
        if (identifier344 != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier344);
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
                identifier343 = reader.ReadUInt32();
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
                identifier344 = reader.ReadString();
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
        if (identifier343 != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetUInt32Size(identifier343);
        }
        if (identifier344 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier344);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class PayVaultCreditOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private ApiChannel.PayVaultContents vaultContents;
      public ApiChannel.PayVaultContents identifier346 {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier346 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(identifier346, sizeCacheId);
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
                identifier346 = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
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
        if (identifier346 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(identifier346, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class PayVaultDebitArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private uint amount;
      private string reason;
      public uint identifier349 {
        get { return amount; }
        set { amount = value; }
      }
      public string identifier350 {
        get { return reason; }
        set { reason = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier349 != 0) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteUInt32(identifier349);
        }
        if (identifier350 != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier350);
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
                identifier349 = reader.ReadUInt32();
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
                identifier350 = reader.ReadString();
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
        if (identifier349 != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetUInt32Size(identifier349);
        }
        if (identifier350 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier350);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class PayVaultDebitOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private ApiChannel.PayVaultContents vaultContents;
      public ApiChannel.PayVaultContents identifier352 {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier352 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(identifier352, sizeCacheId);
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
                identifier352 = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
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
        if (identifier352 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(identifier352, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class PayVaultBuyArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> items;
      private bool storeItems;
      public System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> identifier355 {
        get { return items; }
        set { items = value; }
      }
      public bool identifier356 {
        get { return storeItems; }
        set { storeItems = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier355 != null && identifier355.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in identifier355) {
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (identifier356 != false) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(identifier356);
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
                if (identifier355 == null) identifier355 = new System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo>();
                identifier355.Add(reader.ReadMessage<ApiChannel.PayVaultBuyItemInfo>(new ApiChannel.PayVaultBuyItemInfo()));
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
                identifier356 = reader.ReadBool();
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
        if (identifier355 != null && identifier355.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in identifier355) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (identifier356 != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(identifier356);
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
      private System.Collections.Generic.List<ApiChannel.ObjectProperty> payload;
      public string identifier358 {
        get { return itemKey; }
        set { itemKey = value; }
      }
      public System.Collections.Generic.List<ApiChannel.ObjectProperty> identifier359 {
        get { return payload; }
        set { payload = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier358 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier358);
        }
        if (identifier359 != null && identifier359.Count > 0) {
          foreach (ApiChannel.ObjectProperty element in identifier359) {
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
                identifier358 = reader.ReadString();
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
                if (identifier359 == null) identifier359 = new System.Collections.Generic.List<ApiChannel.ObjectProperty>();
                identifier359.Add(reader.ReadMessage<ApiChannel.ObjectProperty>(new ApiChannel.ObjectProperty()));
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
        if (identifier358 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier358);
        }
        if (identifier359 != null && identifier359.Count > 0) {
          foreach (ApiChannel.ObjectProperty element in identifier359) {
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
    public class PayVaultBuyOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private ApiChannel.PayVaultContents vaultContents;
      public ApiChannel.PayVaultContents identifier361 {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier361 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(identifier361, sizeCacheId);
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
                identifier361 = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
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
        if (identifier361 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(identifier361, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class PayVaultGiveArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> items;
      public System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> identifier364 {
        get { return items; }
        set { items = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier364 != null && identifier364.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in identifier364) {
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
                if (identifier364 == null) identifier364 = new System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo>();
                identifier364.Add(reader.ReadMessage<ApiChannel.PayVaultBuyItemInfo>(new ApiChannel.PayVaultBuyItemInfo()));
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
        if (identifier364 != null && identifier364.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in identifier364) {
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
    public class PayVaultGiveOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private ApiChannel.PayVaultContents vaultContents;
      public ApiChannel.PayVaultContents identifier366 {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier366 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(identifier366, sizeCacheId);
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
                identifier366 = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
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
        if (identifier366 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(identifier366, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class PayVaultPaymentInfoArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string provider;
      private System.Collections.Generic.List<ApiChannel.KeyValue> purchaseArguments;
      private System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> items;
      public string identifier369 {
        get { return provider; }
        set { provider = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> identifier370 {
        get { return purchaseArguments; }
        set { purchaseArguments = value; }
      }
      public System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo> identifier371 {
        get { return items; }
        set { items = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier369 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier369);
        }
        if (identifier370 != null && identifier370.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier370) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (identifier371 != null && identifier371.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in identifier371) {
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
                identifier369 = reader.ReadString();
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
                if (identifier370 == null) identifier370 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                identifier370.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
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
                if (identifier371 == null) identifier371 = new System.Collections.Generic.List<ApiChannel.PayVaultBuyItemInfo>();
                identifier371.Add(reader.ReadMessage<ApiChannel.PayVaultBuyItemInfo>(new ApiChannel.PayVaultBuyItemInfo()));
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
        if (identifier369 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier369);
        }
        if (identifier370 != null && identifier370.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier370) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (identifier371 != null && identifier371.Count > 0) {
          foreach (ApiChannel.PayVaultBuyItemInfo element in identifier371) {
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
    public class PayVaultPaymentInfoOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.KeyValue> providerArguments;
      public System.Collections.Generic.List<ApiChannel.KeyValue> identifier373 {
        get { return providerArguments; }
        set { providerArguments = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier373 != null && identifier373.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier373) {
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
                if (identifier373 == null) identifier373 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                identifier373.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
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
        if (identifier373 != null && identifier373.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier373) {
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
    public class PayVaultUsePaymentInfoArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string provider;
      private System.Collections.Generic.List<ApiChannel.KeyValue> providerArguments;
      public string identifier376 {
        get { return provider; }
        set { provider = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> identifier377 {
        get { return providerArguments; }
        set { providerArguments = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier376 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier376);
        }
        if (identifier377 != null && identifier377.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier377) {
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
                identifier376 = reader.ReadString();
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
                if (identifier377 == null) identifier377 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                identifier377.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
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
        if (identifier376 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier376);
        }
        if (identifier377 != null && identifier377.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier377) {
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
    public class PayVaultUsePaymentInfoOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.KeyValue> providerResults;
      private ApiChannel.PayVaultContents vaultContents;
      public System.Collections.Generic.List<ApiChannel.KeyValue> identifier379 {
        get { return providerResults; }
        set { providerResults = value; }
      }
      public ApiChannel.PayVaultContents identifier380 {
        get { return vaultContents; }
        set { vaultContents = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier379 != null && identifier379.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier379) {
            if (element != null) {
              writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (identifier380 != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(identifier380, sizeCacheId);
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
                if (identifier379 == null) identifier379 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                identifier379.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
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
                identifier380 = reader.ReadMessage<ApiChannel.PayVaultContents>(new ApiChannel.PayVaultContents());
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
        if (identifier379 != null && identifier379.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier379) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (identifier380 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(identifier380, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class PartnerPayTriggerArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string key;
      private uint count;
      public string identifier383 {
        get { return key; }
        set { key = value; }
      }
      public uint identifier384 {
        get { return count; }
        set { count = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier383 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier383);
        }
        if (identifier384 != 0) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteUInt32(identifier384);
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
                identifier383 = reader.ReadString();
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
                identifier384 = reader.ReadUInt32();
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
        if (identifier383 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier383);
        }
        if (identifier384 != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetUInt32Size(identifier384);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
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
    public class PartnerPaySetTagArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string partnerId;
      public string identifier388 {
        get { return partnerId; }
        set { partnerId = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier388 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier388);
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
                identifier388 = reader.ReadString();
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
        if (identifier388 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier388);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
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
    public class NotificationsRefreshArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string lastVersion;
      public string identifier392 {
        get { return lastVersion; }
        set { lastVersion = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier392 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier392);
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
                identifier392 = reader.ReadString();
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
        if (identifier392 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier392);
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
      private string version;
      private System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> endpoints;
      public string identifier394 {
        get { return version; }
        set { version = value; }
      }
      public System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> identifier395 {
        get { return endpoints; }
        set { endpoints = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier394 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier394);
        }
        if (identifier395 != null && identifier395.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in identifier395) {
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
                identifier394 = reader.ReadString();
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
                if (identifier395 == null) identifier395 = new System.Collections.Generic.List<ApiChannel.NotificationsEndpoint>();
                identifier395.Add(reader.ReadMessage<ApiChannel.NotificationsEndpoint>(new ApiChannel.NotificationsEndpoint()));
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
        if (identifier394 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier394);
        }
        if (identifier395 != null && identifier395.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in identifier395) {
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
      private string type;
      private string identifier;
      private System.Collections.Generic.List<ApiChannel.KeyValue> configuration;
      private bool enabled;
      public string identifier397 {
        get { return type; }
        set { type = value; }
      }
      public string identifier398 {
        get { return identifier; }
        set { identifier = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> identifier399 {
        get { return configuration; }
        set { configuration = value; }
      }
      public bool identifier400 {
        get { return enabled; }
        set { enabled = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier397 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier397);
        }
        if (identifier398 != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier398);
        }
        if (identifier399 != null && identifier399.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier399) {
            if (element != null) {
              writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (identifier400 != false) {
          writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(identifier400);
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
                identifier397 = reader.ReadString();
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
                identifier398 = reader.ReadString();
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
                if (identifier399 == null) identifier399 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                identifier399.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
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
                identifier400 = reader.ReadBool();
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
        if (identifier397 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier397);
        }
        if (identifier398 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier398);
        }
        if (identifier399 != null && identifier399.Count > 0) {
          foreach (ApiChannel.KeyValue element in identifier399) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (identifier400 != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(identifier400);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class NotificationsRegisterEndpointsArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string lastVersion;
      private System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> endpoints;
      public string identifier403 {
        get { return lastVersion; }
        set { lastVersion = value; }
      }
      public System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> identifier404 {
        get { return endpoints; }
        set { endpoints = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier403 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier403);
        }
        if (identifier404 != null && identifier404.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in identifier404) {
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
                identifier403 = reader.ReadString();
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
                if (identifier404 == null) identifier404 = new System.Collections.Generic.List<ApiChannel.NotificationsEndpoint>();
                identifier404.Add(reader.ReadMessage<ApiChannel.NotificationsEndpoint>(new ApiChannel.NotificationsEndpoint()));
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
        if (identifier403 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier403);
        }
        if (identifier404 != null && identifier404.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in identifier404) {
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
    public class NotificationsRegisterEndpointsOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string version;
      private System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> endpoints;
      public string identifier406 {
        get { return version; }
        set { version = value; }
      }
      public System.Collections.Generic.List<ApiChannel.NotificationsEndpoint> identifier407 {
        get { return endpoints; }
        set { endpoints = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier406 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier406);
        }
        if (identifier407 != null && identifier407.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in identifier407) {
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
                identifier406 = reader.ReadString();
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
                if (identifier407 == null) identifier407 = new System.Collections.Generic.List<ApiChannel.NotificationsEndpoint>();
                identifier407.Add(reader.ReadMessage<ApiChannel.NotificationsEndpoint>(new ApiChannel.NotificationsEndpoint()));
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
        if (identifier406 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier406);
        }
        if (identifier407 != null && identifier407.Count > 0) {
          foreach (ApiChannel.NotificationsEndpoint element in identifier407) {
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
    public class SocialRefreshOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private ApiChannel.SocialProfile myProfile;
      private System.Collections.Generic.List<ApiChannel.SocialProfile> friends;
      private System.Collections.Generic.List<string> blocked;
      public ApiChannel.SocialProfile identifier739 {
        get { return myProfile; }
        set { myProfile = value; }
      }
      public System.Collections.Generic.List<ApiChannel.SocialProfile> identifier740 {
        get { return friends; }
        set { friends = value; }
      }
      public System.Collections.Generic.List<string> identifier741 {
        get { return blocked; }
        set { blocked = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier739 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(identifier739, sizeCacheId);
        }
        if (identifier740 != null && identifier740.Count > 0) {
          foreach (ApiChannel.SocialProfile element in identifier740) {
            if (element != null) {
              writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
        if (identifier741 != null && identifier741.Count > 0) {
          foreach (string element in identifier741) {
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
                identifier739 = reader.ReadMessage<ApiChannel.SocialProfile>(new ApiChannel.SocialProfile());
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
                if (identifier740 == null) identifier740 = new System.Collections.Generic.List<ApiChannel.SocialProfile>();
                identifier740.Add(reader.ReadMessage<ApiChannel.SocialProfile>(new ApiChannel.SocialProfile()));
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
                if (identifier741 == null) identifier741 = new System.Collections.Generic.List<string>();
                identifier741.Add(reader.ReadString());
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
        if (identifier739 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(identifier739, sizeCacheId);
        }
        if (identifier740 != null && identifier740.Count > 0) {
          foreach (ApiChannel.SocialProfile element in identifier740) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        if (identifier741 != null && identifier741.Count > 0) {
          foreach (string element in identifier741) {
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
      private string userId;
      private string displayName;
      private string avatarUrl;
      private long lastOnline;
      private string countryCode;
      public string identifier743 {
        get { return userId; }
        set { userId = value; }
      }
      public string identifier744 {
        get { return displayName; }
        set { displayName = value; }
      }
      public string identifier745 {
        get { return avatarUrl; }
        set { avatarUrl = value; }
      }
      public long identifier746 {
        get { return lastOnline; }
        set { lastOnline = value; }
      }
      public string identifier747 {
        get { return countryCode; }
        set { countryCode = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier743 != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier743);
        }
        if (identifier744 != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier744);
        }
        if (identifier745 != null) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier745);
        }
        if (identifier746 != 0L) {
          writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt64(identifier746);
        }
        if (identifier747 != null) {
          writer.WriteTag(5, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(identifier747);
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
                identifier743 = reader.ReadString();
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
                identifier744 = reader.ReadString();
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
                identifier745 = reader.ReadString();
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
                identifier746 = reader.ReadInt64();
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
                identifier747 = reader.ReadString();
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
        if (identifier743 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier743);
        }
        if (identifier744 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier744);
        }
        if (identifier745 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier745);
        }
        if (identifier746 != 0L) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt64Size(identifier746);
        }
        if (identifier747 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(5);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier747);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class SocialLoadProfilesArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<string> userIds;
      public System.Collections.Generic.List<string> identifier750 {
        get { return userIds; }
        set { userIds = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier750 != null && identifier750.Count > 0) {
          foreach (string element in identifier750) {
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
                if (identifier750 == null) identifier750 = new System.Collections.Generic.List<string>();
                identifier750.Add(reader.ReadString());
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
        if (identifier750 != null && identifier750.Count > 0) {
          foreach (string element in identifier750) {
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
    public class SocialLoadProfilesOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private System.Collections.Generic.List<ApiChannel.SocialProfile> profiles;
      public System.Collections.Generic.List<ApiChannel.SocialProfile> identifier752 {
        get { return profiles; }
        set { profiles = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (identifier752 != null && identifier752.Count > 0) {
          foreach (ApiChannel.SocialProfile element in identifier752) {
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
                if (identifier752 == null) identifier752 = new System.Collections.Generic.List<ApiChannel.SocialProfile>();
                identifier752.Add(reader.ReadMessage<ApiChannel.SocialProfile>(new ApiChannel.SocialProfile()));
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
        if (identifier752 != null && identifier752.Count > 0) {
          foreach (ApiChannel.SocialProfile element in identifier752) {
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
      private ApiChannel.ValueObjectType valueType;
      private string stringValue;
      private int intValue;
      private uint uintValue;
      private long longValue;
      private bool boolValue;
      private float floatValue;
      private double doubleValue;
      private byte[] byteArray;
      private long dateTime;
      private System.Collections.Generic.List<ApiChannel.ArrayProperty> arrayProperties;
      private System.Collections.Generic.List<ApiChannel.ObjectProperty> objectProperties;
      public ApiChannel.ValueObjectType identifier231 {
        get { return valueType; }
        set { valueType = value; }
      }
      public string identifier232 {
        get { return stringValue; }
        set { stringValue = value; }
      }
      public int identifier233 {
        get { return intValue; }
        set { intValue = value; }
      }
      public uint identifier234 {
        get { return uintValue; }
        set { uintValue = value; }
      }
      public long identifier235 {
        get { return longValue; }
        set { longValue = value; }
      }
      public bool identifier236 {
        get { return boolValue; }
        set { boolValue = value; }
      }
      public float identifier237 {
        get { return floatValue; }
        set { floatValue = value; }
      }
      public double identifier238 {
        get { return doubleValue; }
        set { doubleValue = value; }
      }
    }
    public partial class PayVaultItem {
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                identifier332 = reader.ReadString();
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
                identifier333 = reader.ReadString();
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
                identifier334 = reader.ReadInt64();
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
                if (identifier335 == null) identifier335 = new System.Collections.Generic.List<ApiChannel.ObjectProperty>();
                identifier335.Add(reader.ReadMessage<ApiChannel.ObjectProperty>(new ApiChannel.ObjectProperty()));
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
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (identifier332 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier332);
        }
        if (identifier333 != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(identifier333);
        }
        if (identifier334 != 0L) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt64Size(identifier334);
        }
        if (identifier335 != null && identifier335.Count > 0) {
          foreach (ApiChannel.ObjectProperty element in identifier335) {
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
      private object cachedSizeId;
      private int cachedSize;
      private string gameId;
      private string usernameOrEmail;
      private string password;
      private System.Collections.Generic.List<string> playerInsightSegments;
      private string clientAPI;
      private System.Collections.Generic.List<ApiChannel.KeyValue> clientInfo;
      public string identifier536 {
        get { return gameId; }
        set { gameId = value; }
      }
      public string identifier537 {
        get { return usernameOrEmail; }
        set { usernameOrEmail = value; }
      }
      public string identifier538 {
        get { return password; }
        set { password = value; }
      }
    }
  }
}
