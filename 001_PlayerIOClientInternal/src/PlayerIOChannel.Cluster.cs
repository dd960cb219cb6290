/*
 * Defines request and response messages and abstract caller classes for a set of remote calls: a
 * heartbeat carrying server load figures, listing download URLs, checking a username and password,
 * listing servers, listing a machine's ports, and a relocation result. Each message class writes
 * its set fields as numbered tags with a wire type. It reads them back by looping over tag
 * headers, skipping unknown tags. It computes its encoded size and caches that size against a
 * token object passed in by the caller. Each caller copies its public fields into a request, sends
 * it through Channel.Call with a fixed number, and passes the response to the subclass's Convert
 * to produce a T. Call returns that T directly, while CallAsync delivers it through a callback and
 * works only once per caller instance.
 */
using IMessageLite = PlayerIOClient.Internal.IProtoMessage;
using ICodedOutputStream = PlayerIOClient.Internal.ProtoStreamWriter;
using ICodedInputStream = PlayerIOClient.Internal.ProtoStreamReader;
using WireType = PlayerIOClient.Internal.ProtoWireType;
using CodedOutputStream = PlayerIOClient.Internal.ProtoSizeCalculator;
using InvalidMessageException = PlayerIOClient.Internal.ProtoException.InvalidWireType;
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class ApiChannel
    {
        public partial class ResourceUsage : IMessageLite
        {
            /// <summary>
            /// Adds tag size plus value size for each field whose value isn't zero, so a zero field
            /// costs nothing on the wire. The tag numbers aren't checked in ascending order here
            /// (10 and 11 follow 4, and 9 comes last), which doesn't matter because the total is a
            /// plain sum. A new field needs its own tag number and the size helper matching its
            /// type. Example: with GameId 7 and every other field 0, size is GetTagSize(1) +
            /// GetUInt32Size(7).
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // The token is compared by reference, since both sides are typed object. A second
                // call with the same token returns the stored number even if fields changed in
                // between, so a new token is needed once the message is edited.
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (GameId != 0)
                {
                    size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetUInt32Size(GameId);
                }
                // CodeTicks is the one field sized with the 64-bit helper; every other field here
                // uses the unsigned 32-bit helper.
                if (CodeTicks != 0)
                {
                    size += CodedOutputStream.GetTagSize(2) + CodedOutputStream.GetInt64Size(CodeTicks);
                }
                if (ServerToClientBytesSent != 0)
                {
                    size += CodedOutputStream.GetTagSize(3) + CodedOutputStream.GetUInt32Size(ServerToClientBytesSent);
                }
                if (ServerToClientBytesReceived != 0)
                {
                    size += CodedOutputStream.GetTagSize(4) + CodedOutputStream.GetUInt32Size(ServerToClientBytesReceived);
                }
                if (ServerToClientMessagesSent != 0)
                {
                    size += CodedOutputStream.GetTagSize(10) + CodedOutputStream.GetUInt32Size(ServerToClientMessagesSent);
                }
                if (ServerToClientMessagesReceived != 0)
                {
                    size += CodedOutputStream.GetTagSize(11) + CodedOutputStream.GetUInt32Size(ServerToClientMessagesReceived);
                }
                if (ServerToWebserviceBytesSent != 0)
                {
                    size += CodedOutputStream.GetTagSize(5) + CodedOutputStream.GetUInt32Size(ServerToWebserviceBytesSent);
                }
                if (ServerToWebserviceBytesReceived != 0)
                {
                    size += CodedOutputStream.GetTagSize(6) + CodedOutputStream.GetUInt32Size(ServerToWebserviceBytesReceived);
                }
                if (ServerToWebserviceRequests != 0)
                {
                    size += CodedOutputStream.GetTagSize(14) + CodedOutputStream.GetUInt32Size(ServerToWebserviceRequests);
                }
                if (ServerToWebserviceRequestsError != 0)
                {
                    size += CodedOutputStream.GetTagSize(15) + CodedOutputStream.GetUInt32Size(ServerToWebserviceRequestsError);
                }
                if (ServerToWebserviceRequestsFailed != 0)
                {
                    size += CodedOutputStream.GetTagSize(16) + CodedOutputStream.GetUInt32Size(ServerToWebserviceRequestsFailed);
                }
                if (ServerToWebserviceRequestsTime != 0)
                {
                    size += CodedOutputStream.GetTagSize(17) + CodedOutputStream.GetUInt32Size(ServerToWebserviceRequestsTime);
                }
                if (ServerToExternalSiteBytesSent != 0)
                {
                    size += CodedOutputStream.GetTagSize(7) + CodedOutputStream.GetUInt32Size(ServerToExternalSiteBytesSent);
                }
                if (ServerToExternalSiteBytesReceived != 0)
                {
                    size += CodedOutputStream.GetTagSize(8) + CodedOutputStream.GetUInt32Size(ServerToExternalSiteBytesReceived);
                }
                if (ServerToExternalSiteRequests != 0)
                {
                    size += CodedOutputStream.GetTagSize(12) + CodedOutputStream.GetUInt32Size(ServerToExternalSiteRequests);
                }
                if (ServerCPUAborts != 0)
                {
                    size += CodedOutputStream.GetTagSize(9) + CodedOutputStream.GetUInt32Size(ServerCPUAborts);
                }

                // Storing the token with the result lets later calls in the same pass skip the
                // recomputation above.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
    public abstract partial class PlayerIOChannel
    {

        /// <summary>
        /// Output for the Membership function "Heartbeat".
        /// </summary>
        public class MembershipOutput : IMessageLite
        {
            /// <summary>
            /// Token from the last CalculateSize call, paired with cachedSize; both are written
            /// only by CalculateSize.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string state_;
            /// <summary>
            /// Stays null until the setter or Deserialize supplies a list; null and empty both
            /// produce no tag-2 records.
            /// </summary>
            private System.Collections.Generic.List<string> apiEndpoints_;

            public string State
            {
                get { return state_; }
                set
                {
                    state_ = value;
                }
            }

            public System.Collections.Generic.List<string>  APIEndpoints
            {
                get { return apiEndpoints_; }
                set
                {
                    apiEndpoints_ = value;                    
                }
            }
            /// <summary>
            /// Writes State as tag 1 and each non-null endpoint as its own tag-2 length-delimited
            /// string, so three endpoints give three separate tag-2 records rather than one packed
            /// block. The sizeCacheId argument isn't read, because strings have no nested size to
            /// look up. What this writes must match CalculateSize record for record.
            /// </summary>
            public void Serialize(ICodedOutputStream writer, object sizeCacheId)
            {
                // A null State writes nothing, but an empty string still writes tag 1 followed by
                // a zero-length value.
                if (State != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(State);
                }
                if (apiEndpoints_ != null && apiEndpoints_.Count > 0)
                {
                    foreach (string element in apiEndpoints_)
                    {
                        // Null entries are skipped here and in CalculateSize alike, so ["a", null,
                        // "b"] produces exactly two tag-2 records.
                        if (element != null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }

            }
                        /// <summary>
                        /// Reads headers until the reader reports no more data and dispatches on
                        /// the tag number. Tag 1 overwrites State, so if it appears twice the last
                        /// value wins. Tag 2 appends, so deserializing into an instance that
                        /// already holds endpoints adds to them instead of replacing them. Any
                        /// other tag is handed to the reader's Skip, which lets fields unknown to
                        /// this class pass through.
                        /// </summary>
                        public void Deserialize(ICodedInputStream reader)
            {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType))
                {
                    switch (tag)
                    {
                        case 1:
                        {
                            // A tag-1 field with any wire type other than length-delimited aborts
                            // the whole read with an exception naming the field; values read
                            // before it stay in place.
                            if (wireType == WireType.LengthDelimited)
                            {
                                State = reader.ReadString();
                            }
                            else
                            {
                                throw new InvalidMessageException(1, "State");
                            }
                            break;
                        }
                        case 2:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                // The list is created on the first tag-2 record, so a response
                                // with no endpoints leaves APIEndpoints null rather than empty.
                                if (apiEndpoints_ == null)
                                {
                                    apiEndpoints_ = new List<string>();
                                }
                                apiEndpoints_.Add(reader.ReadString());
                            }
                            else
                            {
                                throw new InvalidMessageException(2, "APIEndpoints");
                            }
                            break;
                        }
                        default:
                        {
                            reader.Skip(tag, wireType);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Mirrors Serialize field by field: a null State and null list entries add nothing.
            /// Example: State "ok" with endpoints ["x", null] gives GetTagSize(1) +
            /// GetStringSize("ok") + GetTagSize(2) + GetStringSize("x").
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (State != null)
                {
                    size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(State);
                }
                if (apiEndpoints_ != null && apiEndpoints_.Count > 0)
                {
                    foreach (string element in apiEndpoints_)
                    {
                        if (element != null)
                        {
                            size += CodedOutputStream.GetTagSize(2) + CodedOutputStream.GetStringSize(element);
                        }
                    }
                }    
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }

        }
        /// <summary>
        /// Heartbeat from a server
        /// </summary>
        public abstract class HeartbeatCaller<T>
        {
            /// <summary>
            /// Must be assigned before Call or CallAsync, since both dereference it without a
            /// check.
            /// </summary>
            public ApiChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and cleared nowhere in this class, so one instance
            /// accepts a single CallAsync and any later one throws.
            /// </summary>
            bool inUse;
            /// <summary>
            /// Saved by CallAsync so that success can hand the converted result on when the
            /// response arrives.
            /// </summary>
            Callback<T> onSuccess;

            /// <summary>
            /// These public fields are read at the moment Call or CallAsync builds the request, so
            /// all of them must be assigned before either is called.
            /// </summary>
            public string ServerId;
            public int AppDomains;
            public int ServerTypes;
            public int MachineCPU;
            public int ProcessCPU;
            public int MemoryUsage;
            public int AvaliableMemory;
            public int FreeMemory;
            /// <summary>
            /// The two lists are placed into the request by reference, not copied element by
            /// element.
            /// </summary>
            public List<ApiChannel.RunningRoomSummary> RunningRooms;
            public List<ApiChannel.ResourceUsage> UsedResources;
            public uint APIRequests;
            public uint APIRequestsError;
            public uint APIRequestsFailed;
            public uint APIRequestsExecuting;
            public uint APIRequestsQueued;
            public uint APIRequestsTime;
            public long ServerUnixTimeUtc;

            /// <summary>
            /// Turns the raw MembershipOutput into the caller's result type; both the direct and
            /// the callback path go through it.
            /// </summary>
            public abstract T Convert (MembershipOutput output);

            /// <summary>
            /// Builds a ServerHeartbeatRequest from the current field values and sends it with
            /// Channel.Call, giving the request, response and error types as type arguments. It
            /// converts the returned MembershipOutput. It neither checks nor sets inUse, so it can
            /// run any number of times, including after CallAsync.
            /// </summary>
            public T Call ()
            {
                return Convert(Channel.Call<ApiChannel.ServerHeartbeatRequest, MembershipOutput, PlayerIOError>(510, new ApiChannel.ServerHeartbeatRequest
                {
                    ServerId = ServerId,
                    AppDomains = AppDomains,
                    ServerTypes = ServerTypes,
                    MachineCPU = MachineCPU,
                    ProcessCPU = ProcessCPU,
                    MemoryUsage = MemoryUsage,
                    AvaliableMemory = AvaliableMemory,
                    FreeMemory = FreeMemory,
                    RunningRooms = RunningRooms,
                    UsedResources = UsedResources,
                    APIRequests = APIRequests,
                    APIRequestsError = APIRequestsError,
                    APIRequestsFailed = APIRequestsFailed,
                    APIRequestsExecuting = APIRequestsExecuting,
                    APIRequestsQueued = APIRequestsQueued,
                    APIRequestsTime = APIRequestsTime,
                    ServerUnixTimeUtc = ServerUnixTimeUtc
                }));
            }

            /// <summary>
            /// Sends the same request as Call, but gives Channel.Call the private success method
            /// plus the caller's onError. Errors therefore reach onError directly and never pass
            /// through Convert.
            /// </summary>
            public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // Only the first call gets past this guard; setting inUse before sending means
                // even a failed request leaves the instance marked as used.
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<ApiChannel.ServerHeartbeatRequest, MembershipOutput, PlayerIOError>(510, new ApiChannel.ServerHeartbeatRequest
                    {
                        ServerId = ServerId,
                        AppDomains = AppDomains,
                        ServerTypes = ServerTypes,
                        MachineCPU = MachineCPU,
                        ProcessCPU = ProcessCPU,
                        MemoryUsage = MemoryUsage,
                        AvaliableMemory = AvaliableMemory,
                        FreeMemory = FreeMemory,
                        RunningRooms = RunningRooms,
                        UsedResources = UsedResources,
                        APIRequests = APIRequests,
                        APIRequestsError = APIRequestsError,
                        APIRequestsFailed = APIRequestsFailed,
                        APIRequestsExecuting = APIRequestsExecuting,
                        APIRequestsQueued = APIRequestsQueued,
                        APIRequestsTime = APIRequestsTime,
                        ServerUnixTimeUtc = ServerUnixTimeUtc
                    }, success, onError);
                    return;
                }
                // Reached on every CallAsync after the first on the same instance.
                throw new Exception("Caller already in use");
            }

            /// <summary>
            /// Calls Convert before checking onSuccess, so Convert runs even when no success
            /// callback was given, and its result is then discarded.
            /// </summary>
            void success(MembershipOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// Request body sent by ListDownloadServersCaller, with three optional strings at tags 1, 2
        /// and 3.
        /// </summary>
        public class MembershipInput : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;
            private string clusterAccessKey_;
            private string gameCodeId_;
            private string machineId_;

            /// <summary>
            /// Gets or sets the cluster access key.
            /// </summary>
            /// <value>The cluster access key.</value>
            public string ClusterAccessKey
            {
                get { return clusterAccessKey_; }
                set { clusterAccessKey_ = value; }
            }

            /// <summary>
            /// Gets or sets the game code id.
            /// </summary>
            /// <value>The game code id.</value>
            public string GameCodeId
            {
                get { return gameCodeId_; }
                set { gameCodeId_ = value; }
            }

            /// <summary>
            /// Gets or sets the machine id.
            /// </summary>
            /// <value>The machine id.</value>
            public string MachineId
            {
                get { return machineId_; }
                set { machineId_ = value; }
            }

            /// <summary>
            /// Writes each non-null string in tag order 1, 2, 3. A null field is simply omitted, so
            /// the receiver can't tell null from unset.
            /// </summary>
            public void Serialize(ICodedOutputStream writer, object sizeCacheId)
            {
                if (ClusterAccessKey != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(ClusterAccessKey);
                }
                if (GameCodeId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(GameCodeId);
                }
                if (MachineId != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(MachineId);
                }
            }

            /// <summary>
            /// All three fields are single-valued, so a repeated tag overwrites the earlier value.
            /// Unknown tags are skipped, and a known tag with the wrong wire type throws, naming
            /// the field.
            /// </summary>
            public void Deserialize(ICodedInputStream reader)
            {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (wireType == WireType.LengthDelimited)
                                {
                                    ClusterAccessKey = reader.ReadString();
                                }
                                else
                                {
                                    throw new InvalidMessageException(1, "ClusterAccessKey");
                                }
                                break;
                            }
                        case 2:
                            {
                                if (wireType == WireType.LengthDelimited)
                                {
                                    GameCodeId = reader.ReadString();
                                }
                                else
                                {
                                    throw new InvalidMessageException(2, "GameCodeId");
                                }
                                break;
                            }
                        case 3:
                            {
                                if (wireType == WireType.LengthDelimited)
                                {
                                    MachineId = reader.ReadString();
                                }
                                else
                                {
                                    throw new InvalidMessageException(3, "MachineId");
                                }
                                break;
                            }
                        default:
                            {
                                reader.Skip(tag, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Example: with only MachineId set, the size is GetTagSize(3) +
            /// GetStringSize(MachineId); with all three null it is 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (ClusterAccessKey != null)
                {
                    size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(ClusterAccessKey);
                }
                if (GameCodeId != null)
                {
                    size += CodedOutputStream.GetTagSize(2) + CodedOutputStream.GetStringSize(GameCodeId);
                }
                if (MachineId != null)
                {
                    size += CodedOutputStream.GetTagSize(3) + CodedOutputStream.GetStringSize(MachineId);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }

        }
        /// <summary>
        /// Response holding a repeated string field at tag 1, read into FileUrls.
        /// </summary>
        public class ListDownloadServersOutput : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<string> fileUrls_;

            public System.Collections.Generic.List<string> FileUrls
            {
                get { return fileUrls_; }
                set
                {
                    fileUrls_ = value;
                }
            }
            /// <summary>
            /// Writes one tag-1 record per non-null URL; a null or empty list writes nothing.
            /// </summary>
            public void Serialize(ICodedOutputStream writer, object sizeCacheId)
            {
                if (fileUrls_ != null && fileUrls_.Count > 0)
                {
                    foreach (string element in fileUrls_)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }               
            }

            /// <summary>
            /// Each tag-1 record appends one string. A response with no URLs leaves FileUrls null,
            /// and reading into an instance that already has URLs extends its list.
            /// </summary>
            public void Deserialize(ICodedInputStream reader)
            {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (wireType == WireType.LengthDelimited)
                                {
                                    // The list is created lazily, so it exists only once at least
                                    // one URL has been read.
                                    if (fileUrls_ == null)
                                    {
                                        fileUrls_ = new List<string>();
                                    }
                                    fileUrls_.Add(reader.ReadString());
                                }
                                else
                                {
                                    throw new InvalidMessageException(1, "FileUrls");
                                }
                                break;
                            }
                        default:
                            {
                                reader.Skip(tag, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Counts only non-null URLs, matching Serialize. Example: ["u1", "u2"] gives two times
            /// GetTagSize(1) plus the two string sizes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (fileUrls_ != null && fileUrls_.Count > 0)
                {
                    foreach (string element in fileUrls_)
                    {
                        if (element != null)
                        {
                            size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(element);
                        }
                    }
                }
                
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }

        }
        /// <summary>
        /// Get download servers
        /// </summary>
        public abstract class ListDownloadServersCaller<T>
        {
            /// <summary>
            /// Must be set before either call method; it is dereferenced without a check.
            /// </summary>
            public ApiChannel Channel;
            /// <summary>
            /// Set on the first CallAsync and never reset in this class, which limits each instance
            /// to one asynchronous call.
            /// </summary>
            bool inUse;
            Callback<T> onSuccess;
            /// <summary>
            /// These three fields are copied into a MembershipInput each time Call or CallAsync
            /// runs.
            /// </summary>
            public string ClusterAccessKey;
            public string GameCodeId;
            public string MachineId;
            public abstract T Convert(ListDownloadServersOutput output);
            /// <summary>
            /// Sends a MembershipInput built from the current fields and returns Convert applied to
            /// the ListDownloadServersOutput. It ignores inUse, so it stays usable after CallAsync.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<MembershipInput, ListDownloadServersOutput, PlayerIOError>(513, new MembershipInput
                {
                    ClusterAccessKey = ClusterAccessKey,
                    GameCodeId = GameCodeId,
                    MachineId = MachineId
                }));
            }
            /// <summary>
            /// Same request as Call, delivered through success and onError. A second call on the
            /// same instance throws instead of sending.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<MembershipInput, ListDownloadServersOutput, PlayerIOError>(513, new MembershipInput
                    {
                        ClusterAccessKey = ClusterAccessKey,
                        GameCodeId = GameCodeId,
                        MachineId = MachineId
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }
            /// <summary>
            /// Converts first and then forwards the result only if a success callback was supplied.
            /// </summary>
            void success(ListDownloadServersOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        /// <summary>
        /// Request carrying Username at tag 1 and Password at tag 2, both as length-delimited
        /// strings.
        /// </summary>
        public class AuthenticateDownloadInput : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;
            private string username_;
            private string password_;

            /// <summary>
            /// Gets or sets the username.
            /// </summary>
            /// <value>The username.</value>
            public string Username
            {
                get { return username_; }
                set
                {
                    username_ = value;
                }
            }

            /// <summary>
            /// Gets or sets the password.
            /// </summary>
            /// <value>The password.</value>
            public string Password
            {
                get { return password_; }
                set
                {
                    password_ = value;
                }
            }

            /// <summary>
            /// Strings are written as given, with no change. A null value omits its tag, and an
            /// empty string still writes the tag with a zero-length value.
            /// </summary>
            public void Serialize(ICodedOutputStream writer, object sizeCacheId)
            {
                if (Username != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Username);
                }
                if (Password != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Password);
                }

            }

            /// <summary>
            /// A repeated tag overwrites the earlier value, and unknown tags are skipped. A wrong
            /// wire type for tag 1 or 2 throws, naming the field.
            /// </summary>
            public void Deserialize(ICodedInputStream reader)
            {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (wireType == WireType.LengthDelimited)
                                {
                                    Username = reader.ReadString();
                                }
                                else
                                {
                                    throw new InvalidMessageException(1, "Username");
                                }
                                break;
                            }
                        case 2:
                            {
                                if (wireType == WireType.LengthDelimited)
                                {
                                    Password = reader.ReadString();
                                }
                                else
                                {
                                    throw new InvalidMessageException(2, "Password");
                                }
                                break;
                            }
                        default:
                            {
                                reader.Skip(tag, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Must agree with Serialize: a field adds its tag and string size only when it is
            /// non-null.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (Username != null)
                {
                    size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(Username);
                }
                if (Password != null)
                {
                    size += CodedOutputStream.GetTagSize(2) + CodedOutputStream.GetStringSize(Password);
                }
             
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }

        }
        /// <summary>
        /// Response carrying ClusterAccessKey at tag 1 and Username at tag 2.
        /// </summary>
        public class AuthenticateDownloadOutput : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;
            private string clusterAccessKey_;
            private string username_;

            /// <summary>
            /// Gets or sets the cluster access key.
            /// </summary>
            /// <value>The cluster access key.</value>
            public string ClusterAccessKey
            {
                get { return clusterAccessKey_; }
                set { clusterAccessKey_ = value; }
            }

            /// <summary>
            /// Gets or sets the username.
            /// </summary>
            /// <value>The username.</value>
            public string Username
            {
                get { return username_; }
                set { username_ = value; }
            }

            /// <summary>
            /// Field order on the wire is tag 1 then tag 2; null fields are left out entirely.
            /// </summary>
            public void Serialize(ICodedOutputStream writer, object sizeCacheId)
            {
                if (ClusterAccessKey != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(ClusterAccessKey);
                }
                if (Username != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Username);
                }
            }

            /// <summary>
            /// Fields arriving in any order are accepted, since the switch dispatches on the tag
            /// alone. Later duplicates replace earlier values.
            /// </summary>
            public void Deserialize(ICodedInputStream reader)
            {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (wireType == WireType.LengthDelimited)
                                {
                                    ClusterAccessKey = reader.ReadString();
                                }
                                else
                                {
                                    throw new InvalidMessageException(1, "ClusterAccessKey");
                                }
                                break;
                            }
                        case 2:
                            {
                                if (wireType == WireType.LengthDelimited)
                                {
                                    Username = reader.ReadString();
                                }
                                else
                                {
                                    throw new InvalidMessageException(2, "Username");
                                }
                                break;
                            }
                        default:
                            {
                                reader.Skip(tag, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Example: with ClusterAccessKey null and Username set, only GetTagSize(2) +
            /// GetStringSize(Username) is counted.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (ClusterAccessKey != null)
                {
                    size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(ClusterAccessKey);
                }
                if (Username != null)
                {
                    size += CodedOutputStream.GetTagSize(2) + CodedOutputStream.GetStringSize(Username);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }

        }
        /// <summary>
        /// Authenicate download username/password
        /// </summary>
        public abstract class AuthenticateDownloadCaller<T>
        {
            /// <summary>
            /// Must be set before either call method runs.
            /// </summary>
            public ApiChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and never cleared in this class, so later CallAsync calls
            /// on the same instance throw.
            /// </summary>
            bool inUse;
            Callback<T> onSuccess;
            /// <summary>
            /// Both values are copied into a new AuthenticateDownloadInput at call time; null
            /// values are simply not sent.
            /// </summary>
            public string Username;
            public string Password;

            public abstract T Convert(AuthenticateDownloadOutput output);
            /// <summary>
            /// Sends the two fields and returns Convert applied to the AuthenticateDownloadOutput;
            /// there is no inUse check on this path.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<AuthenticateDownloadInput, AuthenticateDownloadOutput, PlayerIOError>(524, new AuthenticateDownloadInput
                {
                    Username = Username,
                    Password = Password
                }));
            }
            /// <summary>
            /// Asynchronous form of Call: the response goes through success, while errors go to
            /// onError unchanged.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<AuthenticateDownloadInput, AuthenticateDownloadOutput, PlayerIOError>(524, new AuthenticateDownloadInput
                    {
                        Username = Username,
                        Password = Password
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }
            /// <summary>
            /// Convert runs regardless of whether onSuccess is null; only the callback invocation
            /// is guarded.
            /// </summary>
            void success(AuthenticateDownloadOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// Message with no fields, used as the request body for ListServersCaller.
        /// </summary>
        public class ListServersInput : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Writes nothing, so the encoded request is empty.
            /// </summary>
            public void Serialize(ICodedOutputStream writer, object sizeCacheId)
            {
            }

            /// <summary>
            /// Every tag read is passed to Skip, since no field is defined.
            /// </summary>
            public void Deserialize(ICodedInputStream reader)
            {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType))
                {
                    switch (tag)
                    {
                        default:
                            {
                                reader.Skip(tag, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Always returns 0: the only value ever stored in cachedSize is 0, and the field
            /// starts at 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
              
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            
        }
        /// <summary>
        /// Response with a single string, Message, at tag 1.
        /// </summary>
        public class ListServersOutput : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;
            private string message_;

            /// <summary>
            /// Gets or sets the message.
            /// </summary>
            /// <value>The message.</value>
            public string Message
            {
                get { return message_; }
                set
                {
                    message_ = value;
                }
            }

            /// <summary>
            /// Writes tag 1 only when Message is non-null.
            /// </summary>
            public void Serialize(ICodedOutputStream writer, object sizeCacheId)
            {
                if (Message != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Message);
                }
            }

            /// <summary>
            /// A second tag-1 record replaces the first. A wire type other than length-delimited
            /// throws, and other tags are skipped.
            /// </summary>
            public void Deserialize(ICodedInputStream reader)
            {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (wireType == WireType.LengthDelimited)
                                {
                                    Message = reader.ReadString();
                                }
                                else
                                {
                                    throw new InvalidMessageException(1, "Message");
                                }
                                break;
                            }
                        default:
                            {
                                reader.Skip(tag, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Zero when Message is null; otherwise the tag size plus the string size.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (Message != null)
                {
                    size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(Message);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }

        }
        /// <summary>
        /// List current servers
        /// </summary>
        public abstract class ListServersCaller<T>
        {
            /// <summary>
            /// Must be set before either call method runs.
            /// </summary>
            public ApiChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and never cleared in this class.
            /// </summary>
            bool inUse;
            Callback<T> onSuccess;

            public abstract T Convert(ListServersOutput output);
            /// <summary>
            /// Sends an empty ListServersInput, so the only inputs are the fixed number and the
            /// channel; returns Convert applied to the response.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<ListServersInput, ListServersOutput, PlayerIOError>(533, new ListServersInput
                {
                }));
            }
            /// <summary>
            /// A second CallAsync on the same instance throws rather than sending another empty
            /// request.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<ListServersInput, ListServersOutput, PlayerIOError>(533, new ListServersInput
                    {
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }
            /// <summary>
            /// Converts the response and passes it on if a success callback exists.
            /// </summary>
            void success(ListServersOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        /// <summary>
        /// Request with one optional string, MachineId, at tag 1.
        /// </summary>
        public class ListPortsForMachineInput : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;
            private string machineId_;

            /// <summary>
            /// Gets or sets the machine id.
            /// </summary>
            /// <value>The machine id.</value>
            public string MachineId
            {
                get { return machineId_; }
                set { machineId_ = value; }
            }

            /// <summary>
            /// Writes tag 1 only for a non-null MachineId; an empty string is still written.
            /// </summary>
            public void Serialize(ICodedOutputStream writer, object sizeCacheId)
            {
                if (MachineId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(MachineId);
                }
            }

            /// <summary>
            /// The last tag-1 value wins. A wrong wire type throws, and unknown tags are skipped.
            /// </summary>
            public void Deserialize(ICodedInputStream reader)
            {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (wireType == WireType.LengthDelimited)
                                {
                                    MachineId = reader.ReadString();
                                }
                                else
                                {
                                    throw new InvalidMessageException(1, "MachineId");
                                }
                                break;
                            }
                        default:
                            {
                                reader.Skip(tag, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Zero for a null MachineId, otherwise the tag size plus the string size.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (MachineId != null)
                {
                    size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(MachineId);
                }
               
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }

        }
        /// <summary>
        /// Response listing integer ports as repeated varint values at tag 1.
        /// </summary>
        public class ListPortsForMachineOutput : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<int> listenPorts_;

            /// <summary>
            /// Gets the listen ports.
            /// </summary>
            /// <value>The listen ports.</value>
            public System.Collections.Generic.List<int> ListenPorts
            {
                get { return listenPorts_; }
                set
                {
                    listenPorts_ = value;
                }
            }
              /// <summary>
              /// Each port goes out as its own tag-1 varint record, not as a packed block; [80,
              /// 443] writes tag 1 twice. There is no null check because the elements are ints.
              /// </summary>
              public void Serialize(ICodedOutputStream writer, object sizeCacheId)
            {
                if (listenPorts_ != null && listenPorts_.Count > 0)
                {
                    foreach (int element in listenPorts_)
                    {
                        writer.WriteTag(1, WireType.Varint);
                        writer.WriteInt32(element);
                    }
                }
            }
            
            /// <summary>
            /// Each tag-1 record appends one port, keeping the order of arrival; duplicates are
            /// kept as separate entries.
            /// </summary>
            public void Deserialize(ICodedInputStream reader)
            {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                // Only the varint wire type is accepted, so ports sent as one
                                // packed length-delimited block would throw here instead of being
                                // read.
                                if (wireType == WireType.Varint)
                                {
                                    if (listenPorts_ == null)
                                    {
                                        // Created on the first port, so a response with no ports
                                        // leaves ListenPorts null.
                                        listenPorts_ = new List<int>();
                                    }
                                    listenPorts_.Add(reader.ReadInt32());
                                }
                                else
                                {
                                    throw new InvalidMessageException(1, "ListenPorts");
                                }
                                break;
                            }
                        default:
                            {
                                reader.Skip(tag, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Sums one tag size plus one varint size per element. Example: [80, 443] gives 2 ×
            /// GetTagSize(1) + GetInt32Size(80) + GetInt32Size(443).
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (listenPorts_ != null && listenPorts_.Count > 0)
                {
                    foreach (int element in listenPorts_)
                    {
                        size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetInt32Size(element);
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }

        }
        /// <summary>
        /// List the ports of a machine
        /// </summary>
        public abstract class ListPortsForMachineCaller<T>
        {
            /// <summary>
            /// Must be set before either call method runs.
            /// </summary>
            public ApiChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and never reset in this class, so each instance serves
            /// one asynchronous call.
            /// </summary>
            bool inUse;
            Callback<T> onSuccess;
            /// <summary>
            /// Copied into a new ListPortsForMachineInput at call time; null means the request is
            /// sent with no tag 1.
            /// </summary>
            public string MachineId;

            public abstract T Convert(ListPortsForMachineOutput output);
            /// <summary>
            /// Sends the current MachineId and returns Convert applied to the
            /// ListPortsForMachineOutput, without touching inUse.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<ListPortsForMachineInput, ListPortsForMachineOutput, PlayerIOError>(540, new ListPortsForMachineInput
                {
                    MachineId = MachineId
                }));
            }
            /// <summary>
            /// Same request as Call, with the result routed through success and failures through
            /// onError.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<ListPortsForMachineInput, ListPortsForMachineOutput, PlayerIOError>(540, new ListPortsForMachineInput
                    {
                        MachineId = MachineId
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }
            /// <summary>
            /// Convert runs before the null check on onSuccess.
            /// </summary>
            void success(ListPortsForMachineOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        /// <summary>
        /// Message with no fields; every read tag is skipped and nothing is written.
        /// </summary>
        public class RelocationInput : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(ICodedOutputStream writer, object sizeCacheId)
            {
            }

            /// <summary>
            /// Unlike the other readers, there is no switch here: each header read leads straight
            /// to Skip.
            /// </summary>
            public void Deserialize(ICodedInputStream reader)
            {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType))
                {
                    reader.Skip(tag, wireType);
                }
            }

            /// <summary>
            /// Always 0, since no field ever adds to size.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }

        }
        /// <summary>
        /// Output for the Membership function "Relocation".
        /// </summary>
        public partial class RelocationOutput : IMessageLite
        {
            /// <summary>
            /// Token and result used for size caching, as in the other message classes.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;

            /// <summary>
            /// Single nested endpoint written at tag 1 when non-null.
            /// </summary>
            private ApiChannel.ServerEndpoint destination_;

            /// <summary>
            /// Nested endpoints written at tag 2, one record per non-null element.
            /// </summary>
            private System.Collections.Generic.List<ApiChannel.ServerEndpoint> additionalChoices_;
            /// <summary>
            /// Room ids written at tag 3, one record per non-null string.
            /// </summary>
            private System.Collections.Generic.List<string> relocatedRoomIds_;

            public ApiChannel.ServerEndpoint Destination
            {
                get { return destination_; }
                set
                {
                    destination_ = value;
                }
            }

            /// <summary>
            /// Gets the additional choices.
            /// </summary>
            /// <value>The additional choices.</value>
            public System.Collections.Generic.List<ApiChannel.ServerEndpoint> AdditionalChoices
            {
                get { return additionalChoices_; }
                set
                {
                    additionalChoices_ = value;
                }
            }

            /// <summary>
            /// Gets the relocated room ids.
            /// </summary>
            /// <value>The relocated room ids.</value>
            public System.Collections.Generic.List<string> RelocatedRoomIds
            {
                get { return relocatedRoomIds_; }
                set
                {
                    relocatedRoomIds_ = value;
                }
            }
            /// <summary>
            /// Writes Destination as a nested message at tag 1, then each non-null extra endpoint
            /// at tag 2, then each non-null room id at tag 3. The order on the wire follows this
            /// code, not the order of the lists' creation. The token is passed to WriteMessage with
            /// each nested endpoint, unlike the string fields, which need none.
            /// </summary>
            public void Serialize(ICodedOutputStream writer, object sizeCacheId)
            {
                if (Destination != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    // Nested messages use the length-delimited wire type, the same as strings, so
                    // the reader tells them apart by tag number only.
                    writer.WriteMessage(Destination, sizeCacheId);
                }
                if (additionalChoices_ != null && additionalChoices_.Count > 0)
                {
                    foreach (ApiChannel.ServerEndpoint element in additionalChoices_)
                    {
                        // Null endpoints are skipped, so a list [e1, null, e2] produces two tag-2
                        // records.
                        if (element != null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
                if (relocatedRoomIds_ != null && relocatedRoomIds_.Count > 0)
                {
                    foreach (string element in relocatedRoomIds_)
                    {
                        // Null room ids are skipped as well; an empty string is still written as a
                        // zero-length tag-3 record.
                        if (element != null)
                        {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }

            }

        }
    }
}
