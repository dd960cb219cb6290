/*
 * Sends a list of push notifications as remote method 219 and defines the wire messages that call
 * needs, each a protobuf-style class that serializes, deserializes and sizes itself.
 * NotificationsSendArgs writes every Notification as a repeated field 1. Each Notification writes
 * its recipient, endpoint type and Data entries as fields 1 to 3, with the entries first turned
 * into ApiChannel.KeyValue messages. Serialize and CalculateSize pass the caller's sizeCacheId
 * down to nested messages, and CalculateSize keeps one cached result per id.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
  public abstract partial class ApiChannel {
    /// <summary>Sends push notifications (method 219): the request lists them, the reply is empty.</summary>
    public void NotificationsSend(List<Notification> notifications) {
      this.Call<NotificationsSendArgs, NotificationsSendOutput, PlayerIOError>(219, new NotificationsSendArgs { Notifications = notifications });
    }
    public void NotificationsSend(List<Notification> notifications, Callback onSuccess, Callback<PlayerIOError> onError) {
      // With a null onSuccess, Call gets null as the success callback. Otherwise the lambda
      // discards the empty reply and calls onSuccess with no argument. onError is passed on as
      // given, even when it is null.
      this.Call<NotificationsSendArgs, NotificationsSendOutput, PlayerIOError>(219, new NotificationsSendArgs { Notifications = notifications }, onSuccess == null ? null : new Callback<NotificationsSendOutput>(result => onSuccess()), onError);
    }
    public class NotificationsSendArgs : IProtoMessage {
      /// <summary>
      /// The cache is keyed by reference equality on sizeCacheId. A repeated call with the same id
      /// returns the stored size even if Notifications has changed since.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      public List<Notification> Notifications;
      public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
        // A null list writes nothing on the wire, just as an empty list does. A reader of such a
        // message then leaves Notifications null.
        if (Notifications != null) {
          foreach (Notification element in Notifications) {
            writer.WriteTag(1, ProtoWireType.LengthDelimited);
            writer.WriteMessage(element, sizeCacheId);
          }
        }
      }
      public void Deserialize(ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          if (field != 1) {
            reader.Skip(field, tag);
          } else if (tag == ProtoWireType.LengthDelimited) {
            // The list is created at the first element and appended to after that. Reading into an
            // object that already holds notifications adds to them and does not replace them.
            if (Notifications == null) Notifications = new List<Notification>();
            Notifications.Add(reader.ReadMessage(new Notification()));
          } else {
            // A field 1 with any wire type other than length-delimited is a hard error, not a
            // skip.
            throw new ProtoException.InvalidWireType(1, "Notifications");
          }
        }
      }
      public int CalculateSize(object sizeCacheId) {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        int size = 0;
        if (Notifications != null) {
          foreach (Notification element in Notifications) {
            // Two notifications give GetTagSize(1) twice, plus whatever GetMessageSize returns for
            // each of the two messages.
            size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
    }
    public class NotificationsSendOutput : IProtoMessage {
      public void Serialize(ProtoStreamWriter writer, object sizeCacheId) { }
      public void Deserialize(ProtoStreamReader reader) {
        int field;
        ProtoWireType tag;
        while (reader.ReadHeader(out field, out tag)) {
          reader.Skip(field, tag);
        }
      }
      public int CalculateSize(object sizeCacheId) { return 0; }
    }
  }
}

namespace PlayerIOClient {
  using PlayerIOClient.Internal;

  /// <summary>A push notification for one user's endpoints of one type, with its data.</summary>
  public class Notification : IProtoMessage {
    private object cachedSizeId;
    private int cachedSize;
    public string Recipient;
    public string EndpointType;
    /// <summary>
    /// Data starts as an empty dictionary, so Set and Deserialize can write into it with no null
    /// check.
    /// </summary>
    public Dictionary<string, string> Data = new Dictionary<string, string>();

    public Notification() { }
    public Notification(string recipientUserId, string endpointType) {
      this.Recipient = recipientUserId;
      this.EndpointType = endpointType;
    }

    /// <summary>
    /// This overwrites an existing key and returns the same instance for chaining. For example,
    /// Set("a", "1").Set("a", "2") leaves a single entry, "a" = "2".
    /// </summary>
    public Notification Set(string name, string value) {
      Data[name] = value;
      return this;
    }

    public void Serialize(ProtoStreamWriter writer, object sizeCacheId) {
      if (Recipient != null) {
        writer.WriteTag(1, ProtoWireType.LengthDelimited);
        writer.WriteString(Recipient);
      }
      if (EndpointType != null) {
        writer.WriteTag(2, ProtoWireType.LengthDelimited);
        writer.WriteString(EndpointType);
      }
      // Converter.Convert runs again on every Serialize and every CalculateSize call. The entries
      // are written in whatever order it yields them.
      foreach (ApiChannel.KeyValue element in Converter.Convert(Data)) {
        writer.WriteTag(3, ProtoWireType.LengthDelimited);
        writer.WriteMessage(element, sizeCacheId);
      }
    }
    public void Deserialize(ProtoStreamReader reader) {
      int field;
      ProtoWireType tag;
      while (reader.ReadHeader(out field, out tag)) {
        if (field < 1 || field > 3) {
          reader.Skip(field, tag);
        } else if (tag != ProtoWireType.LengthDelimited) {
          throw new ProtoException.InvalidWireType(field, field == 1 ? "Recipient" : field == 2 ? "EndpointType" : "Data");
        } else if (field == 1) {
          Recipient = reader.ReadString();
        } else if (field == 2) {
          EndpointType = reader.ReadString();
        } else {
          ApiChannel.KeyValue pair = reader.ReadMessage(new ApiChannel.KeyValue());
          // Because this uses the indexer, a repeated key keeps the last value read. Data is not
          // cleared first, so the entries read merge with any already present.
          Data[pair.Key] = pair.Value;
        }
      }
    }
    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId) {
        return cachedSize;
      }
      int size = 0;
      if (Recipient != null) size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(Recipient);
      if (EndpointType != null) size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(EndpointType);
      foreach (ApiChannel.KeyValue element in Converter.Convert(Data)) {
        size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
      }
      this.cachedSizeId = sizeCacheId;
      this.cachedSize = size;
      return size;
    }
  }
}
