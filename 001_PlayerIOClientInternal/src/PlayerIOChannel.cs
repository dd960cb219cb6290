/*
 * Defines the wire messages and call wrappers for two sign-in requests: one carries an OAuth
 * access token, the other a Steam app id and session ticket. It also holds a request message whose
 * properties are stored in generically named fields. Each message writes its set fields as tagged
 * protobuf fields in Serialize, reads them back in Deserialize, and predicts the encoded byte
 * count in CalculateSize; CalculateSize and Serialize test the same conditions in the same order,
 * so they agree on what is encoded. The call classes copy their public fields into an args
 * message, send it through ApiChannel.Call under a numeric id, and pass the decoded output to an
 * abstract Convert that subclasses supply. Sizes are cached per sizeCacheId object, so one id
 * should cover one unchanged encoding pass.
 */
using IMessage = PlayerIOClient.Internal.IProtoMessage;
using ICodedOutputStream = PlayerIOClient.Internal.ProtoStreamWriter;
using ICodedInputStream = PlayerIOClient.Internal.ProtoStreamReader;
using WireType = PlayerIOClient.Internal.ProtoWireType;
using SizeCalculator = PlayerIOClient.Internal.ProtoSizeCalculator;
using InvalidWireTypeException = PlayerIOClient.Internal.ProtoException.InvalidWireType;
#pragma warning disable 0612, 1591

namespace PlayerIOClient.Internal {
  public abstract partial class ApiChannel
  {
    #region Messages
    public partial class FacebookOAuthConnectArgs : IMessage
    {
      /// <summary>
      /// Written as field 2. A null value leaves the field out of the encoding entirely rather than
      /// sending an empty string.
      /// </summary>
      public string AccessToken
      {
        get { return accessToken; }
        set
        {
          accessToken = value;
        }
      }
      /// <summary>
      /// Field 3 of the args message. The output messages also carry a PartnerId, but under their
      /// own field numbers.
      /// </summary>
      public string PartnerId
      {
        get { return partnerId; }
        set
        {
          partnerId = value;
        }
      }
      /// <summary>
      /// Repeated field 4. Each non-null entry is written under its own tag, so three strings
      /// produce three tag/string pairs, and a null or empty list writes nothing. The setter stores
      /// the caller's list reference, so later edits to that list show up in the next encoding.
      /// </summary>
      public global::System.Collections.Generic.List<string> PlayerInsightSegments
      {
        get { return playerInsightSegments; }
        set
        {
          playerInsightSegments = value;
        }
      }
      /// <summary>
      /// Field 5. Like the other strings, null means absent.
      /// </summary>
      public string ClientAPI
      {
        get { return clientAPI; }
        set
        {
          clientAPI = value;
        }
      }
      /// <summary>
      /// Repeated nested field 6. Each non-null KeyValue is encoded as a length-delimited
      /// submessage. The call classes fill this list from a string dictionary through
      /// Converter.Convert.
      /// </summary>
      public global::System.Collections.Generic.List<global::PlayerIOClient.Internal.ApiChannel.KeyValue> ClientInfo
      {
        get { return clientInfo; }
        set
        {
          clientInfo = value;
        }
      }
      /// <summary>
      /// Writes fields in ascending field-number order and skips nulls. The presence tests here
      /// must stay identical to those in CalculateSize, or the computed size and the written bytes
      /// will disagree. sizeCacheId is handed on to each nested KeyValue together with the element.
      /// </summary>
      public void Serialize(ICodedOutputStream output, object sizeCacheId)
      {
        if (GameId != null) {
          // In the protobuf wire format a tag is the field number shifted left three bits, or-ed
          // with the wire type. So field 1 length-delimited is (1 << 3) | 2 = 10, one byte; every
          // field number up to 15 fits in a single tag byte.
          output.WriteTag(1, WireType.LengthDelimited);
          output.WriteString(GameId);
        }
        if (AccessToken != null) {
          output.WriteTag(2, WireType.LengthDelimited);
          output.WriteString(AccessToken);
        }
        if (PartnerId != null) {
          output.WriteTag(3, WireType.LengthDelimited);
          output.WriteString(PartnerId);
        }
        if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
          foreach (string element in PlayerInsightSegments) {
            // Null entries are dropped silently. A list of "a", null, "b" encodes as two field-4
            // entries and decodes back as a two-item list.
            if (element != null) {
              output.WriteTag(4, WireType.LengthDelimited);
              output.WriteString(element);
            }
          }
        }
        if (ClientAPI != null) {
          output.WriteTag(5, WireType.LengthDelimited);
          output.WriteString(ClientAPI);
        }
        if (ClientInfo != null && ClientInfo.Count > 0) {
          foreach (global::PlayerIOClient.Internal.ApiChannel.KeyValue element in ClientInfo) {
            if (element != null) {
              output.WriteTag(6, WireType.LengthDelimited);
              output.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }

      /// <summary>
      /// Reads headers until ReadHeader reports no more input, so fields may arrive in any order. A
      /// scalar seen twice keeps its last value. A known field number with the wrong wire type
      /// throws InvalidWireTypeException naming the field instead of being skipped.
      /// </summary>
      public void Deserialize(ICodedInputStream input)
      {
        int fieldNumber;
        WireType wiretype;
        while (input.ReadHeader(out fieldNumber, out wiretype)) {
          switch (fieldNumber) {
            case 1: {
              if (wiretype == WireType.LengthDelimited) {
                GameId = input.ReadString();
              } else {
                throw new InvalidWireTypeException(1, "GameId");
              }
              break;
            }
            case 2: {
              if (wiretype == WireType.LengthDelimited) {
                AccessToken = input.ReadString();
              } else {
                throw new InvalidWireTypeException(2, "AccessToken");
              }
              break;
            }
            case 3: {
              if (wiretype == WireType.LengthDelimited) {
                PartnerId = input.ReadString();
              } else {
                throw new InvalidWireTypeException(3, "PartnerId");
              }
              break;
            }
            case 4: {
              if (wiretype == WireType.LengthDelimited) {
                // The list is created on first use and then appended to. Decoding into an instance
                // that already holds segments adds to them rather than replacing them.
                if (PlayerInsightSegments == null) {
                  PlayerInsightSegments = new global::System.Collections.Generic.List<string>();
                }
                PlayerInsightSegments.Add(input.ReadString());
              } else {
                throw new InvalidWireTypeException(4, "PlayerInsightSegments");
              }
              break;
            }
            case 5: {
              if (wiretype == WireType.LengthDelimited) {
                ClientAPI = input.ReadString();
              } else {
                throw new InvalidWireTypeException(5, "ClientAPI");
              }
              break;
            }
            case 6: {
              if (wiretype == WireType.LengthDelimited) {
                if (ClientInfo == null) {
                  ClientInfo = new global::System.Collections.Generic.List<global::PlayerIOClient.Internal.ApiChannel.KeyValue>();
                }
                // A fresh KeyValue is built for each occurrence and filled by ReadMessage, which
                // returns it for appending.
                ClientInfo.Add(input.ReadMessage(new global::PlayerIOClient.Internal.ApiChannel.KeyValue()));
              } else {
                throw new InvalidWireTypeException(6, "ClientInfo");
              }
              break;
            }
            default: {
              // Unknown field numbers are skipped according to their wire type, so a sender that
              // adds fields does not break decoding here.
              input.Skip(fieldNumber, wiretype);
              break;
            }
          }
        }
      }
      /// <summary>
      /// Returns the cached size when given the same sizeCacheId object again; the comparison is by
      /// reference. If a field changes after sizing under an id, sizing again under that id returns
      /// the old number, so use a new id object after any change.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        
        // Under protobuf encoding, GameId "abc" alone takes 1 tag byte, 1 length byte and 3 UTF-8
        // bytes, so this sum must reach 5 for that message.
        int size = 0;
        if (GameId != null) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(GameId);
        }
        if (AccessToken != null) {
          size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(AccessToken);
        }
        if (PartnerId != null) {
          size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(PartnerId);
        }
        if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
          foreach (string element in PlayerInsightSegments) {
            if (element != null) {
              size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(element);
            }
          }
        }
        if (ClientAPI != null) {
          size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(ClientAPI);
        }
        if (ClientInfo != null && ClientInfo.Count > 0) {
          foreach (global::PlayerIOClient.Internal.ApiChannel.KeyValue element in ClientInfo) {
            if (element != null) {
              // Nested sizes are computed under the same sizeCacheId, so a KeyValue already sized
              // in this pass is not counted again from scratch.
              size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        
        // The id and size are stored only after the full sum is done, so an exception part-way
        // through leaves the previous cache entry in place.
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }
  }
  public abstract partial class PlayerIOChannel
  {

    /// <summary>
    /// Reply to the OAuth sign-in. It carries a session token, a user id, display and redirect
    /// settings, the platform user id, a partner id and an optional nested insight state, as fields
    /// 1 to 7.
    /// </summary>
    public class FacebookOAuthConnectOutput : IMessage
    {
      /// <summary>
      /// Last id seen by CalculateSize and the size computed for it. cachedSizeId starts null, so
      /// CalculateSize(null) on a fresh instance matches at once and returns 0 without counting any
      /// field; ids must be non-null objects.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      private string token_;
      private string userId_;
      private bool showBranding_;
      private string gameFSRedirectMap_;
      private string facebookUserId_;
      private string partnerId_;
      private global::PlayerIOClient.Internal.ApiChannel.PlayerInsightState playerInsightState_;
      public string Token
      {
        get { return token_; }
        set
        {
          token_ = value;
        }
      }
      public string UserId
      {
        get { return userId_; }
        set
        {
          userId_ = value;
        }
      }
      /// <summary>
      /// Field 3, sent as a varint. False is never written, and a fresh instance decoded without
      /// field 3 stays false, so only true travels on the wire.
      /// </summary>
      public bool ShowBranding
      {
        get { return showBranding_; }
        set
        {
          showBranding_ = value;
        }
      }
      public string GameFSRedirectMap
      {
        get { return gameFSRedirectMap_; }
        set
        {
          gameFSRedirectMap_ = value;
        }
      }
      public string FacebookUserId
      {
        get { return facebookUserId_; }
        set
        {
          facebookUserId_ = value;
        }
      }
      public string PartnerId
      {
        get { return partnerId_; }
        set
        {
          partnerId_ = value;
        }
      }
      /// <summary>
      /// Nested message, field 7. Decoding replaces any earlier value with a newly read instance
      /// rather than merging into it.
      /// </summary>
      public global::PlayerIOClient.Internal.ApiChannel.PlayerInsightState PlayerInsightState
      {
        get { return playerInsightState_; }
        set
        {
          playerInsightState_ = value;
        }
      }
      public void Serialize(ICodedOutputStream output, object sizeCacheId)
      {
        if (Token != null) {
          output.WriteTag(1, WireType.LengthDelimited);
          output.WriteString(Token);
        }
        if (UserId != null) {
          output.WriteTag(2, WireType.LengthDelimited);
          output.WriteString(UserId);
        }
        if (ShowBranding) {
          // The tag for varint field 3 is (3 << 3) | 0 = 24, one byte, and the bool value takes
          // one more.
          output.WriteTag(3, WireType.Varint);
          output.WriteBool(ShowBranding);
        }
        if (GameFSRedirectMap != null) {
          output.WriteTag(4, WireType.LengthDelimited);
          output.WriteString(GameFSRedirectMap);
        }
        if (FacebookUserId != null) {
          output.WriteTag(5, WireType.LengthDelimited);
          output.WriteString(FacebookUserId);
        }
        if (PartnerId != null) {
          output.WriteTag(6, WireType.LengthDelimited);
          output.WriteString(PartnerId);
        }
        if (PlayerInsightState != null) {
          output.WriteTag(7, WireType.LengthDelimited);
          output.WriteMessage(PlayerInsightState, sizeCacheId);
        }
      }

      public void Deserialize(ICodedInputStream input)
      {
        int fieldNumber;
        WireType wiretype;
        while (input.ReadHeader(out fieldNumber, out wiretype)) {
          switch (fieldNumber) {
            case 1: {
              if (wiretype == WireType.LengthDelimited) {
                Token = input.ReadString();
              } else {
                throw new InvalidWireTypeException(1, "Token");
              }
              break;
            }
            case 2: {
              if (wiretype == WireType.LengthDelimited) {
                UserId = input.ReadString();
              } else {
                throw new InvalidWireTypeException(2, "UserId");
              }
              break;
            }
            case 3: {
              // ShowBranding must arrive as a varint; a length-delimited field 3 throws rather
              // than being read as text.
              if (wiretype == WireType.Varint) {
                ShowBranding = input.ReadBool();
              } else {
                throw new InvalidWireTypeException(3, "ShowBranding");
              }
              break;
            }
            case 4: {
              if (wiretype == WireType.LengthDelimited) {
                GameFSRedirectMap = input.ReadString();
              } else {
                throw new InvalidWireTypeException(4, "GameFSRedirectMap");
              }
              break;
            }
            case 5: {
              if (wiretype == WireType.LengthDelimited) {
                FacebookUserId = input.ReadString();
              } else {
                throw new InvalidWireTypeException(5, "FacebookUserId");
              }
              break;
            }
            case 6: {
              if (wiretype == WireType.LengthDelimited) {
                PartnerId = input.ReadString();
              } else {
                throw new InvalidWireTypeException(6, "PartnerId");
              }
              break;
            }
            case 7: {
              if (wiretype == WireType.LengthDelimited) {
                PlayerInsightState = input.ReadMessage(new global::PlayerIOClient.Internal.ApiChannel.PlayerInsightState());
              } else {
                throw new InvalidWireTypeException(7, "PlayerInsightState");
              }
              break;
            }
            default: {
              input.Skip(fieldNumber, wiretype);
              break;
            }
          }
        }
      }
      /// <summary>
      /// Follows the same caching rule as the args message. The ShowBranding term is added only
      /// when it is true, matching Serialize, which omits false.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        
        int size = 0;
        if (Token != null) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Token);
        }
        if (UserId != null) {
          size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(UserId);
        }
        if (ShowBranding) {
          size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(ShowBranding);
        }
        if (GameFSRedirectMap != null) {
          size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(GameFSRedirectMap);
        }
        if (FacebookUserId != null) {
          size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(FacebookUserId);
        }
        if (PartnerId != null) {
          size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetStringSize(PartnerId);
        }
        if (PlayerInsightState != null) {
          // The nested state is sized under the same id, matching the WriteMessage call in
          // Serialize.
          size += SizeCalculator.GetTagSize(7) + SizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);
        }
        
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Holds the request inputs as public fields, sends them as request 418, and turns the decoded
    /// FacebookOAuthConnectOutput into T through the subclass's Convert. Channel must be assigned
    /// before either call method runs.
    /// </summary>
    public abstract class FacebookOAuthConnectCall<T> {

      public global::PlayerIOClient.Internal.ApiChannel Channel;
      /// <summary>
      /// Set by CallAsync and never cleared in this class, so each instance accepts only one
      /// asynchronous call. Call neither checks nor sets it.
      /// </summary>
      bool callActive;
      Callback<T> onSuccess;
      public string GameId;
      public string AccessToken;
      public string PartnerId;
      public global::System.Collections.Generic.List<string> PlayerInsightSegments;
      public string ClientAPI;
      /// <summary>
      /// A plain string map. At call time Converter.Convert turns it into the args message's
      /// repeated KeyValue list.
      /// </summary>
      public global::System.Collections.Generic.Dictionary<string, string> ClientInfo;

      public abstract T Convert (FacebookOAuthConnectOutput output);

      /// <summary>
      /// Synchronous path. It builds a new args message from the current field values on every
      /// call, takes the decoded output that ApiChannel.Call returns, and converts it. Nothing here
      /// catches exceptions from the channel or from Convert.
      /// </summary>
      public T Call () {
        return Convert(Channel.Call<ApiChannel.FacebookOAuthConnectArgs, FacebookOAuthConnectOutput, PlayerIOError>(418, new ApiChannel.FacebookOAuthConnectArgs {
          GameId = GameId,
          AccessToken = AccessToken,
          PartnerId = PartnerId,
          PlayerInsightSegments = PlayerInsightSegments,
          ClientAPI = ClientAPI,
          ClientInfo = Converter.Convert(ClientInfo),
        }));
      }

      /// <summary>
      /// The guard runs before the request is built, so a second call on the same instance throws
      /// before anything is sent.
      /// </summary>
      public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
        if (callActive)
          throw new System.Exception("Caller already in use");
        callActive = true;
        // onSuccess is kept in a field because the channel calls back into Success rather than
        // into the caller's delegate. onError is handed straight to the channel.
        this.onSuccess = onSuccess;
        // Uses the same id, 418, and the same field mapping as Call, so both paths send identical
        // requests.
        Channel.Call<ApiChannel.FacebookOAuthConnectArgs, FacebookOAuthConnectOutput, PlayerIOError>(418, new ApiChannel.FacebookOAuthConnectArgs {
          GameId = GameId,
          AccessToken = AccessToken,
          PartnerId = PartnerId,
          PlayerInsightSegments = PlayerInsightSegments,
          ClientAPI = ClientAPI,
          ClientInfo = Converter.Convert(ClientInfo),
        }, new Callback<FacebookOAuthConnectOutput>(Success), onError);
      }

      /// <summary>
      /// Runs Convert before checking onSuccess, so the output is converted even when the caller
      /// passed a null success callback.
      /// </summary>
      void Success (FacebookOAuthConnectOutput output) {
        T result = Convert(output);
        if (onSuccess != null)
          onSuccess(result);
      }
    }

    /// <summary>
    /// Request for the Steam sign-in. Game id, Steam app id and session ticket are fields 1 to 3,
    /// and the segment list, client API string and client info list are fields 4 to 6, as in the
    /// OAuth args.
    /// </summary>
    public class SteamConnectArgs : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private string gameId_;
      /// <summary>
      /// Backing fields are spelled in lower case while the properties are SteamAppId and
      /// SteamSessionTicket.
      /// </summary>
      private string steamappid_;
      private string steamsessionticket_;
      private global::System.Collections.Generic.List<string> playerInsightSegments_;
      private string clientAPI_;
      private global::System.Collections.Generic.List<global::PlayerIOClient.Internal.ApiChannel.KeyValue> clientInfo_;
      public string GameId
      {
        get { return gameId_; }
        set
        {
          gameId_ = value;
        }
      }
      public string SteamAppId
      {
        get { return steamappid_; }
        set
        {
          steamappid_ = value;
        }
      }
      public string SteamSessionTicket
      {
        get { return steamsessionticket_; }
        set
        {
          steamsessionticket_ = value;
        }
      }
      public global::System.Collections.Generic.List<string> PlayerInsightSegments
      {
        get { return playerInsightSegments_; }
        set
        {
          playerInsightSegments_ = value;
        }
      }
      public string ClientAPI
      {
        get { return clientAPI_; }
        set
        {
          clientAPI_ = value;
        }
      }
      public global::System.Collections.Generic.List<global::PlayerIOClient.Internal.ApiChannel.KeyValue> ClientInfo
      {
        get { return clientInfo_; }
        set
        {
          clientInfo_ = value;
        }
      }
      public void Serialize(ICodedOutputStream output, object sizeCacheId)
      {
        if (GameId != null) {
          output.WriteTag(1, WireType.LengthDelimited);
          output.WriteString(GameId);
        }
        if (SteamAppId != null) {
          output.WriteTag(2, WireType.LengthDelimited);
          output.WriteString(SteamAppId);
        }
        if (SteamSessionTicket != null) {
          output.WriteTag(3, WireType.LengthDelimited);
          output.WriteString(SteamSessionTicket);
        }
        // The two lists are read through their backing fields while the scalars go through
        // properties. The accessors add no logic, so both routes see the same references.
        if (playerInsightSegments_ != null && playerInsightSegments_.Count > 0) {
          foreach (string element in playerInsightSegments_) {
            if (element != null) {
              output.WriteTag(4, WireType.LengthDelimited);
              output.WriteString(element);
            }
          }
        }
        if (ClientAPI != null) {
          output.WriteTag(5, WireType.LengthDelimited);
          output.WriteString(ClientAPI);
        }
        if (clientInfo_ != null && clientInfo_.Count > 0) {
          foreach (global::PlayerIOClient.Internal.ApiChannel.KeyValue element in clientInfo_) {
            if (element != null) {
              output.WriteTag(6, WireType.LengthDelimited);
              output.WriteMessage(element, sizeCacheId);
            }
          }
        }
      }

      public void Deserialize(ICodedInputStream input)
      {
        int fieldNumber;
        WireType wiretype;
        // Same decoding rules as the OAuth args: any order, last scalar wins, and repeated fields
        // append.
        while (input.ReadHeader(out fieldNumber, out wiretype)) {
          switch (fieldNumber) {
            case 1: {
              if (wiretype == WireType.LengthDelimited) {
                GameId = input.ReadString();
              } else {
                throw new InvalidWireTypeException(1, "GameId");
              }
              break;
            }
            case 2: {
              if (wiretype == WireType.LengthDelimited) {
                SteamAppId = input.ReadString();
              } else {
                throw new InvalidWireTypeException(2, "SteamAppId");
              }
              break;
            }
            case 3: {
              if (wiretype == WireType.LengthDelimited) {
                SteamSessionTicket = input.ReadString();
              } else {
                throw new InvalidWireTypeException(3, "SteamSessionTicket");
              }
              break;
            }
            case 4: {
              if (wiretype == WireType.LengthDelimited) {
                if (playerInsightSegments_ == null) {
                  playerInsightSegments_ = new global::System.Collections.Generic.List<string>();
                }
                playerInsightSegments_.Add(input.ReadString());
              } else {
                throw new InvalidWireTypeException(4, "PlayerInsightSegments");
              }
              break;
            }
            case 5: {
              if (wiretype == WireType.LengthDelimited) {
                ClientAPI = input.ReadString();
              } else {
                throw new InvalidWireTypeException(5, "ClientAPI");
              }
              break;
            }
            case 6: {
              if (wiretype == WireType.LengthDelimited) {
                if (clientInfo_ == null) {
                  clientInfo_ = new global::System.Collections.Generic.List<global::PlayerIOClient.Internal.ApiChannel.KeyValue>();
                }
                clientInfo_.Add(input.ReadMessage(new global::PlayerIOClient.Internal.ApiChannel.KeyValue()));
              } else {
                throw new InvalidWireTypeException(6, "ClientInfo");
              }
              break;
            }
            default: {
              input.Skip(fieldNumber, wiretype);
              break;
            }
          }
        }
      }
      /// <summary>
      /// Mirrors Serialize term by term. A change to one method needs the same change to the other.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        
        int size = 0;
        if (GameId != null) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(GameId);
        }
        if (SteamAppId != null) {
          size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(SteamAppId);
        }
        if (SteamSessionTicket != null) {
          size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(SteamSessionTicket);
        }
        if (playerInsightSegments_ != null && playerInsightSegments_.Count > 0) {
          foreach (string element in playerInsightSegments_) {
            if (element != null) {
              size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(element);
            }
          }
        }
        if (ClientAPI != null) {
          size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(ClientAPI);
        }
        if (clientInfo_ != null && clientInfo_.Count > 0) {
          foreach (global::PlayerIOClient.Internal.ApiChannel.KeyValue element in clientInfo_) {
            if (element != null) {
              size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Reply to the Steam sign-in. It has the same layout as the OAuth output but without the
    /// platform user id, so PartnerId is field 5 and PlayerInsightState is field 6 here, against 6
    /// and 7 in the OAuth reply. Field numbers must not be reused across the two.
    /// </summary>
    public class SteamConnectOutput : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private string token_;
      private string userId_;
      private bool showBranding_;
      private string gameFSRedirectMap_;
      private string partnerId_;
      private global::PlayerIOClient.Internal.ApiChannel.PlayerInsightState playerInsightState_;
      public string Token
      {
        get { return token_; }
        set
        {
          token_ = value;
        }
      }
      public string UserId
      {
        get { return userId_; }
        set
        {
          userId_ = value;
        }
      }
      public bool ShowBranding
      {
        get { return showBranding_; }
        set
        {
          showBranding_ = value;
        }
      }
      public string GameFSRedirectMap
      {
        get { return gameFSRedirectMap_; }
        set
        {
          gameFSRedirectMap_ = value;
        }
      }
      public string PartnerId
      {
        get { return partnerId_; }
        set
        {
          partnerId_ = value;
        }
      }
      public global::PlayerIOClient.Internal.ApiChannel.PlayerInsightState PlayerInsightState
      {
        get { return playerInsightState_; }
        set
        {
          playerInsightState_ = value;
        }
      }
      public void Serialize(ICodedOutputStream output, object sizeCacheId)
      {
        if (Token != null) {
          output.WriteTag(1, WireType.LengthDelimited);
          output.WriteString(Token);
        }
        if (UserId != null) {
          output.WriteTag(2, WireType.LengthDelimited);
          output.WriteString(UserId);
        }
        if (ShowBranding) {
          output.WriteTag(3, WireType.Varint);
          output.WriteBool(ShowBranding);
        }
        if (GameFSRedirectMap != null) {
          output.WriteTag(4, WireType.LengthDelimited);
          output.WriteString(GameFSRedirectMap);
        }
        if (PartnerId != null) {
          output.WriteTag(5, WireType.LengthDelimited);
          output.WriteString(PartnerId);
        }
        // Presence is tested on the backing field and the value is written through the property;
        // both refer to the same object.
        if (playerInsightState_ != null) {
          output.WriteTag(6, WireType.LengthDelimited);
          output.WriteMessage(PlayerInsightState, sizeCacheId);
        }
      }

      public void Deserialize(ICodedInputStream input)
      {
        int fieldNumber;
        WireType wiretype;
        while (input.ReadHeader(out fieldNumber, out wiretype)) {
          switch (fieldNumber) {
            case 1: {
              if (wiretype == WireType.LengthDelimited) {
                Token = input.ReadString();
              } else {
                throw new InvalidWireTypeException(1, "Token");
              }
              break;
            }
            case 2: {
              if (wiretype == WireType.LengthDelimited) {
                UserId = input.ReadString();
              } else {
                throw new InvalidWireTypeException(2, "UserId");
              }
              break;
            }
            case 3: {
              if (wiretype == WireType.Varint) {
                ShowBranding = input.ReadBool();
              } else {
                throw new InvalidWireTypeException(3, "ShowBranding");
              }
              break;
            }
            case 4: {
              if (wiretype == WireType.LengthDelimited) {
                GameFSRedirectMap = input.ReadString();
              } else {
                throw new InvalidWireTypeException(4, "GameFSRedirectMap");
              }
              break;
            }
            case 5: {
              if (wiretype == WireType.LengthDelimited) {
                PartnerId = input.ReadString();
              } else {
                throw new InvalidWireTypeException(5, "PartnerId");
              }
              break;
            }
            case 6: {
              if (wiretype == WireType.LengthDelimited) {
                PlayerInsightState = input.ReadMessage(new global::PlayerIOClient.Internal.ApiChannel.PlayerInsightState());
              } else {
                throw new InvalidWireTypeException(6, "PlayerInsightState");
              }
              break;
            }
            default: {
              input.Skip(fieldNumber, wiretype);
              break;
            }
          }
        }
      }
      /// <summary>
      /// With only ShowBranding set to true, this returns 1 tag byte plus 1 value byte = 2 under
      /// protobuf varint encoding. With every field null and ShowBranding false, it returns 0.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (cachedSizeId == sizeCacheId) {
          return cachedSize;
        }
        
        int size = 0;
        if (Token != null) {
          size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Token);
        }
        if (UserId != null) {
          size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(UserId);
        }
        if (ShowBranding) {
          size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(ShowBranding);
        }
        if (GameFSRedirectMap != null) {
          size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(GameFSRedirectMap);
        }
        if (PartnerId != null) {
          size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(PartnerId);
        }
        if (playerInsightState_ != null) {
          size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);
        }
        
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Same one-shot asynchronous pattern as the OAuth call class, but it sends request 421 with a
    /// SteamConnectArgs message.
    /// </summary>
    public abstract class SteamConnectCall<T> {

      public global::PlayerIOClient.Internal.ApiChannel Channel;
      /// <summary>
      /// Never cleared here, so a second CallAsync on the same instance throws "Caller already in
      /// use".
      /// </summary>
      bool callActive;
      Callback<T> onSuccess;
      public string GameId;
      public string SteamAppId;
      public string SteamSessionTicket;
      public global::System.Collections.Generic.List<string> PlayerInsightSegments;
      public string ClientAPI;
      public global::System.Collections.Generic.Dictionary<string, string> ClientInfo;

      public abstract T Convert (SteamConnectOutput output);

      /// <summary>
      /// Converter.Convert runs on every call, so changes made to ClientInfo between calls are
      /// picked up. The segment list is passed by reference, not copied.
      /// </summary>
      public T Call () {
        return Convert(Channel.Call<SteamConnectArgs, SteamConnectOutput, PlayerIOError>(421, new SteamConnectArgs {
          GameId = GameId,
          SteamAppId = SteamAppId,
          SteamSessionTicket = SteamSessionTicket,
          PlayerInsightSegments = PlayerInsightSegments,
          ClientAPI = ClientAPI,
          ClientInfo = Converter.Convert(ClientInfo),
        }));
      }

      /// <summary>
      /// Each instance can start at most one asynchronous request. Create a new instance for each
      /// sign-in attempt that uses this path.
      /// </summary>
      public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
        if (callActive)
          throw new System.Exception("Caller already in use");
        callActive = true;
        this.onSuccess = onSuccess;
        Channel.Call<SteamConnectArgs, SteamConnectOutput, PlayerIOError>(421, new SteamConnectArgs {
          GameId = GameId,
          SteamAppId = SteamAppId,
          SteamSessionTicket = SteamSessionTicket,
          PlayerInsightSegments = PlayerInsightSegments,
          ClientAPI = ClientAPI,
          ClientInfo = Converter.Convert(ClientInfo),
        }, new Callback<SteamConnectOutput>(Success), onError);
      }

      /// <summary>
      /// Converts first, then invokes the stored success callback only if one was given. Errors
      /// reach the caller only through the onError delegate passed to the channel.
      /// </summary>
      void Success (SteamConnectOutput output) {
        T result = Convert(output);
        if (onSuccess != null)
          onSuccess(result);
      }
    }

  }
  public abstract partial class SolroTia
  {
    public partial class GetPayVaultBalanceRequest : IMessage
    {
      /// <summary>
      /// Private field names do not match the property names: ClusterAccessKey is stored in id_,
      /// IsDevelopmentServer in active_, Ports in codes_, MachineName in label_, Version in
      /// description_, MachineId in source_ and os in target_.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      private string id_;
      private bool active_;
      private global::System.Collections.Generic.List<int> codes_;
      private string label_;
      private string description_;
      private string source_;
      private string target_;
      private string cpu_;
      /// <summary>
      /// Hardware counts are held as uint, so they cannot hold negative values.
      /// </summary>
      private uint cpuCores_;
      private uint cpuLogicalCores_;
      private uint cpuAddressWidth_;
      private uint cpuMaxClockSpeed_;
      private uint ramMegabytes_;
      private uint ramSpeed_;
      public string ClusterAccessKey
      {
        get { return id_; }
        set
        {
          id_ = value;
        }
      }
      public bool IsDevelopmentServer
      {
        get { return active_; }
        set
        {
          active_ = value;
        }
      }
      /// <summary>
      /// The setter stores the caller's list reference, so later edits to that list show through
      /// this property.
      /// </summary>
      public global::System.Collections.Generic.List<int> Ports
      {
        get { return codes_; }
        set
        {
          codes_ = value;
        }
      }
      public string MachineName
      {
        get { return label_; }
        set
        {
          label_ = value;
        }
      }
      public string Version
      {
        get { return description_; }
        set
        {
          description_ = value;
        }
      }
      public string MachineId
      {
        get { return source_; }
        set
        {
          source_ = value;
        }
      }
      /// <summary>
      /// The lower-case name is used as it stands. Reads and writes go to target_.
      /// </summary>
      public string os
      {
        get { return target_; }
        set
        {
          target_ = value;
        }
      }
    }

    #endregion
  }
}
