/*
 * Defines the protocol-buffer messages used by the connect exchange, the error payload, and thin
 * request wrappers that go through ApiChannel.Call. Each message type has the same three-part
 * shape. Serialize writes only the fields that are set, as tagged entries in ascending field
 * number. CalculateSize applies the same conditions to predict the byte count and caches that
 * count against a token object. Deserialize reads headers until the stream ends, assigns known
 * fields and skips unknown ones. Request wrappers come in blocking and callback pairs that pass
 * the same number to Call, GetError turns an error stream into a typed exception, and
 * ConnectCaller builds a connect request from plain fields and converts the reply through an
 * abstract Convert.
 */
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
  public abstract partial class ApiChannel {
    /// <summary>
    /// Request message for the connect call. All eight fields are optional and start as null, and a
    /// null field is left out of the encoded bytes entirely.
    /// </summary>
    public class ConnectArgs : IProtoMessage {
      /// <summary>
      /// Token from the last CalculateSize pass. It is compared by reference, so only the very same
      /// object instance reuses cachedSize.
      /// </summary>
      private object cachedSizeId;
      /// <summary>
      /// Byte count computed during the pass identified by cachedSizeId. It no longer describes the
      /// message once any field changes.
      /// </summary>
      private int cachedSize;
      private string gameId;
      private string connectionId;
      private string userId;
      private string auth;
      private string partnerId;
      /// <summary>
      /// Repeated field 6. Each non-null entry becomes its own tag-plus-string entry on the wire.
      /// </summary>
      private System.Collections.Generic.List<string> playerInsightSegments;
      private string clientApi;
      /// <summary>
      /// Repeated field 8 holding nested KeyValue messages, encoded as one entry per element.
      /// </summary>
      private System.Collections.Generic.List<ApiChannel.KeyValue> clientInfo;
      public string GameId {
        get { return gameId; }
        set { gameId = value; }
      }
      public string ConnectionId {
        get { return connectionId; }
        set { connectionId = value; }
      }
      public string UserId {
        get { return userId; }
        set { userId = value; }
      }
      public string Auth {
        get { return auth; }
        set { auth = value; }
      }
      public string PartnerId {
        get { return partnerId; }
        set { partnerId = value; }
      }
      public System.Collections.Generic.List<string> PlayerInsightSegments {
        get { return playerInsightSegments; }
        set { playerInsightSegments = value; }
      }
      public string ClientAPI {
        get { return clientApi; }
        set { clientApi = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> ClientInfo {
        get { return clientInfo; }
        set { clientInfo = value; }
      }
      /// <summary>
      /// Writes fields in ascending field number, each preceded by a tag that gives the field
      /// number and wire type. The emission conditions here must match those in CalculateSize, so
      /// the predicted size equals the bytes written. sizeCacheId is passed on so nested messages
      /// are written under the same token used for sizing.
      /// </summary>
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (GameId != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(GameId);
        }
        if (ConnectionId != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(ConnectionId);
        }
        if (UserId != null) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(UserId);
        }
        if (Auth != null) {
          writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Auth);
        }
        if (PartnerId != null) {
          writer.WriteTag(5, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(PartnerId);
        }
        // The Count check only skips the loop, so an empty list and a null list both write
        // nothing. Example: ["vip", null, "new"] writes two field-6 entries and drops the null.
        if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
          foreach (string element in PlayerInsightSegments) {
            if (element != null) {
              writer.WriteTag(6, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteString(element);
            }
          }
        }
        if (ClientAPI != null) {
          writer.WriteTag(7, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(ClientAPI);
        }
        if (ClientInfo != null && ClientInfo.Count > 0) {
          // Null elements are skipped here and in CalculateSize alike, which keeps the size in
          // step with the bytes.
          foreach (ApiChannel.KeyValue element in ClientInfo) {
            if (element != null) {
              writer.WriteTag(8, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
              writer.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }
      /// <summary>
      /// Reads until ReadHeader reports no further header. If a field appears twice, scalars keep
      /// the last value and repeated fields append. Deserializing into an instance that already
      /// holds lists therefore adds to those lists rather than replacing them.
      /// </summary>
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              // Strings must arrive length-delimited. Any other wire type aborts the whole read
              // with InvalidWireType, which carries the field number and name.
              if (tag == ProtoWireType.LengthDelimited)
              {
                GameId = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "GameId");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                ConnectionId = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "ConnectionId");
              }
              break;
            }
            case 3: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                UserId = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "UserId");
              }
              break;
            }
            case 4: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Auth = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(4, "Auth");
              }
              break;
            }
            case 5: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                PartnerId = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(5, "PartnerId");
              }
              break;
            }
            case 6: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // The list is created on the first element, so a message with no field-6 entries
                // leaves PlayerInsightSegments null rather than empty.
                if (PlayerInsightSegments == null) PlayerInsightSegments = new System.Collections.Generic.List<string>();
                PlayerInsightSegments.Add(reader.ReadString());
              }
              else
              {
                throw new ProtoException.InvalidWireType(6, "PlayerInsightSegments");
              }
              break;
            }
            case 7: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                ClientAPI = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(7, "ClientAPI");
              }
              break;
            }
            case 8: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                if (ClientInfo == null) ClientInfo = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                // Each field-8 entry is decoded into a fresh KeyValue, so elements never share
                // state.
                ClientInfo.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(8, "ClientInfo");
              }
              break;
            }
            default: {
              // Unknown field numbers are skipped rather than rejected, so a sender that adds
              // fields does not break this reader.
              reader.Skip(field, tag);
              break;
            }
          }
        }
      }
      /// <summary>
      /// Returns the encoded byte length by summing tag and payload sizes for the same fields
      /// Serialize writes. If sizeCacheId is the same object as on the last call, the stored total
      /// comes back without recomputation. Fields changed after sizing under an old token are
      /// therefore not reflected.
      /// </summary>
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (GameId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(GameId);
        }
        if (ConnectionId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(ConnectionId);
        }
        if (UserId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(UserId);
        }
        if (Auth != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Auth);
        }
        if (PartnerId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(5);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(PartnerId);
        }
        // Example: two non-null segments add two tag sizes plus two string sizes, and nulls add
        // nothing, exactly as in Serialize.
        if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
          foreach (string element in PlayerInsightSegments) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(6);
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(element);
            }
          }
        }
        if (ClientAPI != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(7);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(ClientAPI);
        }
        if (ClientInfo != null && ClientInfo.Count > 0) {
          foreach (ApiChannel.KeyValue element in ClientInfo) {
            if (element != null) {
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(8);
              // Passes the same token down so each nested KeyValue is sized under this pass.
              size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        // The token is stored only after the full sum. An exception from a nested size call
        // therefore leaves the previous cache intact.
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Key/value pair message used for client info and for insight segments. Both fields are
    /// optional strings on fields 1 and 2.
    /// </summary>
    public class KeyValue : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string keyText;
      private string valueText;
      public string Key {
        get { return keyText; }
        set { keyText = value; }
      }
      public string Value {
        get { return valueText; }
        set { valueText = value; }
      }
      /// <summary>
      /// A pair with both Key and Value null writes zero bytes here. A parent list still writes its
      /// tag for that non-null element.
      /// </summary>
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Key != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Key);
        }
        if (Value != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Value);
        }
      }
      /// <summary>
      /// Same read loop as the other messages: the last value wins for Key and Value, and unknown
      /// fields are skipped.
      /// </summary>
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
              if (tag == ProtoWireType.LengthDelimited)
              {
                Value = reader.ReadString();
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
      /// <summary>
      /// Worked trace: with Key set and Value null, the total is GetTagSize(1) plus
      /// GetStringSize(Key). With both null it is 0.
      /// </summary>
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Key != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Key);
        }
        if (Value != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Value);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Reply to the connect call. ShowBranding and PlayerInsightState are its only non-string
    /// fields: a bool on field 3 and a nested message on field 6.
    /// </summary>
    public class ConnectOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private string token;
      private string userId;
      /// <summary>
      /// Defaults to false. False is never written, so a reader sees no field 3 and keeps its own
      /// false.
      /// </summary>
      private bool showBranding;
      private string gameFsRedirectMap;
      private string partnerId;
      private ApiChannel.PlayerInsightState playerInsightState;
      public string Token {
        get { return token; }
        set { token = value; }
      }
      public string UserId {
        get { return userId; }
        set { userId = value; }
      }
      public bool ShowBranding {
        get { return showBranding; }
        set { showBranding = value; }
      }
      public string GameFSRedirectMap {
        get { return gameFsRedirectMap; }
        set { gameFsRedirectMap = value; }
      }
      public string PartnerId {
        get { return partnerId; }
        set { partnerId = value; }
      }
      public ApiChannel.PlayerInsightState PlayerInsightState {
        get { return playerInsightState; }
        set { playerInsightState = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        if (Token != null) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Token);
        }
        if (UserId != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(UserId);
        }
        // Only true is sent, as a varint. This matches the CalculateSize check, so false costs
        // zero bytes.
        if (ShowBranding != false) {
          writer.WriteTag(3, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteBool(ShowBranding);
        }
        if (GameFSRedirectMap != null) {
          writer.WriteTag(4, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(GameFSRedirectMap);
        }
        if (PartnerId != null) {
          writer.WriteTag(5, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(PartnerId);
        }
        // The nested message is written under the caller's token, the same one passed to
        // CalculateSize for it.
        if (PlayerInsightState != null) {
          writer.WriteTag(6, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteMessage(PlayerInsightState, sizeCacheId);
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
                Token = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "Token");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                UserId = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "UserId");
              }
              break;
            }
            case 3: {
              // Bools must arrive as varints. A length-delimited field 3 throws instead of being
              // coerced.
              if (tag == ProtoWireType.Varint)
              {
                ShowBranding = reader.ReadBool();
              }
              else
              {
                throw new ProtoException.InvalidWireType(3, "ShowBranding");
              }
              break;
            }
            case 4: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                GameFSRedirectMap = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(4, "GameFSRedirectMap");
              }
              break;
            }
            case 5: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                PartnerId = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(5, "PartnerId");
              }
              break;
            }
            case 6: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // A repeated field 6 replaces the earlier PlayerInsightState with a newly read one
                // rather than merging into it.
                PlayerInsightState = reader.ReadMessage<ApiChannel.PlayerInsightState>(new ApiChannel.PlayerInsightState());
              }
              else
              {
                throw new ProtoException.InvalidWireType(6, "PlayerInsightState");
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
      /// Mirrors Serialize: strings count when non-null, the bool only when true, and the nested
      /// state goes through GetMessageSize under the same token.
      /// </summary>
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Token != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Token);
        }
        if (UserId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(UserId);
        }
        if (ShowBranding != false) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(3);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetBoolSize(ShowBranding);
        }
        if (GameFSRedirectMap != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(4);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(GameFSRedirectMap);
        }
        if (PartnerId != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(5);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(PartnerId);
        }
        if (PlayerInsightState != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(6);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Insight data attached to a connect reply: an online count on field 1 and repeated KeyValue
    /// segments on field 2.
    /// </summary>
    public class PlayerInsightState : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private int playersOnline;
      private System.Collections.Generic.List<ApiChannel.KeyValue> segments;
      public int PlayersOnline {
        get { return playersOnline; }
        set { playersOnline = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> Segments {
        get { return segments; }
        set { segments = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        // Zero is treated as unset and omitted. A reader cannot tell an explicit 0 from a missing
        // count, since both leave PlayersOnline at 0.
        if (PlayersOnline != 0) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(PlayersOnline);
        }
        if (Segments != null && Segments.Count > 0) {
          foreach (ApiChannel.KeyValue element in Segments) {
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
              if (tag == ProtoWireType.Varint)
              {
                // Read as Int32 from a varint. If the field repeats, the last value is kept.
                PlayersOnline = reader.ReadInt32();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "PlayersOnline");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                // Segments stays null when the reply has no field-2 entries, so code reading it
                // needs a null check.
                if (Segments == null) Segments = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                Segments.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Segments");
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
        // Example: PlayersOnline 0 with Segments null gives a size of 0, matching an empty
        // Serialize output.
        if (PlayersOnline != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(PlayersOnline);
        }
        if (Segments != null && Segments.Count > 0) {
          foreach (ApiChannel.KeyValue element in Segments) {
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
    /// Error payload decoded by GetError. ErrorCode is an int on field 1 and Message a string on
    /// field 2.
    /// </summary>
    public class ErrorOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      private int errorCode;
      private string message;
      public int ErrorCode {
        get { return errorCode; }
        set { errorCode = value; }
      }
      public string Message {
        get { return message; }
        set { message = value; }
      }
      public void Serialize(PlayerIOClient.Internal.ProtoStreamWriter writer, object sizeCacheId) {
        // A zero code is not written, so decoding an empty error body yields ErrorCode 0 and a
        // null Message.
        if (ErrorCode != 0) {
          writer.WriteTag(1, PlayerIOClient.Internal.ProtoWireType.Varint);
          writer.WriteInt32(ErrorCode);
        }
        if (Message != null) {
          writer.WriteTag(2, PlayerIOClient.Internal.ProtoWireType.LengthDelimited);
          writer.WriteString(Message);
        }
      }
      /// <summary>
      /// Same pattern as the other readers: varint for the code, length-delimited for the message,
      /// unknown fields skipped.
      /// </summary>
      public void Deserialize(PlayerIOClient.Internal.ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          switch (field) {
            case 1: {
              if (tag == ProtoWireType.Varint)
              {
                ErrorCode = reader.ReadInt32();
              }
              else
              {
                throw new ProtoException.InvalidWireType(1, "ErrorCode");
              }
              break;
            }
            case 2: {
              if (tag == ProtoWireType.LengthDelimited)
              {
                Message = reader.ReadString();
              }
              else
              {
                throw new ProtoException.InvalidWireType(2, "Message");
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
      /// With a nonzero ErrorCode and Message set, the size is two tag sizes plus
      /// GetInt32Size(ErrorCode) plus GetStringSize(Message).
      /// </summary>
      public global::System.Int32 CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (ErrorCode != 0) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(1);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetInt32Size(ErrorCode);
        }
        if (Message != null) {
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetTagSize(2);
          size += PlayerIOClient.Internal.ProtoSizeCalculator.GetStringSize(Message);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Blocking form that returns the whole DevServerLoginOutput. The callback overload below
    /// passes the same number 524 to Call, and the two must stay in step.
    /// </summary>
    public PlayerIOClient.Internal.ApiChannel.DevServerLoginOutput DevServerLogin(string username, string password) {
      return this.Call<PlayerIOClient.Internal.ApiChannel.DevServerLoginArgs, PlayerIOClient.Internal.ApiChannel.DevServerLoginOutput, PlayerIOError>(524, new PlayerIOClient.Internal.ApiChannel.DevServerLoginArgs { Username = username, Password = password });
    }
    /// <summary>
    /// Both callbacks go to Call unchanged, so Call's own handling of a null callback applies here.
    /// </summary>
    public void DevServerLogin(string username, string password, Callback<PlayerIOClient.Internal.ApiChannel.DevServerLoginOutput> onSuccess, Callback<PlayerIOError> onError) {
      this.Call<PlayerIOClient.Internal.ApiChannel.DevServerLoginArgs, PlayerIOClient.Internal.ApiChannel.DevServerLoginOutput, PlayerIOError>(524, new PlayerIOClient.Internal.ApiChannel.DevServerLoginArgs { Username = username, Password = password }, onSuccess, onError);
    }
    /// <summary>
    /// Blocking form that returns only Message from the reply. An empty args object is still sent.
    /// </summary>
    public string WebserviceOnlineTest() {
      PlayerIOClient.Internal.ApiChannel.WebserviceOnlineTestOutput result = this.Call<PlayerIOClient.Internal.ApiChannel.WebserviceOnlineTestArgs, PlayerIOClient.Internal.ApiChannel.WebserviceOnlineTestOutput, PlayerIOError>(533, new PlayerIOClient.Internal.ApiChannel.WebserviceOnlineTestArgs {  });
      return result.Message;
    }
    public void WebserviceOnlineTest(Callback<string> onSuccess, Callback<PlayerIOError> onError) {
      // A null onSuccess is forwarded as null instead of being wrapped. Otherwise a lambda
      // extracts Message before invoking onSuccess.
      this.Call<PlayerIOClient.Internal.ApiChannel.WebserviceOnlineTestArgs, PlayerIOClient.Internal.ApiChannel.WebserviceOnlineTestOutput, PlayerIOError>(533, new PlayerIOClient.Internal.ApiChannel.WebserviceOnlineTestArgs {  }, onSuccess == null ? null : new Callback<PlayerIOClient.Internal.ApiChannel.WebserviceOnlineTestOutput>(result => onSuccess(result.Message)), onError);
    }
    /// <summary>
    /// Returns only ListenPorts from the reply; the rest of GetServerInfoOutput is dropped.
    /// </summary>
    public System.Collections.Generic.List<System.Int32> GetServerInfo(string machineId) {
      PlayerIOClient.Internal.ApiChannel.GetServerInfoOutput result = this.Call<PlayerIOClient.Internal.ApiChannel.GetServerInfoArgs, PlayerIOClient.Internal.ApiChannel.GetServerInfoOutput, PlayerIOError>(540, new PlayerIOClient.Internal.ApiChannel.GetServerInfoArgs { MachineId = machineId });
      return result.ListenPorts;
    }
    public void GetServerInfo(string machineId, Callback<System.Collections.Generic.List<System.Int32>> onSuccess, Callback<PlayerIOError> onError) {
      // Same null-preserving adapter as WebserviceOnlineTest, here pulling out ListenPorts.
      this.Call<PlayerIOClient.Internal.ApiChannel.GetServerInfoArgs, PlayerIOClient.Internal.ApiChannel.GetServerInfoOutput, PlayerIOError>(540, new PlayerIOClient.Internal.ApiChannel.GetServerInfoArgs { MachineId = machineId }, onSuccess == null ? null : new Callback<PlayerIOClient.Internal.ApiChannel.GetServerInfoOutput>(result => onSuccess(result.ListenPorts)), onError);
    }
    /// <summary>
    /// Unlike its neighbours, this returns the entire reply object rather than a single field of
    /// it.
    /// </summary>
    public PlayerIOClient.Internal.ApiChannel.SocialRefreshOutput SocialRefresh() {
      return this.Call<PlayerIOClient.Internal.ApiChannel.SocialRefreshArgs, PlayerIOClient.Internal.ApiChannel.SocialRefreshOutput, PlayerIOError>(601, new PlayerIOClient.Internal.ApiChannel.SocialRefreshArgs {  });
    }
    public void SocialRefresh(Callback<PlayerIOClient.Internal.ApiChannel.SocialRefreshOutput> onSuccess, Callback<PlayerIOError> onError) {
      this.Call<PlayerIOClient.Internal.ApiChannel.SocialRefreshArgs, PlayerIOClient.Internal.ApiChannel.SocialRefreshOutput, PlayerIOError>(601, new PlayerIOClient.Internal.ApiChannel.SocialRefreshArgs {  }, onSuccess, onError);
    }
    /// <summary>
    /// userIds goes straight into the args, and only the reply's Profiles list is returned.
    /// </summary>
    public System.Collections.Generic.List<PlayerIOClient.Internal.ApiChannel.SocialProfile> SocialLoadProfiles(System.Collections.Generic.List<System.String> userIds) {
      PlayerIOClient.Internal.ApiChannel.SocialLoadProfilesOutput result = this.Call<PlayerIOClient.Internal.ApiChannel.SocialLoadProfilesArgs, PlayerIOClient.Internal.ApiChannel.SocialLoadProfilesOutput, PlayerIOError>(604, new PlayerIOClient.Internal.ApiChannel.SocialLoadProfilesArgs { UserIds = userIds });
      return result.Profiles;
    }
    public void SocialLoadProfiles(System.Collections.Generic.List<System.String> userIds, Callback<System.Collections.Generic.List<PlayerIOClient.Internal.ApiChannel.SocialProfile>> onSuccess, Callback<PlayerIOError> onError) {
      // The adapter that unwraps Profiles is built only when onSuccess is non-null.
      this.Call<PlayerIOClient.Internal.ApiChannel.SocialLoadProfilesArgs, PlayerIOClient.Internal.ApiChannel.SocialLoadProfilesOutput, PlayerIOError>(604, new PlayerIOClient.Internal.ApiChannel.SocialLoadProfilesArgs { UserIds = userIds }, onSuccess == null ? null : new Callback<PlayerIOClient.Internal.ApiChannel.SocialLoadProfilesOutput>(result => onSuccess(result.Profiles)), onError);
    }
    /// <summary>
    /// Builds an exception of type E from an error stream, with the requested type choosing which
    /// message to decode. PlayerIOError reads an ErrorOutput. PlayerIORegistrationError reads a
    /// RegistrationErrorOutput that carries per-field errors. The stream is read only in these two
    /// branches.
    /// </summary>
    public static E GetError<E>(System.IO.Stream errorStream)
    where E:System.Exception {
      if (typeof(E) == typeof(PlayerIOError))
      {
        PlayerIOClient.Internal.ApiChannel.ErrorOutput pb = PlayerIOClient.Internal.ProtoSerializer.Deserialize<PlayerIOClient.Internal.ApiChannel.ErrorOutput>(errorStream);
        // Casting the int to the ErrorCode enum keeps unrecognised numeric codes instead of
        // failing. The as-cast succeeds because the constructed type is E.
        return new PlayerIOError((ErrorCode)pb.ErrorCode, pb.Message) as E;
      }
      if (typeof(E) == typeof(PlayerIORegistrationError))
      {
        PlayerIOClient.Internal.ApiChannel.RegistrationErrorOutput pb = PlayerIOClient.Internal.ProtoSerializer.Deserialize<PlayerIOClient.Internal.ApiChannel.RegistrationErrorOutput>(errorStream);
        // Registration errors carry the shared code and message plus four field-specific strings,
        // passed in constructor order.
        return new PlayerIORegistrationError((ErrorCode)pb.ErrorCode, pb.Message, pb.UsernameError, pb.PasswordError, pb.EmailError, pb.CaptchaError) as E;
      }
      else {
        return new System.Exception("Unexpected error type: " + typeof(E)) as E;
      }
    }
    /// <summary>
    /// Reusable builder for a connect request. Callers fill the public fields, then use Call for a
    /// blocking result or CallAsync for a callback. A subclass's Convert turns the ConnectOutput
    /// into T.
    /// </summary>
    public abstract class ConnectCaller<T> {
      public PlayerIOClient.Internal.ApiChannel Channel;
      /// <summary>
      /// Set by the first CallAsync and never cleared here, so one instance accepts a single async
      /// call. Call neither checks nor sets it.
      /// </summary>
      bool inUse;
      /// <summary>
      /// Held so that success can forward the converted result once Call reports back.
      /// </summary>
      Callback<T> onSuccess;
      public string GameId;
      public string ConnectionId;
      public string UserId;
      public string Auth;
      public string PartnerId;
      public System.Collections.Generic.List<System.String> PlayerInsightSegments;
      public string ClientAPI;
      /// <summary>
      /// Kept as a dictionary for callers. Converter.Convert turns it into the KeyValue list each
      /// time a request is built.
      /// </summary>
      public System.Collections.Generic.Dictionary<string,string> ClientInfo;
      public abstract T Convert(PlayerIOClient.Internal.ApiChannel.ConnectOutput output);
      /// <summary>
      /// Builds a fresh ConnectArgs from the current fields on every call, so changing fields
      /// between calls changes the next request.
      /// </summary>
      public T Call() {
        return Convert(
          Channel.Call<PlayerIOClient.Internal.ApiChannel.ConnectArgs, PlayerIOClient.Internal.ApiChannel.ConnectOutput, PlayerIOError>(10, new PlayerIOClient.Internal.ApiChannel.ConnectArgs { GameId = GameId, ConnectionId = ConnectionId, UserId = UserId, Auth = Auth, PartnerId = PartnerId, PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = Converter.Convert(ClientInfo) })
        );
      }
      /// <summary>
      /// A second call on the same instance throws "Caller already in use". onError goes straight
      /// to Call, while replies are routed through this object's success method so Convert runs
      /// before the user sees the result.
      /// </summary>
      public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<PlayerIOClient.Internal.ApiChannel.ConnectArgs, PlayerIOClient.Internal.ApiChannel.ConnectOutput, PlayerIOError>(10, new PlayerIOClient.Internal.ApiChannel.ConnectArgs { GameId = GameId, ConnectionId = ConnectionId, UserId = UserId, Auth = Auth, PartnerId = PartnerId, PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = Converter.Convert(ClientInfo) }, success, onError);
        }
        else
        {
          throw new System.Exception("Caller already in use");
        }
      }
      /// <summary>
      /// Convert runs even when onSuccess is null, so any side effects of Convert still happen.
      /// </summary>
      void success(PlayerIOClient.Internal.ApiChannel.ConnectOutput output) {
        T result = Convert(output);
        if (onSuccess != null) onSuccess(result);
      }
    }
    public partial class AuthenticateArgs : IProtoMessage {
      /// <summary>
      /// Fields of the authenticate request message. Like ConnectArgs, it keeps a cached size
      /// against a token object.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      private string gameId;
      private string connectionId;
      /// <summary>
      /// Repeated KeyValue list of authentication arguments, where ConnectArgs carries UserId and
      /// Auth as single strings instead.
      /// </summary>
      private System.Collections.Generic.List<ApiChannel.KeyValue> authenticationArguments;
      private System.Collections.Generic.List<string> playerInsightSegments;
      private string clientAPI;
      private System.Collections.Generic.List<ApiChannel.KeyValue> clientInfo;
      /// <summary>
      /// Repeated string list; null means no entries.
      /// </summary>
      private System.Collections.Generic.List<string> playCodes;
      public string GameId {
        get { return gameId; }
        set { gameId = value; }
      }
      public string ConnectionId {
        get { return connectionId; }
        set { connectionId = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> AuthenticationArguments {
        get { return authenticationArguments; }
        set { authenticationArguments = value; }
      }
      public System.Collections.Generic.List<string> PlayerInsightSegments {
        get { return playerInsightSegments; }
        set { playerInsightSegments = value; }
      }
      public string ClientAPI {
        get { return clientAPI; }
        set { clientAPI = value; }
      }
      public System.Collections.Generic.List<ApiChannel.KeyValue> ClientInfo {
        get { return clientInfo; }
        set { clientInfo = value; }
      }
      public System.Collections.Generic.List<string> PlayCodes {
        get { return playCodes; }
        set { playCodes = value; }
      }
    }
  }
}
