/*
 * Encodes and decodes the request and response messages of a game-service client in the protocol
 * buffer wire format, and wraps two of its remote calls. Each message class has three methods that
 * handle the same fields in the same ascending field-number order. CalculateSize adds up the
 * encoded length in advance, Serialize writes tag and value pairs through the writer, and
 * Deserialize reads headers in a loop and fills the fields back in. The size pass and the write
 * pass share a caller-supplied token object, and that object's identity keys a per-message size
 * cache. The caller classes build a message from their public fields, send it through an
 * ApiChannel and pass the decoded output to an abstract Convert.
 */
using Writer = PlayerIOClient.Internal.ProtoStreamWriter;
using Reader = PlayerIOClient.Internal.ProtoStreamReader;
using WireType = PlayerIOClient.Internal.ProtoWireType;
using CodedOutputStream = PlayerIOClient.Internal.ProtoSizeCalculator;
using InvalidProtocolBufferException = PlayerIOClient.Internal.ProtoException.InvalidWireType;
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	public abstract partial class ApiChannel {
		public partial class AuthenticateArgs : IProtoMessage {
			/// <summary>
			/// Writes fields 1 to 7 in ascending order, each as a tag followed by its value. It
			/// must skip exactly the values that CalculateSize skips, or the precomputed length of
			/// an enclosing message would not match the bytes written.
			/// </summary>
			public void Serialize(Writer writer, object sizeCacheId) {
				// A null string writes nothing, so it decodes as null on the other side. An empty
				// string is not null, so it is still written and decodes as an empty string.
				if (GameId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (ConnectionId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(ConnectionId);
				}
				// A null list and an empty list both write nothing. Null elements inside a list
				// are dropped, so a list holding [a, null, b] reads back as [a, b].
				if (AuthenticationArguments != null && AuthenticationArguments.Count > 0) {
					foreach (ApiChannel.KeyValue element in AuthenticationArguments) {
						if (element != null) {
							// Each element gets its own tag, so a repeated field appears once per
							// element on the wire rather than as one packed block.
							writer.WriteTag(3, WireType.LengthDelimited);
							// The same token is handed down to the nested message, so its own size
							// cache is keyed by the token used for this pass.
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
					foreach (string element in PlayerInsightSegments) {
						if (element != null) {
							writer.WriteTag(4, WireType.LengthDelimited);
							writer.WriteString(element);
						}
					}
				}
				if (ClientAPI != null) {
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(ClientAPI);
				}
				if (ClientInfo != null && ClientInfo.Count > 0) {
					foreach (ApiChannel.KeyValue element in ClientInfo) {
						if (element != null) {
							writer.WriteTag(6, WireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
				if (PlayCodes != null && PlayCodes.Count > 0) {
					foreach (string element in PlayCodes) {
						if (element != null) {
							writer.WriteTag(7, WireType.LengthDelimited);
							writer.WriteString(element);
						}
					}
				}
			}
			/// <summary>
			/// Reads one header at a time and dispatches on the field number until ReadHeader
			/// reports no more input. Fields may arrive in any order, and any field that never
			/// arrives keeps the value it had before the call.
			/// </summary>
			public void Deserialize(Reader reader) {
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1: {
							if (wireType == WireType.LengthDelimited) {
								// A field that appears twice overwrites the first value, so the
								// last occurrence wins.
								GameId = reader.ReadString();
							} else {
								// A known field number with an unexpected wire type throws at
								// once. Any fields already read stay set on the object.
								throw new InvalidProtocolBufferException(1, "GameId");
							}
							break;
						}
						case 2: {
							if (wireType == WireType.LengthDelimited) {
								ConnectionId = reader.ReadString();
							} else {
								throw new InvalidProtocolBufferException(2, "ConnectionId");
							}
							break;
						}
						case 3: {
							if (wireType == WireType.LengthDelimited) {
								// Lists are created only when their first element arrives, so an
								// absent repeated field stays null rather than becoming empty. A
								// list that already exists is appended to, so decoding into a
								// reused object adds to the old elements.
								if (AuthenticationArguments == null) {
									AuthenticationArguments = new List<ApiChannel.KeyValue>();
								}
								AuthenticationArguments.Add(reader.ReadMessage(new ApiChannel.KeyValue()));
							} else {
								throw new InvalidProtocolBufferException(3, "AuthenticationArguments");
							}
							break;
						}
						case 4: {
							if (wireType == WireType.LengthDelimited) {
								if (PlayerInsightSegments == null) {
									PlayerInsightSegments = new List<string>();
								}
								PlayerInsightSegments.Add(reader.ReadString());
							} else {
								throw new InvalidProtocolBufferException(4, "PlayerInsightSegments");
							}
							break;
						}
						case 5: {
							if (wireType == WireType.LengthDelimited) {
								ClientAPI = reader.ReadString();
							} else {
								throw new InvalidProtocolBufferException(5, "ClientAPI");
							}
							break;
						}
						case 6: {
							if (wireType == WireType.LengthDelimited) {
								if (ClientInfo == null) {
									ClientInfo = new List<ApiChannel.KeyValue>();
								}
								ClientInfo.Add(reader.ReadMessage(new ApiChannel.KeyValue()));
							} else {
								throw new InvalidProtocolBufferException(6, "ClientInfo");
							}
							break;
						}
						case 7: {
							if (wireType == WireType.LengthDelimited) {
								if (PlayCodes == null) {
									PlayCodes = new List<string>();
								}
								PlayCodes.Add(reader.ReadString());
							} else {
								throw new InvalidProtocolBufferException(7, "PlayCodes");
							}
							break;
						}
						default:
							// Unknown field numbers are skipped according to their wire type, so a
							// sender that adds new fields can still be decoded by this code.
							reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// Returns the stored size when the same token object, compared by reference, was used
			/// last time. With the token unchanged, any field changes made after a size pass are
			/// not seen. So fields must stay fixed between sizing and writing under one token. For
			/// example, a GameId of "abc" alone costs one tag byte, one length byte and three
			/// content bytes, 5 bytes in all.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (GameId != null) {
					size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(GameId);
				}
				if (ConnectionId != null) {
					size += CodedOutputStream.GetTagSize(2) + CodedOutputStream.GetStringSize(ConnectionId);
				}
				if (AuthenticationArguments != null && AuthenticationArguments.Count > 0) {
					// Each nested KeyValue is sized with the same token, so its cached length is
					// reused when Serialize writes it.
					foreach (ApiChannel.KeyValue element in AuthenticationArguments) {	
						if (element != null) {
							size += CodedOutputStream.GetTagSize(3) + CodedOutputStream.GetMessageSize(element, sizeCacheId);
						}
					}
				}
				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
					foreach (string element in PlayerInsightSegments) {	
						if (element != null) {
							size += CodedOutputStream.GetTagSize(4) + CodedOutputStream.GetStringSize(element);
						}
					}
				}
				if (ClientAPI != null) {
					size += CodedOutputStream.GetTagSize(5) + CodedOutputStream.GetStringSize(ClientAPI);
				}
				if (ClientInfo != null && ClientInfo.Count > 0) {
					foreach (ApiChannel.KeyValue element in ClientInfo) {	
						if (element != null) {
							// This field is summed exactly as field 3 is, with tag 6. The
							// null-element filter has to match the one in Serialize.
							size += CodedOutputStream.GetTagSize(6) + CodedOutputStream.GetMessageSize(element, sizeCacheId);
						}
					}
				}
				if (PlayCodes != null && PlayCodes.Count > 0) {
					foreach (string element in PlayCodes) {	
						if (element != null) {
							size += CodedOutputStream.GetTagSize(7) + CodedOutputStream.GetStringSize(element);
						}
					}
				}
				// The token and size are stored only after the full sum is done. A pass that
				// throws partway therefore leaves the earlier cache entry in place.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
	}
	public abstract partial class PlayerIO {
		/// <summary>
		/// Decoded result of the authentication call, which carries eight fields. Reading it
		/// follows the same header loop and last-wins rule as the argument message.
		/// </summary>
		public class __PlayerIOAuthOutput : IProtoMessage {
			/// <summary>
			/// Holds the token object from the last size pass. It is compared by reference in
			/// CalculateSize and stays null until the first pass.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private string _Token;
			private string _UserId;
			private bool _ShowBranding;
			private string _GameFSRedirectMap;
			private ApiChannel.PlayerInsightState _PlayerInsightState;
			private List<PlayerIO.__DialogRequest> _StartDialogs;
			private bool _IsSocialNetworkUser;
			private List<string> _NewPlayCodes;
			public string Token {
				get { return _Token; }
				set { _Token = value; }
			}
			public string UserId {
				get { return _UserId; }
				set { _UserId = value; }
			}
			public bool ShowBranding {
				get { return _ShowBranding; }
				set { _ShowBranding = value; }
			}
			public string GameFSRedirectMap {
				get { return _GameFSRedirectMap; }
				set { _GameFSRedirectMap = value; }
			}
			public ApiChannel.PlayerInsightState PlayerInsightState {
				get { return _PlayerInsightState; }
				set { _PlayerInsightState = value; }
			}
			public List<PlayerIO.__DialogRequest> StartDialogs {
				get { return _StartDialogs; }
				set { _StartDialogs = value; }
			}
			public bool IsSocialNetworkUser {
				get { return _IsSocialNetworkUser; }
				set { _IsSocialNetworkUser = value; }
			}
			public List<string> NewPlayCodes {
				get { return _NewPlayCodes; }
				set { _NewPlayCodes = value; }
			}
			public void Serialize(Writer writer, object sizeCacheId) {
				if (_Token != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(_Token);
				}
				if (_UserId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(_UserId);
				}
				// A bool is written only when true. A false value and a missing field therefore
				// decode alike, as false.
				if (_ShowBranding != default(bool)) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(_ShowBranding);
				}
				if (_GameFSRedirectMap != null) {
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(_GameFSRedirectMap);
				}
				// The nested message is written only when present. Its size comes from the same
				// token-keyed cache as in CalculateSize.
				if (_PlayerInsightState != null) {
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteMessage(_PlayerInsightState, sizeCacheId);
				}
				if (_StartDialogs != null && _StartDialogs.Count > 0) {
					foreach (PlayerIO.__DialogRequest element in _StartDialogs) {
						if (element != null) {
							writer.WriteTag(6, WireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
				if (_IsSocialNetworkUser != default(bool)) {
					writer.WriteTag(7, WireType.Varint);
					writer.WriteBool(_IsSocialNetworkUser);
				}
				if (_NewPlayCodes != null && _NewPlayCodes.Count > 0) {
					foreach (string element in _NewPlayCodes) {
						if (element != null) {
							writer.WriteTag(8, WireType.LengthDelimited);
							writer.WriteString(element);
						}
					}
				}
			}
			public void Deserialize(Reader reader) {
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1: {
							if (wireType == WireType.LengthDelimited) {
								_Token = reader.ReadString();
							} else {
								throw new InvalidProtocolBufferException(1, "Token");
							}
							break;
						}
						case 2: {
							if (wireType == WireType.LengthDelimited) {
								_UserId = reader.ReadString();
							} else {
								throw new InvalidProtocolBufferException(2, "UserId");
							}
							break;
						}
						case 3: {
							if (wireType == WireType.Varint) {
								// ReadBool sets the field on each occurrence, so a later false can
								// reset an earlier true.
								_ShowBranding = reader.ReadBool();
							} else {
								throw new InvalidProtocolBufferException(3, "ShowBranding");
							}
							break;
						}
						case 4: {
							if (wireType == WireType.LengthDelimited) {
								_GameFSRedirectMap = reader.ReadString();
							} else {
								throw new InvalidProtocolBufferException(4, "GameFSRedirectMap");
							}
							break;
						}
						case 5: {
							if (wireType == WireType.LengthDelimited) {
								// A fresh PlayerInsightState is filled for each occurrence of
								// field 5 and replaces any earlier one rather than merging into
								// it.
								_PlayerInsightState = reader.ReadMessage(new ApiChannel.PlayerInsightState());
							} else {
								throw new InvalidProtocolBufferException(5, "PlayerInsightState");
							}
							break;
						}
						case 6: {
							if (wireType == WireType.LengthDelimited) {
								if (_StartDialogs == null) {
									_StartDialogs = new List<PlayerIO.__DialogRequest>();
								}
								// Each field 6 entry decodes into its own new __DialogRequest,
								// which runs that class's own header loop over the nested bytes.
								_StartDialogs.Add(reader.ReadMessage(new PlayerIO.__DialogRequest()));
							} else {
								throw new InvalidProtocolBufferException(6, "StartDialogs");
							}
							break;
						}
						case 7: {
							if (wireType == WireType.Varint) {
								_IsSocialNetworkUser = reader.ReadBool();
							} else {
								throw new InvalidProtocolBufferException(7, "IsSocialNetworkUser");
							}
							break;
						}
						case 8: {
							if (wireType == WireType.LengthDelimited) {
								if (_NewPlayCodes == null) {
									_NewPlayCodes = new List<string>();
								}
								// New codes are appended in wire order. Like the other repeated
								// fields, the list stays null if none arrive.
								_NewPlayCodes.Add(reader.ReadString());
							} else {
								throw new InvalidProtocolBufferException(8, "NewPlayCodes");
							}
							break;
						}
						default:
							reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// The conditions here mirror Serialize field by field, including the true-only bools
			/// and the skipping of null elements. For example, ShowBranding true adds one tag byte
			/// plus one bool byte.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (_Token != null) {
					size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(_Token);
				}
				if (_UserId != null) {
					size += CodedOutputStream.GetTagSize(2) + CodedOutputStream.GetStringSize(_UserId);
				}
				// Adds nothing when the bool is false, matching the omission in Serialize, so the
				// predicted length equals the bytes written.
				if (_ShowBranding != default(bool)) {
					size += CodedOutputStream.GetTagSize(3) + CodedOutputStream.GetBoolSize(_ShowBranding);
				}
				if (_GameFSRedirectMap != null) {
					size += CodedOutputStream.GetTagSize(4) + CodedOutputStream.GetStringSize(_GameFSRedirectMap);
				}
				if (_PlayerInsightState != null) {
					size += CodedOutputStream.GetTagSize(5) + CodedOutputStream.GetMessageSize(_PlayerInsightState, sizeCacheId);
				}
				if (_StartDialogs != null && _StartDialogs.Count > 0) {
					foreach (PlayerIO.__DialogRequest element in _StartDialogs) {	
						if (element != null) {
							size += CodedOutputStream.GetTagSize(6) + CodedOutputStream.GetMessageSize(element, sizeCacheId);
						}
					}
				}
				if (_IsSocialNetworkUser != default(bool)) {
					size += CodedOutputStream.GetTagSize(7) + CodedOutputStream.GetBoolSize(_IsSocialNetworkUser);
				}
				if (_NewPlayCodes != null && _NewPlayCodes.Count > 0) {
					foreach (string element in _NewPlayCodes) {	
						if (element != null) {
							size += CodedOutputStream.GetTagSize(8) + CodedOutputStream.GetStringSize(element);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// A dialog request as carried inside the authentication output: a name and a list of
		/// key-value arguments, using fields 1 and 2.
		/// </summary>
		public class __DialogRequest : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string _Name;
			/// <summary>
			/// Null until an argument arrives or one is assigned. Null and empty both serialize to
			/// nothing.
			/// </summary>
			private List<ApiChannel.KeyValue> _Arguments;
			public string Name {
				get { return _Name; }
				set { _Name = value; }
			}
			public List<ApiChannel.KeyValue> Arguments {
				get { return _Arguments; }
				set { _Arguments = value; }
			}
			public void Serialize(Writer writer, object sizeCacheId) {
				if (_Name != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(_Name);
				}
				if (_Arguments != null && _Arguments.Count > 0) {
					foreach (ApiChannel.KeyValue element in _Arguments) {
						if (element != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize(Reader reader) {
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1: {
							if (wireType == WireType.LengthDelimited) {
								_Name = reader.ReadString();
							} else {
								throw new InvalidProtocolBufferException(1, "Name");
							}
							break;
						}
						case 2: {
							if (wireType == WireType.LengthDelimited) {
								if (_Arguments == null) {
									_Arguments = new List<ApiChannel.KeyValue>();
								}
								// Each argument is read into a new KeyValue and appended.
								// Arguments keep the order in which they appeared on the wire.
								_Arguments.Add(reader.ReadMessage(new ApiChannel.KeyValue()));
							} else {
								throw new InvalidProtocolBufferException(2, "Arguments");
							}
							break;
						}
						default:
							reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// Same token-keyed cache as the other messages. It is usually reached through
			/// GetMessageSize from an enclosing message that passes its own token down.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (_Name != null) {
					size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(_Name);
				}
				if (_Arguments != null && _Arguments.Count > 0) {
					foreach (ApiChannel.KeyValue element in _Arguments) {	
						if (element != null) {
							size += CodedOutputStream.GetTagSize(2) + CodedOutputStream.GetMessageSize(element, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Sends an authentication request built from the public fields and turns the decoded
		/// __PlayerIOAuthOutput into T through the abstract Convert. The fields must be set before
		/// Call or CallAsync, because the request object is built from them at call time.
		/// </summary>
		public abstract class __PlayerIOAuthCaller<T> {
			public ApiChannel Channel;
			/// <summary>
			/// Set by CallAsync and never cleared in this class, so each instance accepts only one
			/// CallAsync. A second attempt throws even after the first one has finished.
			/// </summary>
			private bool inUse;
			/// <summary>
			/// Stored by CallAsync and read later in success. This is why one instance cannot serve
			/// overlapping asynchronous calls.
			/// </summary>
			private Callback<T> onSuccess;
			public string GameId;
			public string ConnectionId;
			/// <summary>
			/// The dictionary is passed through Converter.Convert into the KeyValue list that the
			/// message carries, both here and for ClientInfo.
			/// </summary>
			public Dictionary<string, string> AuthenticationArguments;
			public List<string> PlayerInsightSegments;
			public string ClientAPI;
			public Dictionary<string, string> ClientInfo;
			public List<string> PlayCodes;
			/// <summary>
			/// Subclasses map the raw output into the result type. Both the blocking and the
			/// callback paths run it exactly once per successful reply.
			/// </summary>
			public abstract T Convert(PlayerIO.__PlayerIOAuthOutput output);
			/// <summary>
			/// Blocking form: builds the argument message, waits for Channel.Call to return the
			/// output and converts it. It does not touch inUse, so it can be called repeatedly,
			/// including after CallAsync.
			/// </summary>
			public T Call() {
				return Convert(Channel.Call<ApiChannel.AuthenticateArgs, PlayerIO.__PlayerIOAuthOutput, PlayerIOError>(13, new ApiChannel.AuthenticateArgs{GameId = GameId, ConnectionId = ConnectionId, AuthenticationArguments = Converter.Convert(AuthenticationArguments), PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = Converter.Convert(ClientInfo), PlayCodes = PlayCodes}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// The guard, the flag and the stored callback are all set before the request goes
				// out, so the reply can never find onSuccess unset.
				if (inUse) { throw new Exception("Caller already in use"); } inUse = true; this.onSuccess = onSuccess;
				// The private success method is passed as the channel's success callback so that
				// Convert runs before the caller's callback. onError is passed straight through
				// unchanged.
				Channel.Call<ApiChannel.AuthenticateArgs, PlayerIO.__PlayerIOAuthOutput, PlayerIOError>(13, new ApiChannel.AuthenticateArgs{GameId = GameId, ConnectionId = ConnectionId, AuthenticationArguments = Converter.Convert(AuthenticationArguments), PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = Converter.Convert(ClientInfo), PlayCodes = PlayCodes}, success, onError);
			}
			/// <summary>
			/// Converts first and then invokes the stored callback if one was given. With a null
			/// onSuccess the output is still converted, and the result is discarded.
			/// </summary>
			private void success(PlayerIO.__PlayerIOAuthOutput output) {
				T typedOutput = Convert(output);
				if (onSuccess != null) {
					onSuccess(typedOutput);
				}
			}
		}
		/// <summary>
		/// Request message for creating a room: id, type, visibility, key-value room data and a
		/// dev-room flag, as fields 1 to 5.
		/// </summary>
		public class __CreateRoomMessage : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string _RoomId;
			private string _RoomType;
			private bool _Visible;
			private List<ApiChannel.KeyValue> _RoomData;
			private bool _IsDevRoom;
			public string RoomId {
				get { return _RoomId; }
				set { _RoomId = value; }
			}
			public string RoomType {
				get { return _RoomType; }
				set { _RoomType = value; }
			}
			public bool Visible {
				get { return _Visible; }
				set { _Visible = value; }
			}
			public List<ApiChannel.KeyValue> RoomData {
				get { return _RoomData; }
				set { _RoomData = value; }
			}
			public bool IsDevRoom {
				get { return _IsDevRoom; }
				set { _IsDevRoom = value; }
			}
			public void Serialize(Writer writer, object sizeCacheId) {
				if (_RoomId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(_RoomId);
				}
				if (_RoomType != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(_RoomType);
				}
				// Visible is sent only when true, so false is conveyed by leaving the field out.
				if (_Visible != default(bool)) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(_Visible);
				}
				if (_RoomData != null && _RoomData.Count > 0) {
					foreach (ApiChannel.KeyValue element in _RoomData) {
						if (element != null) {
							writer.WriteTag(4, WireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
				// IsDevRoom follows the same true-only rule, and CalculateSize mirrors it.
				if (_IsDevRoom != default(bool)) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteBool(_IsDevRoom);
				}
			}
			public void Deserialize(Reader reader) {
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1: {
							if (wireType == WireType.LengthDelimited) {
								_RoomId = reader.ReadString();
							} else {
								throw new InvalidProtocolBufferException(1, "RoomId");
							}
							break;
						}
						case 2: {
							if (wireType == WireType.LengthDelimited) {
								_RoomType = reader.ReadString();
							} else {
								throw new InvalidProtocolBufferException(2, "RoomType");
							}
							break;
						}
						case 3: {
							if (wireType == WireType.Varint) {
								_Visible = reader.ReadBool();
							} else {
								throw new InvalidProtocolBufferException(3, "Visible");
							}
							break;
						}
						case 4: {
							if (wireType == WireType.LengthDelimited) {
								if (_RoomData == null) {
									_RoomData = new List<ApiChannel.KeyValue>();
								}
								// Room data entries are appended one KeyValue per field 4
								// occurrence, in wire order.
								_RoomData.Add(reader.ReadMessage(new ApiChannel.KeyValue()));
							} else {
								throw new InvalidProtocolBufferException(4, "RoomData");
							}
							break;
						}
						case 5: {
							if (wireType == WireType.Varint) {
								_IsDevRoom = reader.ReadBool();
							} else {
								throw new InvalidProtocolBufferException(5, "IsDevRoom");
							}
							break;
						}
						default:
							reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// Sums the five fields under the same conditions that Serialize uses. For example,
			/// RoomId "r1" and Visible true give 1+1+2 plus 1+1, which is 6 bytes.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (_RoomId != null) {
					size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(_RoomId);
				}
				if (_RoomType != null) {
					size += CodedOutputStream.GetTagSize(2) + CodedOutputStream.GetStringSize(_RoomType);
				}
				if (_Visible != default(bool)) {
					size += CodedOutputStream.GetTagSize(3) + CodedOutputStream.GetBoolSize(_Visible);
				}
				if (_RoomData != null && _RoomData.Count > 0) {
					foreach (ApiChannel.KeyValue element in _RoomData) {	
						if (element != null) {
							size += CodedOutputStream.GetTagSize(4) + CodedOutputStream.GetMessageSize(element, sizeCacheId);
						}
					}
				}
				if (_IsDevRoom != default(bool)) {
					size += CodedOutputStream.GetTagSize(5) + CodedOutputStream.GetBoolSize(_IsDevRoom);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Reply to room creation, carrying only a room id in field 1. Every other field number is
		/// skipped when decoding.
		/// </summary>
		public class __CreateRoomOutput : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string _RoomId;
			public string RoomId {
				get { return _RoomId; }
				set { _RoomId = value; }
			}
			public void Serialize(Writer writer, object sizeCacheId) {
				if (_RoomId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(_RoomId);
				}
			}
			public void Deserialize(Reader reader) {
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1: {
							if (wireType == WireType.LengthDelimited) {
								_RoomId = reader.ReadString();
							} else {
								throw new InvalidProtocolBufferException(1, "RoomId");
							}
							break;
						}
						default:
							reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (_RoomId != null) {
					size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(_RoomId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Same pattern as the authentication caller, with the create-room message and output
		/// types. Its public fields are copied into a new __CreateRoomMessage on each call.
		/// </summary>
		public abstract class __CreateRoomCaller<T> {
			public ApiChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public string RoomId;
			public string RoomType;
			public bool Visible;
			public Dictionary<string, string> RoomData;
			public bool IsDevRoom;
			public abstract T Convert(PlayerIO.__CreateRoomOutput output);
			public T Call() {
				// The blocking call converts the RoomData dictionary to a KeyValue list, sends the
				// message and returns Convert applied to the decoded __CreateRoomOutput.
				return Convert(Channel.Call<PlayerIO.__CreateRoomMessage, PlayerIO.__CreateRoomOutput, PlayerIOError>(21, new PlayerIO.__CreateRoomMessage{RoomId = RoomId, RoomType = RoomType, Visible = Visible, RoomData = Converter.Convert(RoomData), IsDevRoom = IsDevRoom}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// Single-use guard: the first CallAsync marks the instance, and any later
				// CallAsync throws before anything is sent.
				if (inUse) { throw new Exception("Caller already in use"); } inUse = true; this.onSuccess = onSuccess;
				Channel.Call<PlayerIO.__CreateRoomMessage, PlayerIO.__CreateRoomOutput, PlayerIOError>(21, new PlayerIO.__CreateRoomMessage{RoomId = RoomId, RoomType = RoomType, Visible = Visible, RoomData = Converter.Convert(RoomData), IsDevRoom = IsDevRoom}, success, onError);
			}
			/// <summary>
			/// Runs Convert on the channel's reply and forwards the typed result if a success
			/// callback was supplied.
			/// </summary>
			private void success(PlayerIO.__CreateRoomOutput output) {
				T typedOutput = Convert(output);
				if (onSuccess != null) {
					onSuccess(typedOutput);
				}
			}
		}
		/// <summary>
		/// Request message for joining a room: a room id, key-value join data and a dev-room flag,
		/// as fields 1 to 3.
		/// </summary>
		public class __JoinRoomMessage : IProtoMessage {
			private object cachedSizeId;
			private int cachedSize;
			private string _RoomId;
			private List<ApiChannel.KeyValue> _JoinData;
			private bool _IsDevRoom;
			public string RoomId {
				get { return _RoomId; }
				set { _RoomId = value; }
			}
			public List<ApiChannel.KeyValue> JoinData {
				get { return _JoinData; }
				set { _JoinData = value; }
			}
			public bool IsDevRoom {
				get { return _IsDevRoom; }
				set { _IsDevRoom = value; }
			}
			public void Serialize(Writer writer, object sizeCacheId) {
				if (_RoomId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(_RoomId);
				}
				if (_JoinData != null && _JoinData.Count > 0) {
					foreach (ApiChannel.KeyValue element in _JoinData) {
						if (element != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
				// Written only when true, as with the other bools, so a false flag adds no bytes.
				if (_IsDevRoom != default(bool)) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(_IsDevRoom);
				}
			}
			public void Deserialize(Reader reader) {
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1: {
							if (wireType == WireType.LengthDelimited) {
								_RoomId = reader.ReadString();
							} else {
								throw new InvalidProtocolBufferException(1, "RoomId");
							}
							break;
						}
						case 2: {
							if (wireType == WireType.LengthDelimited) {
								if (_JoinData == null) {
									_JoinData = new List<ApiChannel.KeyValue>();
								}
								// Join data entries are each decoded into a fresh KeyValue and
								// appended to a list that is created on first use.
								_JoinData.Add(reader.ReadMessage(new ApiChannel.KeyValue()));
							} else {
								throw new InvalidProtocolBufferException(2, "JoinData");
							}
							break;
						}
						case 3: {
							if (wireType == WireType.Varint) {
								_IsDevRoom = reader.ReadBool();
							} else {
								throw new InvalidProtocolBufferException(3, "IsDevRoom");
							}
							break;
						}
						default:
							reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}
			/// <summary>
			/// Mirrors Serialize: room id if not null, one tagged entry per non-null JoinData
			/// element, and the flag only when true.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (_RoomId != null) {
					size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetStringSize(_RoomId);
				}
				if (_JoinData != null && _JoinData.Count > 0) {
					foreach (ApiChannel.KeyValue element in _JoinData) {	
						if (element != null) {
							size += CodedOutputStream.GetTagSize(2) + CodedOutputStream.GetMessageSize(element, sizeCacheId);
						}
					}
				}
				if (_IsDevRoom != default(bool)) {
					size += CodedOutputStream.GetTagSize(3) + CodedOutputStream.GetBoolSize(_IsDevRoom);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public partial class __JoinRoomOutput : IProtoMessage {
		}
	}
}
