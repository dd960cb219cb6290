/*
 * Defines protocol-buffer style messages and request wrappers used over an ApiChannel. These cover
 * a registration error result, argument and output pairs with callers for simple registration,
 * password recovery, game auth token connect and captcha fetching, and the start of the Facebook
 * OAuth connect arguments. Each message implements IProtoMessage through three methods that must
 * agree: Serialize writes only fields that differ from their default, CalculateSize adds up those
 * same fields and caches the total against a size-cache id object, and Deserialize reads tags in
 * any order and skips unknown ones. Each caller copies its public fields into a fresh Args object
 * and hands it to Channel.Call with a fixed integer. On success it either passes the decoded
 * Output to Convert or, for password recovery, only signals completion. Nested messages receive
 * the caller's sizeCacheId, so one id object is shared by a whole message tree during a size and
 * write pass.
 */
namespace PlayerIOClient.Internal
{
    public abstract partial class ApiChannel {
        public partial class RegistrationErrorOutput : IProtoMessage {
            /// <summary>
            /// RegistrationErrorOutput carries six optional fields on tags 1 to 6: ErrorCode as a
            /// varint, then strings for the general message and for username, password, email and
            /// captcha errors. EmailError travels on tag 5. Null means absent and is not written,
            /// while an empty string is not null and is still sent as a tag 5 entry.
            /// </summary>
            public string EmailError {
                get {
                    return emailError;
                }
                set {
                    emailError = value;
                }
            }
            /// <summary>
            /// Carried on tag 6 with the same null-means-absent rule as EmailError.
            /// </summary>
            public string CaptchaError {
                get {
                    return captchaError;
                }
                set {
                    captchaError = value;
                }
            }
            /// <summary>
            /// Writes fields in ascending tag order, each as a tag followed by its value, and
            /// leaves out any field still at its default. For example, ErrorCode 0 with only
            /// Message set writes just tag 2 and the string. sizeCacheId goes unused because no
            /// field here is a nested message.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                // A zero ErrorCode is never written, so a receiver cannot tell zero from absent.
                // When tag 1 is missing, Deserialize leaves ErrorCode as it was.
                if (ErrorCode != 0) {
                    writer.WriteTag(1, ProtoWireType.Varint);
                    writer.WriteInt32(ErrorCode);
                }
                if (Message != null) {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(Message);
                }
                if (UsernameError != null) {
                    writer.WriteTag(3, ProtoWireType.LengthDelimited);
                    writer.WriteString(UsernameError);
                }
                if (PasswordError != null) {
                    writer.WriteTag(4, ProtoWireType.LengthDelimited);
                    writer.WriteString(PasswordError);
                }
                if (EmailError != null) {
                    writer.WriteTag(5, ProtoWireType.LengthDelimited);
                    writer.WriteString(EmailError);
                }
                if (CaptchaError != null) {
                    writer.WriteTag(6, ProtoWireType.LengthDelimited);
                    writer.WriteString(CaptchaError);
                }
            }
            /// <summary>
            /// Reads until the reader reports no further header. A known tag with an unexpected
            /// wire type throws InvalidWireType carrying the tag and field name. Unknown tags are
            /// skipped, so input with extra fields still decodes.
            /// </summary>
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                // Fields may arrive in any order. Each case assigns straight to its property, so
                // if a tag appears twice the later value wins, and a tag that never appears leaves
                // its property unchanged by this call.
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            // ErrorCode must arrive as a varint. Any other wire type for tag 1
                            // stops decoding with an exception, and fields already read before
                            // that point stay assigned.
                            if (type == ProtoWireType.Varint) {
                                ErrorCode = reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "ErrorCode");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.LengthDelimited) {
                                Message = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "Message");
                            }
                            break;
                        }
                        case 3: {
                            if (type == ProtoWireType.LengthDelimited) {
                                UsernameError = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "UsernameError");
                            }
                            break;
                        }
                        case 4: {
                            if (type == ProtoWireType.LengthDelimited) {
                                PasswordError = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(4, "PasswordError");
                            }
                            break;
                        }
                        case 5: {
                            if (type == ProtoWireType.LengthDelimited) {
                                EmailError = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(5, "EmailError");
                            }
                            break;
                        }
                        case 6: {
                            if (type == ProtoWireType.LengthDelimited) {
                                CaptchaError = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(6, "CaptchaError");
                            }
                            break;
                        }
                        default: {
                            reader.Skip(tag, type);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the encoded byte count of exactly the fields Serialize would write, without
            /// writing anything.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // object == compares references, so the cached total is reused only when the very
                // same id object is passed again. Changing a field and then asking again with that
                // same id returns the old total; only a different id object forces a fresh count.
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                // The presence tests here must match Serialize exactly, or the computed size will
                // disagree with the bytes written. Example: with only ErrorCode set, size is
                // GetTagSize(1) + GetInt32Size(ErrorCode).
                int size = 0;
                if (ErrorCode != 0) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetInt32Size(ErrorCode);
                }
                if (Message != null) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(Message);
                }
                if (UsernameError != null) {
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetStringSize(UsernameError);
                }
                if (PasswordError != null) {
                    size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(PasswordError);
                }
                if (EmailError != null) {
                    size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(EmailError);
                }
                if (CaptchaError != null) {
                    size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetStringSize(CaptchaError);
                }
                // The id is stored with the total so the next call with the same id object returns
                // at once.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Sends SimpleRegisterArgs and expects SimpleRegisterOutput. Subclasses turn the response into T
        /// through Convert. Failures arrive as PlayerIORegistrationError rather than the
        /// PlayerIOError used by the other wrappers here.
        /// </summary>
        public abstract class SimpleRegisterCaller<T> {
            /// <summary>
            /// Must be assigned before Call or CallAsync, because both dereference it directly.
            /// </summary>
            public ApiChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and not cleared anywhere in this class, so a second
            /// CallAsync on the same instance throws. Call neither reads nor sets it.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// Holds the callback from CallAsync until success runs. It may be null, in which case
            /// the response is still converted and the result dropped.
            /// </summary>
            private Callback<T> onSuccess;
            /// <summary>
            /// GameId through CaptchaValue are read into the matching SimpleRegisterArgs properties
            /// when the request is built. Values assigned after the call starts do not affect that
            /// request.
            /// </summary>
            public string GameId;
            public string Username;
            public string Password;
            public string Email;
            public string CaptchaKey;
            public string CaptchaValue;
            /// <summary>
            /// Passed through Converter.Convert when the request is built. The dictionary itself
            /// is never placed in the message.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> ExtraData;
            public string PartnerId;
            /// <summary>
            /// Assigned to the request as the same list reference with no conversion, unlike the
            /// two dictionaries.
            /// </summary>
            public System.Collections.Generic.List<string> PlayerInsightSegments;
            public string ClientAPI;
            /// <summary>
            /// Converted with Converter.Convert, like ExtraData, before being placed on the
            /// request.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> ClientInfo;
            
            /// <summary>
            /// Called for every successful response, from both Call and success. It receives the
            /// decoded SimpleRegisterOutput and produces T.
            /// </summary>
            public abstract T Convert(SimpleRegisterOutput output);
            /// <summary>
            /// Blocking path: the Channel.Call overload without callbacks returns the decoded
            /// SimpleRegisterOutput, which goes straight to Convert and is returned.
            /// PlayerIORegistrationError is given as the error type for this request.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<SimpleRegisterArgs, SimpleRegisterOutput, PlayerIORegistrationError>(403, new SimpleRegisterArgs() {
                                    GameId = GameId,
                                    Username = Username,
                                    Password = Password,
                                    Email = Email,
                                    CaptchaKey = CaptchaKey,
                                    CaptchaValue = CaptchaValue,
                                    ExtraData = Converter.Convert(ExtraData),
                                    PartnerId = PartnerId,
                                    PlayerInsightSegments = PlayerInsightSegments,
                                    ClientAPI = ClientAPI,
                                    ClientInfo = Converter.Convert(ClientInfo)}));
            }
            
            /// <summary>
            /// Asynchronous path. The request is built the same way as in Call, but the response
            /// goes to the private success method, which converts it before invoking onSuccess.
            /// Errors go directly to onError as PlayerIORegistrationError without passing through
            /// this class.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIORegistrationError> onError)
            {
                // Only an unused caller may start a request; otherwise the exception below is
                // thrown before any request is built.
                if (!inUse) {
                    inUse = true;
                    // Stored before Channel.Call so the callback is already in place whenever the
                    // response is delivered.
                    this.onSuccess = onSuccess;
                    // success is passed instead of onSuccess so the raw output is converted to T
                    // first.
                    Channel.Call<SimpleRegisterArgs, SimpleRegisterOutput, PlayerIORegistrationError>(403, new SimpleRegisterArgs() {
                                        GameId = GameId,
                                        Username = Username,
                                        Password = Password,
                                        Email = Email,
                                        CaptchaKey = CaptchaKey,
                                        CaptchaValue = CaptchaValue,
                                        ExtraData = Converter.Convert(ExtraData),
                                        PartnerId = PartnerId,
                                        PlayerInsightSegments = PlayerInsightSegments,
                                        ClientAPI = ClientAPI,
                                        ClientInfo = Converter.Convert(ClientInfo)}, success, onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// Convert runs even when onSuccess is null, so whatever a subclass does in Convert
            /// still happens.
            /// </summary>
            private void success(SimpleRegisterOutput output)
            {
                T retval = Convert(output);
                if (onSuccess != null) {
                    onSuccess(retval);
                }
            }
        }
        /// <summary>
        /// Request with two optional strings: GameId on tag 1 and UsernameOrEmail on tag 2.
        /// </summary>
        public class SimpleRecoverPasswordArgs : IProtoMessage {
            /// <summary>
            /// Size cache pair: cachedSizeId is the id object the last CalculateSize ran with, and
            /// cachedSize is that run's result.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string gameId;
            private string usernameOrEmail;
            public string GameId {
                get {
                    return gameId;
                }
                set {
                    gameId = value;
                }
            }
            public string UsernameOrEmail {
                get {
                    return usernameOrEmail;
                }
                set {
                    usernameOrEmail = value;
                }
            }
            /// <summary>
            /// Each string is written only when not null; an empty string is still written.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (GameId != null) {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if (UsernameOrEmail != null) {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(UsernameOrEmail);
                }
            }
            /// <summary>
            /// Follows the same rules as the other Deserialize methods: a later duplicate
            /// overwrites, a wrong wire type throws, and unknown tags are skipped.
            /// </summary>
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            if (type == ProtoWireType.LengthDelimited) {
                                GameId = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "GameId");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.LengthDelimited) {
                                UsernameOrEmail = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "UsernameOrEmail");
                            }
                            break;
                        }
                        default: {
                            reader.Skip(tag, type);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Example: with GameId null and UsernameOrEmail set, the result is GetTagSize(2) +
            /// GetStringSize(UsernameOrEmail), matching the single field Serialize writes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (GameId != null) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(GameId);
                }
                if (UsernameOrEmail != null) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(UsernameOrEmail);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response with no fields. It serializes to nothing, sizes to 0 and skips every field it
        /// is given.
        /// </summary>
        public class SimpleRecoverPasswordOutput : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Writes nothing, which agrees with CalculateSize returning 0.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
            }
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                // Every field, whatever its tag or wire type, is skipped rather than rejected.
                while (reader.ReadHeader(out tag, out type)) {
                    reader.Skip(tag, type);
                }
            }
            /// <summary>
            /// The total is always 0. The cache check and store keep the same shape as the other
            /// messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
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
        /// Non-generic caller for password recovery. Success carries no value, so the callback is
        /// the argument-less Callback and there is no Convert step.
        /// </summary>
        public class SimpleRecoverPasswordCaller {
            public ApiChannel Channel;
            /// <summary>
            /// Same one-use rule as the other callers: set by CallAsync and not cleared here.
            /// </summary>
            private bool inUse;
            private Callback onSuccess;
            public string GameId;
            /// <summary>
            /// Copied into SimpleRecoverPasswordArgs together with GameId each time a request is
            /// built.
            /// </summary>
            public string UsernameOrEmail;
            
            /// <summary>
            /// Blocking call. The SimpleRecoverPasswordOutput response is discarded because it holds no fields,
            /// and inUse is not consulted.
            /// </summary>
            public void Call()
            {
                Channel.Call<SimpleRecoverPasswordArgs, SimpleRecoverPasswordOutput, PlayerIOError>(406, new SimpleRecoverPasswordArgs() {
                                    GameId = GameId,
                                    UsernameOrEmail = UsernameOrEmail});
            }
            
            /// <summary>
            /// Errors use plain PlayerIOError here. The response body is never examined; only the
            /// fact that success was reached matters.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // Registers the private success method so the empty output is dropped before
                    // the caller's parameterless callback runs.
                    Channel.Call<SimpleRecoverPasswordArgs, SimpleRecoverPasswordOutput, PlayerIOError>(406, new SimpleRecoverPasswordArgs() {
                                        GameId = GameId,
                                        UsernameOrEmail = UsernameOrEmail}, success, onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// output is ignored because it holds no data. A null onSuccess makes this method do
            /// nothing.
            /// </summary>
            private void success(SimpleRecoverPasswordOutput output)
            {
                if (onSuccess != null) {
                    onSuccess();
                }
            }
        }
        /// <summary>
        /// Request with game id, user id and auth token, repeated segment strings under tag 4,
        /// client API, and repeated KeyValue entries under tag 6.
        /// </summary>
        public class GameAuthTokenConnectArgs : IProtoMessage {
            /// <summary>
            /// Size cache pair, compared by reference against the id passed to CalculateSize.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string gameId;
            private string userId;
            private string gameAuthToken;
            /// <summary>
            /// Repeated string field: each non-null element becomes its own tag 4 entry.
            /// </summary>
            private System.Collections.Generic.List<string> playerInsightSegments;
            private string clientAPI;
            /// <summary>
            /// Repeated nested-message field: each non-null KeyValue becomes its own tag 6 entry.
            /// </summary>
            private System.Collections.Generic.List<ApiChannel.KeyValue> clientInfo;
            public string GameId {
                get {
                    return gameId;
                }
                set {
                    gameId = value;
                }
            }
            public string UserId {
                get {
                    return userId;
                }
                set {
                    userId = value;
                }
            }
            public string GameAuthToken {
                get {
                    return gameAuthToken;
                }
                set {
                    gameAuthToken = value;
                }
            }
            /// <summary>
            /// The setter stores the given list itself, not a copy. Later changes to that list show
            /// up in Serialize, and Deserialize appends decoded segments to it.
            /// </summary>
            public System.Collections.Generic.List<string> PlayerInsightSegments {
                get {
                    return playerInsightSegments;
                }
                set {
                    playerInsightSegments = value;
                }
            }
            public string ClientAPI {
                get {
                    return clientAPI;
                }
                set {
                    clientAPI = value;
                }
            }
            public System.Collections.Generic.List<ApiChannel.KeyValue> ClientInfo {
                get {
                    return clientInfo;
                }
                set {
                    clientInfo = value;
                }
            }
            /// <summary>
            /// Writes tags 1 to 6 in order. Scalar strings follow the null-means-absent rule, and
            /// the two lists are written one element at a time rather than as a single packed
            /// value.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (GameId != null) {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if (UserId != null) {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                if (GameAuthToken != null) {
                    writer.WriteTag(3, ProtoWireType.LengthDelimited);
                    writer.WriteString(GameAuthToken);
                }
                // A null or empty list writes nothing, and null elements are dropped. For example,
                // ["a", null, "b"] writes two tag 4 entries, so a decoder rebuilds a two-element
                // list, not three.
                if (PlayerInsightSegments != null && 0 < PlayerInsightSegments.Count) {
                    foreach (string element in PlayerInsightSegments) {
                        if (element != null) {
                            writer.WriteTag(4, ProtoWireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }
                if (ClientAPI != null) {
                    writer.WriteTag(5, ProtoWireType.LengthDelimited);
                    writer.WriteString(ClientAPI);
                }
                // The same sizeCacheId is handed to WriteMessage, so each nested KeyValue is
                // handled under the id used for this message.
                if (ClientInfo != null && 0 < ClientInfo.Count) {
                    foreach (ApiChannel.KeyValue element in ClientInfo) {
                        if (element != null) {
                            writer.WriteTag(6, ProtoWireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Tags 4 and 6 may occur many times. Each occurrence appends one element instead of
            /// replacing the field.
            /// </summary>
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            if (type == ProtoWireType.LengthDelimited) {
                                GameId = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "GameId");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.LengthDelimited) {
                                UserId = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "UserId");
                            }
                            break;
                        }
                        case 3: {
                            if (type == ProtoWireType.LengthDelimited) {
                                GameAuthToken = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "GameAuthToken");
                            }
                            break;
                        }
                        case 4: {
                            if (type == ProtoWireType.LengthDelimited) {
                                // The list is created only when the first tag 4 arrives. With no
                                // segments on the wire, the property stays null (or keeps any list
                                // it already had) rather than becoming empty. An existing list is
                                // appended to, not cleared.
                                if (PlayerInsightSegments == null) {
                                    PlayerInsightSegments = new System.Collections.Generic.List<string>();
                                }
                                PlayerInsightSegments.Add(reader.ReadString());
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(4, "PlayerInsightSegments");
                            }
                            break;
                        }
                        case 5: {
                            if (type == ProtoWireType.LengthDelimited) {
                                ClientAPI = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(5, "ClientAPI");
                            }
                            break;
                        }
                        case 6: {
                            if (type == ProtoWireType.LengthDelimited) {
                                if (ClientInfo == null) {
                                    ClientInfo = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                                }
                                // A fresh KeyValue is handed to ReadMessage for each entry,
                                // so entries never share an instance.
                                ClientInfo.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(6, "ClientInfo");
                            }
                            break;
                        }
                        default: {
                            reader.Skip(tag, type);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Repeated fields cost one tag per element. For example, ["a", "b"] adds 2 ×
            /// GetTagSize(4) plus each string's size, matching the two entries Serialize writes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (GameId != null) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(GameId);
                }
                if (UserId != null) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(UserId);
                }
                if (GameAuthToken != null) {
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetStringSize(GameAuthToken);
                }
                if (PlayerInsightSegments != null && 0 < PlayerInsightSegments.Count) {
                    foreach (string element in PlayerInsightSegments) {
                        if (element != null) {
                            size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(element);
                        }
                    }
                }
                if (ClientAPI != null) {
                    size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(ClientAPI);
                }
                // Each KeyValue is sized through GetMessageSize with the same sizeCacheId, so
                // nested sizes are keyed by the same id as this message's.
                if (ClientInfo != null && 0 < ClientInfo.Count) {
                    foreach (ApiChannel.KeyValue element in ClientInfo) {
                        if (element != null) {
                            size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                // The total depends on list contents, so elements added or removed after this
                // point are not reflected when the same id is passed again.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response with a token, user id, branding flag, redirect map string and an optional
        /// nested PlayerInsightState.
        /// </summary>
        public class GameAuthTokenConnectOutput : IProtoMessage {
            /// <summary>
            /// Size cache pair, compared by reference against the id passed to CalculateSize.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string token;
            private string userId;
            /// <summary>
            /// Bool field: false is the default and is never written, so only true travels on tag 3
            /// as a varint.
            /// </summary>
            private bool showBranding;
            private string gameFSRedirectMap;
            private ApiChannel.PlayerInsightState playerInsightState;
            public string Token {
                get {
                    return token;
                }
                set {
                    token = value;
                }
            }
            public string UserId {
                get {
                    return userId;
                }
                set {
                    userId = value;
                }
            }
            public bool ShowBranding {
                get {
                    return showBranding;
                }
                set {
                    showBranding = value;
                }
            }
            public string GameFSRedirectMap {
                get {
                    return gameFSRedirectMap;
                }
                set {
                    gameFSRedirectMap = value;
                }
            }
            public ApiChannel.PlayerInsightState PlayerInsightState {
                get {
                    return playerInsightState;
                }
                set {
                    playerInsightState = value;
                }
            }
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (Token != null) {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(Token);
                }
                if (UserId != null) {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                // false is skipped here exactly as CalculateSize skips it; only true adds tag 3.
                if (ShowBranding != false) {
                    writer.WriteTag(3, ProtoWireType.Varint);
                    writer.WriteBool(ShowBranding);
                }
                if (GameFSRedirectMap != null) {
                    writer.WriteTag(4, ProtoWireType.LengthDelimited);
                    writer.WriteString(GameFSRedirectMap);
                }
                // When PlayerInsightState is null, tag 5 is left out entirely. Otherwise it is
                // written as a nested message with this message's sizeCacheId.
                if (PlayerInsightState != null) {
                    writer.WriteTag(5, ProtoWireType.LengthDelimited);
                    writer.WriteMessage(PlayerInsightState, sizeCacheId);
                }
            }
            /// <summary>
            /// Reads five fields. Unlike the Args above, none is repeated, so each tag overwrites
            /// its property.
            /// </summary>
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            if (type == ProtoWireType.LengthDelimited) {
                                Token = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "Token");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.LengthDelimited) {
                                UserId = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "UserId");
                            }
                            break;
                        }
                        case 3: {
                            // Tag 3 is read as a bool only when its wire type is varint, matching
                            // how Serialize tags WriteBool's value.
                            if (type == ProtoWireType.Varint) {
                                ShowBranding = reader.ReadBool();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "ShowBranding");
                            }
                            break;
                        }
                        case 4: {
                            if (type == ProtoWireType.LengthDelimited) {
                                GameFSRedirectMap = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(4, "GameFSRedirectMap");
                            }
                            break;
                        }
                        case 5: {
                            if (type == ProtoWireType.LengthDelimited) {
                                // A new PlayerInsightState is read each time tag 5 appears, so a
                                // repeated tag 5 replaces the earlier state instead of merging
                                // into it.
                                PlayerInsightState = reader.ReadMessage<ApiChannel.PlayerInsightState>(new ApiChannel.PlayerInsightState());
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(5, "PlayerInsightState");
                            }
                            break;
                        }
                        default: {
                            reader.Skip(tag, type);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Example: with Token set, ShowBranding true and everything else null, the result is
            /// GetTagSize(1) + GetStringSize(Token) + GetTagSize(3) + GetBoolSize(true).
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (Token != null) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(Token);
                }
                if (UserId != null) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(UserId);
                }
                if (ShowBranding != false) {
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetBoolSize(ShowBranding);
                }
                if (GameFSRedirectMap != null) {
                    size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(GameFSRedirectMap);
                }
                if (PlayerInsightState != null) {
                    size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Sends GameAuthTokenConnectArgs and converts the GameAuthTokenConnectOutput response to T through Convert.
        /// </summary>
        public abstract class GameAuthTokenConnectCaller<T> {
            /// <summary>
            /// Must be set before either call method.
            /// </summary>
            public ApiChannel Channel;
            /// <summary>
            /// One-use flag for CallAsync, as in the other callers.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public string GameId;
            public string UserId;
            public string GameAuthToken;
            /// <summary>
            /// Passed to the request by reference, and the GameAuthTokenConnectArgs setter stores
            /// that same list.
            /// </summary>
            public System.Collections.Generic.List<string> PlayerInsightSegments;
            public string ClientAPI;
            /// <summary>
            /// Passed through Converter.Convert to fill ClientInfo, which holds a List of
            /// KeyValue.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> ClientInfo;
            
            /// <summary>
            /// Subclasses map the response's token, user id, branding flag, redirect map and
            /// insight state into T. It runs on both the blocking and the callback path.
            /// </summary>
            public abstract T Convert(GameAuthTokenConnectOutput output);
            /// <summary>
            /// Blocking request: the decoded output from Channel.Call is converted and returned,
            /// with errors typed as PlayerIOError.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<GameAuthTokenConnectArgs, GameAuthTokenConnectOutput, PlayerIOError>(412, new GameAuthTokenConnectArgs() {
                                    GameId = GameId,
                                    UserId = UserId,
                                    GameAuthToken = GameAuthToken,
                                    PlayerInsightSegments = PlayerInsightSegments,
                                    ClientAPI = ClientAPI,
                                    ClientInfo = Converter.Convert(ClientInfo)}));
            }
            
            /// <summary>
            /// Builds the same request as Call. A second use of the same instance throws instead of
            /// sending.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // success is registered so Convert runs before the user callback; onError is
                    // passed through unchanged.
                    Channel.Call<GameAuthTokenConnectArgs, GameAuthTokenConnectOutput, PlayerIOError>(412, new GameAuthTokenConnectArgs() {
                                        GameId = GameId,
                                        UserId = UserId,
                                        GameAuthToken = GameAuthToken,
                                        PlayerInsightSegments = PlayerInsightSegments,
                                        ClientAPI = ClientAPI,
                                        ClientInfo = Converter.Convert(ClientInfo)}, success, onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// Convert runs first, and its result is dropped when onSuccess is null.
            /// </summary>
            private void success(GameAuthTokenConnectOutput output)
            {
                T retval = Convert(output);
                if (onSuccess != null) {
                    onSuccess(retval);
                }
            }
        }
        /// <summary>
        /// Request with GameId on tag 1, and Width and Height as varints on tags 2 and 3.
        /// </summary>
        public class SimpleGetCaptchaArgs : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string gameId;
            private int width;
            private int height;
            public string GameId {
                get {
                    return gameId;
                }
                set {
                    gameId = value;
                }
            }
            public int Width {
                get {
                    return width;
                }
                set {
                    width = value;
                }
            }
            public int Height {
                get {
                    return height;
                }
                set {
                    height = value;
                }
            }
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (GameId != null) {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                // A zero dimension is not written, so on the wire 0 and unset look the same.
                // Example: Width 200 and Height 0 write tag 2 but not tag 3, plus tag 1 if GameId
                // is set.
                if (Width != 0) {
                    writer.WriteTag(2, ProtoWireType.Varint);
                    writer.WriteInt32(Width);
                }
                if (Height != 0) {
                    writer.WriteTag(3, ProtoWireType.Varint);
                    writer.WriteInt32(Height);
                }
            }
            /// <summary>
            /// Dimensions must arrive as varints; any other wire type for tag 2 or 3 throws.
            /// </summary>
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            if (type == ProtoWireType.LengthDelimited) {
                                GameId = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "GameId");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.Varint) {
                                Width = reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "Width");
                            }
                            break;
                        }
                        case 3: {
                            if (type == ProtoWireType.Varint) {
                                Height = reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "Height");
                            }
                            break;
                        }
                        default: {
                            reader.Skip(tag, type);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// The zero checks here must stay in step with those in Serialize, or the size will not
            /// match the written bytes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (GameId != null) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(GameId);
                }
                if (Width != 0) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetInt32Size(Width);
                }
                if (Height != 0) {
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetInt32Size(Height);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response with the captcha key on tag 1 and an image URL string on tag 2, both optional.
        /// </summary>
        public class SimpleGetCaptchaOutput : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string captchaKey;
            private string captchaImageUrl;
            public string CaptchaKey {
                get {
                    return captchaKey;
                }
                set {
                    captchaKey = value;
                }
            }
            public string CaptchaImageUrl {
                get {
                    return captchaImageUrl;
                }
                set {
                    captchaImageUrl = value;
                }
            }
            /// <summary>
            /// Both fields are length-delimited strings, and null ones are omitted.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (CaptchaKey != null) {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(CaptchaKey);
                }
                if (CaptchaImageUrl != null) {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(CaptchaImageUrl);
                }
            }
            /// <summary>
            /// A later duplicate overwrites the earlier value, and unknown tags are skipped.
            /// </summary>
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            if (type == ProtoWireType.LengthDelimited) {
                                CaptchaKey = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "CaptchaKey");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.LengthDelimited) {
                                CaptchaImageUrl = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "CaptchaImageUrl");
                            }
                            break;
                        }
                        default: {
                            reader.Skip(tag, type);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Example: with both strings set, the result is GetTagSize(1) +
            /// GetStringSize(CaptchaKey) + GetTagSize(2) + GetStringSize(CaptchaImageUrl).
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (CaptchaKey != null) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(CaptchaKey);
                }
                if (CaptchaImageUrl != null) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(CaptchaImageUrl);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Sends SimpleGetCaptchaArgs and converts the SimpleGetCaptchaOutput response to T. Width and Height are
        /// copied unchanged, so 0 is not sent.
        /// </summary>
        public abstract class SimpleGetCaptchaCaller<T> {
            /// <summary>
            /// Must be set before Call or CallAsync.
            /// </summary>
            public ApiChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string GameId;
            /// <summary>
            /// Copied into the request as is. Any non-zero value, including a negative one, passes
            /// the Serialize check and is sent.
            /// </summary>
            public int Width;
            public int Height;
            
            /// <summary>
            /// Subclasses turn the returned key and image URL into T.
            /// </summary>
            public abstract T Convert(SimpleGetCaptchaOutput output);
            /// <summary>
            /// Blocking request: converts and returns the decoded SimpleGetCaptchaOutput, with
            /// errors typed as PlayerIOError.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<SimpleGetCaptchaArgs, SimpleGetCaptchaOutput, PlayerIOError>(415, new SimpleGetCaptchaArgs() {
                                    GameId = GameId,
                                    Width = Width,
                                    Height = Height}));
            }
            
            /// <summary>
            /// Same one-use rule as the other callers. The callback path runs through success so
            /// Convert is applied first.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<SimpleGetCaptchaArgs, SimpleGetCaptchaOutput, PlayerIOError>(415, new SimpleGetCaptchaArgs() {
                                        GameId = GameId,
                                        Width = Width,
                                        Height = Height}, success, onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// Convert is called even if no success callback was given.
            /// </summary>
            private void success(SimpleGetCaptchaOutput output)
            {
                T retval = Convert(output);
                if (onSuccess != null) {
                    onSuccess(retval);
                }
            }
        }
    
        public partial class FacebookOAuthConnectArgs : IProtoMessage {
            /// <summary>
            /// FacebookOAuthConnectArgs holds game id, access token, partner id, a segment list,
            /// client API and a KeyValue list in private fields behind properties. This pair is its
            /// size cache, compared by reference against the given id.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string gameId;
            private string accessToken;
            private string partnerId;
            /// <summary>
            /// The lists use the same element types as GameAuthTokenConnectArgs: plain strings for
            /// segments and KeyValue entries for client info.
            /// </summary>
            private System.Collections.Generic.List<string> playerInsightSegments;
            private string clientAPI;
            private System.Collections.Generic.List<ApiChannel.KeyValue> clientInfo;
            /// <summary>
            /// A plain get/set pair over gameId with no checks, so null is accepted.
            /// </summary>
            public string GameId {
                get {
                    return gameId;
                }
                set {
                    gameId = value;
                }
            }
        }
    }
}
