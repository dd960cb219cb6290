/*
 * Adapts the channel's typed reply messages to caller callbacks. Each nested handler class holds
 * one onSuccess delegate, set by whoever creates it. Its Deliver method takes the matching reply
 * message and calls that delegate once, passing the whole message, one field of it, a value
 * Converter builds from it, or nothing. Converter is a static helper that turns dictionaries into
 * KeyValue lists and back, and turns RoomInfoEntry lists into the RoomInfo array callers see.
 * Deliver calls onSuccess directly, so a handler whose onSuccess was never assigned throws
 * NullReferenceException.
 */
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
  public abstract partial class ApiChannel {
    // Handlers of the callback forms in ApiChannel.cs: each passes on what the blocking form returns.
    public class ConnectHandler {
      /// <summary>
      /// Must be assigned before Deliver runs, because Deliver invokes it with no null check.
      /// </summary>
      public Callback<ApiChannel.ConnectOutput> onSuccess;
      /// <summary>
      /// Passes the reply reference itself, so the callback holds the same instance the channel
      /// produced. A null reply is passed through as null, since nothing here reads from r.
      /// </summary>
      public void Deliver(ApiChannel.ConnectOutput r) {
        onSuccess(r);
      }
    }
    public class AuthenticateHandler {
      public Callback<ApiChannel.AuthenticateOutput> onSuccess;
      public void Deliver(ApiChannel.AuthenticateOutput r) {
        onSuccess(r);
      }
    }
    public class CreateRoomHandler {
      public Callback<string> onSuccess;
      /// <summary>
      /// Unwraps the reply to its RoomId string alone. Reading r.RoomId on a null reply throws
      /// NullReferenceException before the callback runs.
      /// </summary>
      public void Deliver(ApiChannel.CreateRoomOutput r) {
        onSuccess(r.RoomId);
      }
    }
    public class JoinRoomHandler {
      public Callback<ApiChannel.JoinRoomOutput> onSuccess;
      public void Deliver(ApiChannel.JoinRoomOutput r) {
        onSuccess(r);
      }
    }
    public class CreateJoinRoomHandler {
      public Callback<ApiChannel.CreateJoinRoomOutput> onSuccess;
      public void Deliver(ApiChannel.CreateJoinRoomOutput r) {
        onSuccess(r);
      }
    }
    public class ListRoomsHandler {
      public Callback<RoomInfo[]> onSuccess;
      /// <summary>
      /// Goes through Converter.Convert. A reply whose Rooms list is null reaches the callback as
      /// an empty array, and null room entries are dropped. Example: three entries with one null
      /// give a two-element array.
      /// </summary>
      public void Deliver(ApiChannel.ListRoomsOutput r) {
        onSuccess(Converter.Convert(r.Rooms));
      }
    }
    public class UserLeftRoomHandler {
      public Callback onSuccess;
      /// <summary>
      /// The reply carries nothing the callback needs, so r is ignored and the callback gets no
      /// argument. The same holds for WriteErrorHandler, UpdateRoomHandler, DeleteObjectsHandler,
      /// DeleteIndexRangeHandler and both PartnerPay handlers.
      /// </summary>
      public void Deliver(ApiChannel.UserLeftRoomOutput r) {
        onSuccess();
      }
    }
    public class WriteErrorHandler {
      public Callback onSuccess;
      public void Deliver(ApiChannel.WriteErrorOutput r) {
        onSuccess();
      }
    }
    public class UpdateRoomHandler {
      public Callback onSuccess;
      public void Deliver(ApiChannel.UpdateRoomOutput r) {
        onSuccess();
      }
    }
    public class CreateObjectsHandler {
      public Callback<System.Collections.Generic.List<ApiChannel.BigDBObject>> onSuccess;
      public void Deliver(ApiChannel.CreateObjectsOutput r) {
        // Hands over the reply's Objects list as it stands, with no copy or conversion. Whatever
        // the reply holds reaches the callback, null included.
        onSuccess(r.Objects);
      }
    }
    public class LoadObjectsHandler {
      public Callback<System.Collections.Generic.List<ApiChannel.BigDBObject>> onSuccess;
      public void Deliver(ApiChannel.LoadObjectsOutput r) {
        onSuccess(r.Objects);
      }
    }
    public class SaveObjectChangesHandler {
      public Callback<System.Collections.Generic.List<string>> onSuccess;
      public void Deliver(ApiChannel.SaveObjectChangesOutput r) {
        // Passes the reply's Versions list unchanged. The callback receives the same list instance
        // the reply owns.
        onSuccess(r.Versions);
      }
    }
    public class DeleteObjectsHandler {
      public Callback onSuccess;
      public void Deliver(ApiChannel.DeleteObjectsOutput r) {
        onSuccess();
      }
    }
    public class LoadMatchingObjectsHandler {
      public Callback<System.Collections.Generic.List<ApiChannel.BigDBObject>> onSuccess;
      public void Deliver(ApiChannel.LoadMatchingObjectsOutput r) {
        onSuccess(r.Objects);
      }
    }
    public class LoadIndexRangeHandler {
      public Callback<System.Collections.Generic.List<ApiChannel.BigDBObject>> onSuccess;
      public void Deliver(ApiChannel.LoadIndexRangeOutput r) {
        onSuccess(r.Objects);
      }
    }
    public class DeleteIndexRangeHandler {
      public Callback onSuccess;
      public void Deliver(ApiChannel.DeleteIndexRangeOutput r) {
        onSuccess();
      }
    }
    public class LoadMyPlayerObjectHandler {
      public Callback<ApiChannel.BigDBObject> onSuccess;
      public void Deliver(ApiChannel.LoadMyPlayerObjectOutput r) {
        onSuccess(r.PlayerObject);
      }
    }
    public class PayVaultReadHistoryHandler {
      public Callback<System.Collections.Generic.List<ApiChannel.PayVaultHistoryEntry>> onSuccess;
      public void Deliver(ApiChannel.PayVaultReadHistoryOutput r) {
        onSuccess(r.Entries);
      }
    }
    /// <summary>
    /// Refresh, Consume, Credit, Debit, Buy and Give each pass only their reply's VaultContents.
    /// PayVaultUsePaymentInfoHandler instead passes the whole reply, which also carries provider
    /// results.
    /// </summary>
    public class PayVaultRefreshHandler {
      public Callback<ApiChannel.PayVaultContents> onSuccess;
      public void Deliver(ApiChannel.PayVaultRefreshOutput r) {
        onSuccess(r.VaultContents);
      }
    }
    public class PayVaultConsumeHandler {
      public Callback<ApiChannel.PayVaultContents> onSuccess;
      public void Deliver(ApiChannel.PayVaultConsumeOutput r) {
        onSuccess(r.VaultContents);
      }
    }
    public class PayVaultCreditHandler {
      public Callback<ApiChannel.PayVaultContents> onSuccess;
      public void Deliver(ApiChannel.PayVaultCreditOutput r) {
        onSuccess(r.VaultContents);
      }
    }
    public class PayVaultDebitHandler {
      public Callback<ApiChannel.PayVaultContents> onSuccess;
      public void Deliver(ApiChannel.PayVaultDebitOutput r) {
        onSuccess(r.VaultContents);
      }
    }
    public class PayVaultBuyHandler {
      public Callback<ApiChannel.PayVaultContents> onSuccess;
      public void Deliver(ApiChannel.PayVaultBuyOutput r) {
        onSuccess(r.VaultContents);
      }
    }
    public class PayVaultGiveHandler {
      public Callback<ApiChannel.PayVaultContents> onSuccess;
      public void Deliver(ApiChannel.PayVaultGiveOutput r) {
        onSuccess(r.VaultContents);
      }
    }
    public class PayVaultPaymentInfoHandler {
      public Callback<System.Collections.Generic.Dictionary<string, string>> onSuccess;
      public void Deliver(ApiChannel.PayVaultPaymentInfoOutput r) {
        // The KeyValue list becomes a dictionary here. A repeated key keeps the later value, and
        // null entries or entries with a null key are dropped.
        onSuccess(Converter.Convert(r.ProviderArguments));
      }
    }
    public class PayVaultUsePaymentInfoHandler {
      public Callback<ApiChannel.PayVaultUsePaymentInfoOutput> onSuccess;
      public void Deliver(ApiChannel.PayVaultUsePaymentInfoOutput r) {
        onSuccess(r);
      }
    }
    public class PartnerPayTriggerHandler {
      public Callback onSuccess;
      public void Deliver(ApiChannel.PartnerPayTriggerOutput r) {
        onSuccess();
      }
    }
    public class PartnerPaySetTagHandler {
      public Callback onSuccess;
      public void Deliver(ApiChannel.PartnerPaySetTagOutput r) {
        onSuccess();
      }
    }
    public class NotificationsRefreshHandler {
      public Callback<ApiChannel.NotificationsRefreshOutput> onSuccess;
      public void Deliver(ApiChannel.NotificationsRefreshOutput r) {
        onSuccess(r);
      }
    }
  }
  /// <summary>
  /// Converters between the callers' dictionaries and room list and the message lists. A null
  /// input gives an empty result, never null.
  /// </summary>
  public static class Converter {
    /// <summary>
    /// Copies each pair into a new KeyValue, in the dictionary's enumeration order, and copies a
    /// null Value as null. Example: a dictionary with one entry "mode" to "ffa" gives a one-element
    /// list with Key "mode" and Value "ffa".
    /// </summary>
    public static System.Collections.Generic.List<ApiChannel.KeyValue> Convert(System.Collections.Generic.Dictionary<string, string> dictionary) {
      System.Collections.Generic.List<ApiChannel.KeyValue> result = new System.Collections.Generic.List<ApiChannel.KeyValue>();
      if (dictionary != null) {
        foreach (System.Collections.Generic.KeyValuePair<string, string> pair in dictionary) {
          result.Add(new ApiChannel.KeyValue { Key = pair.Key, Value = pair.Value });
        }
      }
      return result;
    }
    /// <summary>
    /// Assigns through the indexer instead of calling Add, so a repeated key never throws. Example:
    /// pairs (a,1), (b,2), (a,3) give a dictionary with a mapped to 3 and b mapped to 2.
    /// </summary>
    public static System.Collections.Generic.Dictionary<string, string> Convert(System.Collections.Generic.List<ApiChannel.KeyValue> pairs) {
      System.Collections.Generic.Dictionary<string, string> result = new System.Collections.Generic.Dictionary<string, string>();
      if (pairs != null) {
        foreach (ApiChannel.KeyValue pair in pairs) {
          // A later pair with the same key wins; a pair without a key cannot be a dictionary key.
          if (pair != null && pair.Key != null) result[pair.Key] = pair.Value;
        }
      }
      return result;
    }
    /// <summary>
    /// Builds one RoomInfo per non-null entry, copying Id, RoomType and OnlineUsers. RoomData goes
    /// through the list-to-dictionary overload, so each RoomInfo gets a dictionary, empty when the
    /// entry had no room data.
    /// </summary>
    public static PlayerIOClient.RoomInfo[] Convert(System.Collections.Generic.List<ApiChannel.RoomInfoEntry> rooms) {
      System.Collections.Generic.List<PlayerIOClient.RoomInfo> result = new System.Collections.Generic.List<PlayerIOClient.RoomInfo>();
      if (rooms != null) {
        foreach (ApiChannel.RoomInfoEntry room in rooms) {
          if (room == null) continue;
          result.Add(new PlayerIOClient.RoomInfo { Id = room.Id, RoomType = room.RoomType, OnlineUsers = room.OnlineUsers, RoomData = Convert(room.RoomData) });
        }
      }
      // The list is turned into an array only after the loop, so skipped null entries leave no
      // gaps. Example: entries [e1, null, e2] give an array of length two.
      return result.ToArray();
    }
  }
}
