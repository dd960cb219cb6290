namespace PlayerIOClient.Internal
{
    public abstract partial class ApiChannel {
        public partial class RegistrationErrorOutput : IProtoMessage {
            /// <summary>
            /// Written under tag 5. A wire-type mismatch on decode is reported as EmailError.
            /// </summary>
            public string identifier574 {
                get {
                    return emailError;
                }
                set {
                    emailError = value;
                }
            }
            /// <summary>
            /// Written under tag 6. A wire-type mismatch on decode is reported as CaptchaError.
            /// </summary>
            public string identifier575 {
                get {
                    return captchaError;
                }
                set {
                    captchaError = value;
                }
            }
            /// <summary>
            /// Fields go out in ascending tag order and only when set. A zero error code or a null
            /// string is left off the wire, but an empty string is still written.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (identifier570 != 0) {
                    writer.WriteTag(1, ProtoWireType.Varint);
                    writer.WriteInt32(identifier570);
                }
                if (identifier571 != null) {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier571);
                }
                if (identifier572 != null) {
                    writer.WriteTag(3, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier572);
                }
                if (identifier573 != null) {
                    writer.WriteTag(4, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier573);
                }
                if (identifier574 != null) {
                    writer.WriteTag(5, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier574);
                }
                if (identifier575 != null) {
                    writer.WriteTag(6, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier575);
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
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            if (type == ProtoWireType.Varint) {
                                // If a tag appears more than once, each read overwrites the last,
                                // so the final occurrence wins.
                                identifier570 = reader.ReadInt32();
                            }
                            else
                            {
                                // The exception names the field by its wire name rather than its
                                // property name.
                                throw new ProtoException.InvalidWireType(1, "ErrorCode");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier571 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "Message");
                            }
                            break;
                        }
                        case 3: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier572 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "UsernameError");
                            }
                            break;
                        }
                        case 4: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier573 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(4, "PasswordError");
                            }
                            break;
                        }
                        case 5: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier574 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(5, "EmailError");
                            }
                            break;
                        }
                        case 6: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier575 = reader.ReadString();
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
            /// Caches by reference identity of sizeCacheId. A second call with the same object
            /// returns the stored size without reading the fields again. Changing a field and then
            /// reusing the same id therefore returns a stale size, so pass a new object for each
            /// serialization pass.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                // The presence tests here must match Serialize exactly, or the computed size will
                // disagree with the bytes written. Example: with only identifier570 set, size is
                // GetTagSize(1) + GetInt32Size(identifier570).
                int size = 0;
                if (identifier570 != 0) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetInt32Size(identifier570);
                }
                if (identifier571 != null) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(identifier571);
                }
                if (identifier572 != null) {
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetStringSize(identifier572);
                }
                if (identifier573 != null) {
                    size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(identifier573);
                }
                if (identifier574 != null) {
                    size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(identifier574);
                }
                if (identifier575 != null) {
                    size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetStringSize(identifier575);
                }
                // The id is recorded only after the whole sum is done, so a throw midway leaves
                // the previous cache in place.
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
            public ApiChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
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
            /// Assigned by reference into the request, so the message and this field share one
            /// list.
            /// </summary>
            public System.Collections.Generic.List<string> PlayerInsightSegments;
            public string ClientAPI;
            public System.Collections.Generic.Dictionary<string, string> ClientInfo;
            
            /// <summary>
            /// Called for every successful response, from both Call and success. It receives the
            /// decoded SimpleRegisterOutput and produces T.
            /// </summary>
            public abstract T Convert(SimpleRegisterOutput output);
            /// <summary>
            /// Blocking path. It neither reads nor sets inUse, so it can run any number of times,
            /// even while a CallAsync is pending.
            /// </summary>
            public T Call()
            {
                // The request is rebuilt from the public fields on every call, so edits made
                // between calls are picked up.
                return Convert(Channel.Call<SimpleRegisterArgs, SimpleRegisterOutput, PlayerIORegistrationError>(403, new SimpleRegisterArgs() {
                                    identifier551 = GameId,
                                    identifier552 = Username,
                                    identifier553 = Password,
                                    identifier554 = Email,
                                    identifier555 = CaptchaKey,
                                    identifier556 = CaptchaValue,
                                    identifier557 = Converter.Convert(ExtraData),
                                    identifier558 = PartnerId,
                                    identifier559 = PlayerInsightSegments,
                                    identifier560 = ClientAPI,
                                    identifier561 = Converter.Convert(ClientInfo)}));
            }
            
            /// <summary>
            /// Allows one asynchronous call per instance. inUse is set before sending and nothing
            /// in this class clears it, so a second CallAsync throws even after the first has
            /// finished.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIORegistrationError> onError)
            {
                if (!inUse) {
                    inUse = true;
                    // Stored before Channel.Call, so it is already in place if the channel reports
                    // success before returning.
                    this.onSuccess = onSuccess;
                    Channel.Call<SimpleRegisterArgs, SimpleRegisterOutput, PlayerIORegistrationError>(403, new SimpleRegisterArgs() {
                                        identifier551 = GameId,
                                        identifier552 = Username,
                                        identifier553 = Password,
                                        identifier554 = Email,
                                        identifier555 = CaptchaKey,
                                        identifier556 = CaptchaValue,
                                        identifier557 = Converter.Convert(ExtraData),
                                        identifier558 = PartnerId,
                                        identifier559 = PlayerInsightSegments,
                                        identifier560 = ClientAPI,
                                        identifier561 = Converter.Convert(ClientInfo)}, success, onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// Convert runs even when no success callback was given. A null onSuccess just drops
            /// the converted result.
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
        /// Request holding a game id under tag 1 and a username-or-email string under tag 2.
        /// </summary>
        public class SimpleRecoverPasswordArgs : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string gameId;
            private string usernameOrEmail;
            public string identifier578 {
                get {
                    return gameId;
                }
                set {
                    gameId = value;
                }
            }
            public string identifier579 {
                get {
                    return usernameOrEmail;
                }
                set {
                    usernameOrEmail = value;
                }
            }
            /// <summary>
            /// A null field is left off. Decoding then leaves that property at whatever it already
            /// held, which is null on a fresh instance.
            /// </summary>
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (identifier578 != null) {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier578);
                }
                if (identifier579 != null) {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier579);
                }
            }
            /// <summary>
            /// Fields are not reset first. Decoding into a used instance keeps earlier values for
            /// tags absent from the input.
            /// </summary>
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier578 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "GameId");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier579 = reader.ReadString();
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
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (identifier578 != null) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(identifier578);
                }
                if (identifier579 != null) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(identifier579);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Empty response. Nothing is written, every incoming field is skipped, and the size is
        /// always zero.
        /// </summary>
        public class SimpleRecoverPasswordOutput : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
            }
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    // Every tag is skipped whatever its wire type, so no input field is ever
                    // rejected.
                    reader.Skip(tag, type);
                }
            }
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
        /// Wrapper for a call with no result, so there is no Convert and success carries no value.
        /// </summary>
        public class SimpleRecoverPasswordCaller {
            public ApiChannel Channel;
            private bool inUse;
            private Callback onSuccess;
            public string GameId;
            public string UsernameOrEmail;
            
            /// <summary>
            /// Blocking call. The SimpleRecoverPasswordOutput response is discarded because it holds no fields,
            /// and inUse is not consulted.
            /// </summary>
            public void Call()
            {
                Channel.Call<SimpleRecoverPasswordArgs, SimpleRecoverPasswordOutput, PlayerIOError>(406, new SimpleRecoverPasswordArgs() {
                                    identifier578 = GameId,
                                    identifier579 = UsernameOrEmail});
            }
            
            /// <summary>
            /// Same one-shot rule as the other wrappers: inUse stays true after the first call.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<SimpleRecoverPasswordArgs, SimpleRecoverPasswordOutput, PlayerIOError>(406, new SimpleRecoverPasswordArgs() {
                                        identifier578 = GameId,
                                        identifier579 = UsernameOrEmail}, success, onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// output is ignored, and only the fact of success is passed on.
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
            private object cachedSizeId;
            private int cachedSize;
            private string gameId;
            private string userId;
            private string gameAuthToken;
            private System.Collections.Generic.List<string> playerInsightSegments;
            private string clientAPI;
            private System.Collections.Generic.List<ApiChannel.KeyValue> clientInfo;
            public string identifier583 {
                get {
                    return gameId;
                }
                set {
                    gameId = value;
                }
            }
            public string identifier584 {
                get {
                    return userId;
                }
                set {
                    userId = value;
                }
            }
            public string identifier585 {
                get {
                    return gameAuthToken;
                }
                set {
                    gameAuthToken = value;
                }
            }
            public System.Collections.Generic.List<string> identifier586 {
                get {
                    return playerInsightSegments;
                }
                set {
                    playerInsightSegments = value;
                }
            }
            public string identifier587 {
                get {
                    return clientAPI;
                }
                set {
                    clientAPI = value;
                }
            }
            public System.Collections.Generic.List<ApiChannel.KeyValue> identifier588 {
                get {
                    return clientInfo;
                }
                set {
                    clientInfo = value;
                }
            }
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (identifier583 != null) {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier583);
                }
                if (identifier584 != null) {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier584);
                }
                if (identifier585 != null) {
                    writer.WriteTag(3, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier585);
                }
                // A null or empty list writes nothing. Each element gets its own tag-4 entry, and
                // null elements are skipped, so fewer entries can be decoded than were in the
                // list. Example: {"a", null, "b"} writes two entries.
                if (identifier586 != null && 0 < identifier586.Count) {
                    foreach (string _iter606 in identifier586) {
                        if ((object)_iter606 != null) {
                            writer.WriteTag(4, ProtoWireType.LengthDelimited);
                            writer.WriteString(_iter606);
                        }
                    }
                }
                if (identifier587 != null) {
                    writer.WriteTag(5, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier587);
                }
                // Each entry is written as a nested message. sizeCacheId is passed on so a nested
                // size cached under the same id in CalculateSize can be reused.
                if (identifier588 != null && 0 < identifier588.Count) {
                    foreach (ApiChannel.KeyValue _iter607 in identifier588) {
                        if ((object)_iter607 != null) {
                            writer.WriteTag(6, ProtoWireType.LengthDelimited);
                            writer.WriteMessage(_iter607, sizeCacheId);
                        }
                    }
                }
            }
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier583 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "GameId");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier584 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "UserId");
                            }
                            break;
                        }
                        case 3: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier585 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "GameAuthToken");
                            }
                            break;
                        }
                        case 4: {
                            if (type == ProtoWireType.LengthDelimited) {
                                // The list is created on the first tag-4 entry and each entry is
                                // appended. With no tag-4 entries it stays null, and decoding into
                                // a used instance appends to the old list.
                                if (identifier586 == null) {
                                    identifier586 = new System.Collections.Generic.List<string>();
                                }
                                string _elem608;
                                _elem608 = reader.ReadString();
                                identifier586.Add(_elem608);
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(4, "PlayerInsightSegments");
                            }
                            break;
                        }
                        case 5: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier587 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(5, "ClientAPI");
                            }
                            break;
                        }
                        case 6: {
                            if (type == ProtoWireType.LengthDelimited) {
                                // The same lazy creation and append rule as tag 4 applies to the
                                // nested entries.
                                if (identifier588 == null) {
                                    identifier588 = new System.Collections.Generic.List<ApiChannel.KeyValue>();
                                }
                                KeyValue _elem609;
                                // A fresh KeyValue is handed to ReadMessage for each entry,
                                // so entries never share an instance.
                                _elem609 = reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue());
                                identifier588.Add(_elem609);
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
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (identifier583 != null) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(identifier583);
                }
                if (identifier584 != null) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(identifier584);
                }
                if (identifier585 != null) {
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetStringSize(identifier585);
                }
                // Must skip null elements exactly as Serialize does. Example: two non-null
                // segments add 2 × GetTagSize(4) plus both GetStringSize results.
                if (identifier586 != null && 0 < identifier586.Count) {
                    foreach (string _iter610 in identifier586) {
                        if ((object)_iter610 != null) {
                            size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(_iter610);
                        }
                    }
                }
                if (identifier587 != null) {
                    size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(identifier587);
                }
                // GetMessageSize takes the same sizeCacheId, so the id given to Serialize must be
                // the one used here.
                if (identifier588 != null && 0 < identifier588.Count) {
                    foreach (ApiChannel.KeyValue _iter611 in identifier588) {
                        if ((object)_iter611 != null) {
                            size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetMessageSize(_iter611, sizeCacheId);
                        }
                    }
                }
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
            private object cachedSizeId;
            private int cachedSize;
            private string token;
            private string userId;
            private bool showBranding;
            private string gameFSRedirectMap;
            private ApiChannel.PlayerInsightState playerInsightState;
            public string identifier590 {
                get {
                    return token;
                }
                set {
                    token = value;
                }
            }
            public string identifier591 {
                get {
                    return userId;
                }
                set {
                    userId = value;
                }
            }
            public bool identifier592 {
                get {
                    return showBranding;
                }
                set {
                    showBranding = value;
                }
            }
            public string identifier593 {
                get {
                    return gameFSRedirectMap;
                }
                set {
                    gameFSRedirectMap = value;
                }
            }
            public ApiChannel.PlayerInsightState identifier594 {
                get {
                    return playerInsightState;
                }
                set {
                    playerInsightState = value;
                }
            }
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (identifier590 != null) {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier590);
                }
                if (identifier591 != null) {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier591);
                }
                // false is not written, so a decoded false cannot be told apart from an absent
                // field.
                if (identifier592 != false) {
                    writer.WriteTag(3, ProtoWireType.Varint);
                    writer.WriteBool(identifier592);
                }
                if (identifier593 != null) {
                    writer.WriteTag(4, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier593);
                }
                // A null nested message is omitted. Otherwise it is written length-delimited,
                // using the size cached under sizeCacheId.
                if (identifier594 != null) {
                    writer.WriteTag(5, ProtoWireType.LengthDelimited);
                    writer.WriteMessage(identifier594, sizeCacheId);
                }
            }
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier590 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "Token");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier591 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "UserId");
                            }
                            break;
                        }
                        case 3: {
                            if (type == ProtoWireType.Varint) {
                                identifier592 = reader.ReadBool();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(3, "ShowBranding");
                            }
                            break;
                        }
                        case 4: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier593 = reader.ReadString();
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
                                identifier594 = reader.ReadMessage<ApiChannel.PlayerInsightState>(new ApiChannel.PlayerInsightState());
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
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (identifier590 != null) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(identifier590);
                }
                if (identifier591 != null) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(identifier591);
                }
                // Mirrors the Serialize test: a false flag adds nothing to the size.
                if (identifier592 != false) {
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetBoolSize(identifier592);
                }
                if (identifier593 != null) {
                    size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(identifier593);
                }
                if (identifier594 != null) {
                    size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetMessageSize(identifier594, sizeCacheId);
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
            public ApiChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string GameId;
            public string UserId;
            public string GameAuthToken;
            public System.Collections.Generic.List<string> PlayerInsightSegments;
            public string ClientAPI;
            /// <summary>
            /// Passed through Converter.Convert to fill identifier588, which holds a List of
            /// KeyValue.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> ClientInfo;
            
            public abstract T Convert(GameAuthTokenConnectOutput output);
            /// <summary>
            /// Blocking and does not consult inUse, like the other Call methods.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<GameAuthTokenConnectArgs, GameAuthTokenConnectOutput, PlayerIOError>(412, new GameAuthTokenConnectArgs() {
                                    identifier583 = GameId,
                                    identifier584 = UserId,
                                    identifier585 = GameAuthToken,
                                    identifier586 = PlayerInsightSegments,
                                    identifier587 = ClientAPI,
                                    identifier588 = Converter.Convert(ClientInfo)}));
            }
            
            /// <summary>
            /// One-shot per instance: inUse is never cleared, so a second CallAsync throws.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<GameAuthTokenConnectArgs, GameAuthTokenConnectOutput, PlayerIOError>(412, new GameAuthTokenConnectArgs() {
                                        identifier583 = GameId,
                                        identifier584 = UserId,
                                        identifier585 = GameAuthToken,
                                        identifier586 = PlayerInsightSegments,
                                        identifier587 = ClientAPI,
                                        identifier588 = Converter.Convert(ClientInfo)}, success, onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            
            private void success(GameAuthTokenConnectOutput output)
            {
                T retval = Convert(output);
                if (onSuccess != null) {
                    onSuccess(retval);
                }
            }
        }
        /// <summary>
        /// Request with a game id and two int32 values under tags 2 and 3.
        /// </summary>
        public class SimpleGetCaptchaArgs : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string gameId;
            private int width;
            private int height;
            public string identifier597 {
                get {
                    return gameId;
                }
                set {
                    gameId = value;
                }
            }
            public int identifier598 {
                get {
                    return width;
                }
                set {
                    width = value;
                }
            }
            public int identifier599 {
                get {
                    return height;
                }
                set {
                    height = value;
                }
            }
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (identifier597 != null) {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier597);
                }
                // Zero is left off, so a decoded 0 means either 0 or absent. Negative values are
                // written as given, with no range check here.
                if (identifier598 != 0) {
                    writer.WriteTag(2, ProtoWireType.Varint);
                    writer.WriteInt32(identifier598);
                }
                if (identifier599 != 0) {
                    writer.WriteTag(3, ProtoWireType.Varint);
                    writer.WriteInt32(identifier599);
                }
            }
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier597 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "GameId");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.Varint) {
                                identifier598 = reader.ReadInt32();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(2, "Width");
                            }
                            break;
                        }
                        case 3: {
                            if (type == ProtoWireType.Varint) {
                                identifier599 = reader.ReadInt32();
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
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (identifier597 != null) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(identifier597);
                }
                if (identifier598 != 0) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetInt32Size(identifier598);
                }
                if (identifier599 != 0) {
                    size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetInt32Size(identifier599);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response with two strings under tags 1 and 2. Either may be null if the field was
        /// absent.
        /// </summary>
        public class SimpleGetCaptchaOutput : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string captchaKey;
            private string captchaImageUrl;
            public string identifier601 {
                get {
                    return captchaKey;
                }
                set {
                    captchaKey = value;
                }
            }
            public string identifier602 {
                get {
                    return captchaImageUrl;
                }
                set {
                    captchaImageUrl = value;
                }
            }
            public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
            {
                if (identifier601 != null) {
                    writer.WriteTag(1, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier601);
                }
                if (identifier602 != null) {
                    writer.WriteTag(2, ProtoWireType.LengthDelimited);
                    writer.WriteString(identifier602);
                }
            }
            public void Deserialize(ProtoStreamReader reader)
            {
                int tag;
                ProtoWireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    switch(tag) {
                        case 1: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier601 = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtoException.InvalidWireType(1, "CaptchaKey");
                            }
                            break;
                        }
                        case 2: {
                            if (type == ProtoWireType.LengthDelimited) {
                                identifier602 = reader.ReadString();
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
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (identifier601 != null) {
                    size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(identifier601);
                }
                if (identifier602 != null) {
                    size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(identifier602);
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
            public ApiChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string GameId;
            public int Width;
            public int Height;
            
            public abstract T Convert(SimpleGetCaptchaOutput output);
            public T Call()
            {
                return Convert(Channel.Call<SimpleGetCaptchaArgs, SimpleGetCaptchaOutput, PlayerIOError>(415, new SimpleGetCaptchaArgs() {
                                    identifier597 = GameId,
                                    identifier598 = Width,
                                    identifier599 = Height}));
            }
            
            /// <summary>
            /// One-shot per instance, the same as the other wrappers.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<SimpleGetCaptchaArgs, SimpleGetCaptchaOutput, PlayerIOError>(415, new SimpleGetCaptchaArgs() {
                                        identifier597 = GameId,
                                        identifier598 = Width,
                                        identifier599 = Height}, success, onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// Convert runs before the null check, so it executes even without a callback.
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
            private object cachedSizeId;
            private int cachedSize;
            private string gameId;
            private string accessToken;
            private string partnerId;
            private System.Collections.Generic.List<string> playerInsightSegments;
            private string clientAPI;
            private System.Collections.Generic.List<ApiChannel.KeyValue> clientInfo;
            public string identifier605 {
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
