/*
 * Protocol Buffers messages for the login and registration calls, plus a caller that sends the
 * login request. SimpleConnectArgs, SimpleConnectOutput, SimpleRegisterArgs and
 * SimpleRegisterOutput each write only the fields that are set, read fields back by number with a
 * wire-type check, and compute their encoded size through a one-entry cache keyed by an object
 * identity. SimpleConnectCaller copies its public fields into a SimpleConnectArgs and sends it
 * through the channel as call 400, either blocking or with callbacks. A subclass's Convert then
 * turns the SimpleConnectOutput into the caller's result type T.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class ApiChannel
	{
		public partial class SimpleConnectArgs : IProtoMessage
		{
			/// <summary>
			/// Stores and returns the list reference as given, with no copy. Serialize, Deserialize
			/// and CalculateSize treat a null list and an empty list the same way: neither puts
			/// anything on the wire.
			/// </summary>
			public System.Collections.Generic.List<string> PlayerInsightSegments
			{
				get
				{
					return this.playerInsightSegments;
				}
				set
				{
					this.playerInsightSegments = value;
				}
			}

			public string ClientAPI
			{
				get
				{
					return this.clientAPI;
				}
				set
				{
					this.clientAPI = value;
				}
			}

			/// <summary>
			/// Written as repeated field 6, one nested KeyValue message per non-null entry, in list
			/// order.
			/// </summary>
			public System.Collections.Generic.List<ApiChannel.KeyValue> ClientInfo
			{
				get
				{
					return this.clientInfo;
				}
				set
				{
					this.clientInfo = value;
				}
			}

			/// <summary>
			/// Writes fields in number order 1 to 6. A null string is left out entirely, so the
			/// receiving Deserialize keeps that property at its default of null. This is different
			/// from sending an empty string, which is written with a zero length.
			/// </summary>
			public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
			{
				if (this.GameId != null)
				{
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(this.GameId);
				}
				if (this.UsernameOrEmail != null)
				{
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(this.UsernameOrEmail);
				}
				if (this.Password != null)
				{
					writer.WriteTag(3, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Password);
				}
				// Each element gets its own tag 4, so a list is written as repeated entries and
				// not as one packed block. Null elements are skipped: the list [a, null, b] is
				// read back as [a, b]. An empty list writes nothing and is read back as null,
				// because Deserialize only creates the list when a field 4 arrives.
				if (this.PlayerInsightSegments != null && this.PlayerInsightSegments.Count > 0)
				{
					foreach (string element in this.PlayerInsightSegments)
					{
						if (element != null)
						{
							writer.WriteTag(4, ProtoWireType.LengthDelimited);
							writer.WriteString(element);
						}
					}
				}
				if (this.ClientAPI != null)
				{
					writer.WriteTag(5, ProtoWireType.LengthDelimited);
					writer.WriteString(this.ClientAPI);
				}
				if (this.ClientInfo != null && this.ClientInfo.Count > 0)
				{
					foreach (ApiChannel.KeyValue element in this.ClientInfo)
					{
						if (element != null)
						{
							writer.WriteTag(6, ProtoWireType.LengthDelimited);
							// Receives the same sizeCacheId that CalculateSize hands to
							// GetMessageSize for these elements, so both paths use one cache key
							// for the nested messages.
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Loops until ReadHeader reports no more headers, so fields may arrive in any order.
			/// If a single-value field appears twice, the later value overwrites the earlier one.
			/// List fields are appended to, so calling this on an already filled instance extends
			/// the existing lists rather than replacing them.
			/// </summary>
			public void Deserialize(ProtoStreamReader reader)
			{
				ProtoWireType wireType;
				int fieldNumber;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						// A known field number with the wrong wire type throws InvalidWireType,
						// carrying the field number and name. The rest of the message is then not
						// read.
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(1, "GameId");
						}
						this.GameId = reader.ReadString();
						break;
					case 2:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(2, "UsernameOrEmail");
						}
						this.UsernameOrEmail = reader.ReadString();
						break;
					case 3:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(3, "Password");
						}
						this.Password = reader.ReadString();
						break;
					case 4:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(4, "PlayerInsightSegments");
						}
						// The list is created only when the first field 4 arrives. A message with
						// no segments therefore leaves the property null, not empty.
						if (this.PlayerInsightSegments == null)
						{
							this.PlayerInsightSegments = new System.Collections.Generic.List<string>();
						}
						this.PlayerInsightSegments.Add(reader.ReadString());
						break;
					case 5:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(5, "ClientAPI");
						}
						this.ClientAPI = reader.ReadString();
						break;
					case 6:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(6, "ClientInfo");
						}
						if (this.ClientInfo == null)
						{
							this.ClientInfo = new System.Collections.Generic.List<ApiChannel.KeyValue>();
						}
						// Each entry is read into its own new KeyValue, so list entries never
						// share an instance.
						this.ClientInfo.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
						break;
					// Unknown field numbers are skipped according to their wire type instead of
					// failing. This lets a message carry fields this class does not know about.
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			/// <summary>
			/// Returns the encoded byte count that Serialize would produce. The total is cached
			/// against the sizeCacheId object. Nested KeyValue sizes are requested with the same
			/// id, so one id can be used across a whole message tree.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				int result;
				// Compares the ids by reference. If the same id is passed a second time, the
				// stored size is returned even if properties changed in between. All properties
				// should therefore be set before sizing under an id, and a new id is needed after
				// any change.
				if (this.cachedSizeId == sizeCacheId)
				{
					result = this.cachedSize;
				}
				else
				{
					// Uses the same presence rules as Serialize: null strings, null or empty lists
					// and null elements add nothing. This keeps the computed size equal to the
					// bytes actually written.
					int size = 0;
					if (this.GameId != null)
					{
						size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(this.GameId);
					}
					if (this.UsernameOrEmail != null)
					{
						size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(this.UsernameOrEmail);
					}
					if (this.Password != null)
					{
						size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetStringSize(this.Password);
					}
					// Each non-null segment adds its own tag plus its string size. Under the
					// protobuf encoding, two segments "ab" and "cde" add (1+1+2) + (1+1+3) = 9
					// bytes, since the tag for a field number below 16 takes one byte.
					if (this.PlayerInsightSegments != null && this.PlayerInsightSegments.Count > 0)
					{
						foreach (string element in this.PlayerInsightSegments)
						{
							if (element != null)
							{
								size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(element);
							}
						}
					}
					if (this.ClientAPI != null)
					{
						size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(this.ClientAPI);
					}
					if (this.ClientInfo != null && this.ClientInfo.Count > 0)
					{
						foreach (ApiChannel.KeyValue element in this.ClientInfo)
						{
							if (element != null)
							{
								size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
							}
						}
					}
					// The id and size are stored together, so the next call with this id takes the
					// shortcut above.
					this.cachedSizeId = sizeCacheId;
					this.cachedSize = size;
					result = size;
				}
				return result;
			}
		}

		/// <summary>
		/// Reply to the login call: token, user id, branding flag, redirect map, partner id and
		/// insight state. It uses the same field numbers and wire types as SimpleRegisterOutput.
		/// </summary>
		public class SimpleConnectOutput : IProtoMessage
		{
			/// <summary>
			/// The size cache pair used by CalculateSize: the identity object of the last sizing
			/// pass and the byte count computed under it.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private string token;
			private string userId;
			private bool showBranding;
			private string gameFSRedirectMap;
			private string partnerId;
			private ApiChannel.PlayerInsightState playerInsightState;

			public string Token
			{
				get
				{
					return this.token;
				}
				set
				{
					this.token = value;
				}
			}

			public string UserId
			{
				get
				{
					return this.userId;
				}
				set
				{
					this.userId = value;
				}
			}

			public bool ShowBranding
			{
				get
				{
					return this.showBranding;
				}
				set
				{
					this.showBranding = value;
				}
			}

			public string GameFSRedirectMap
			{
				get
				{
					return this.gameFSRedirectMap;
				}
				set
				{
					this.gameFSRedirectMap = value;
				}
			}

			public string PartnerId
			{
				get
				{
					return this.partnerId;
				}
				set
				{
					this.partnerId = value;
				}
			}

			public ApiChannel.PlayerInsightState PlayerInsightState
			{
				get
				{
					return this.playerInsightState;
				}
				set
				{
					this.playerInsightState = value;
				}
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
			{
				// Fields are written in number order, 1 to 6. Null strings and a null
				// PlayerInsightState are left out.
				if (this.Token != null)
				{
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Token);
				}
				if (this.UserId != null)
				{
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(this.UserId);
				}
				// The flag is written only when it is true. When it is false it is absent on the
				// wire, and Deserialize then leaves the default false, so both values arrive
				// intact.
				if (this.ShowBranding)
				{
					writer.WriteTag(3, ProtoWireType.Varint);
					writer.WriteBool(this.ShowBranding);
				}
				if (this.GameFSRedirectMap != null)
				{
					writer.WriteTag(4, ProtoWireType.LengthDelimited);
					writer.WriteString(this.GameFSRedirectMap);
				}
				if (this.PartnerId != null)
				{
					writer.WriteTag(5, ProtoWireType.LengthDelimited);
					writer.WriteString(this.PartnerId);
				}
				if (this.PlayerInsightState != null)
				{
					writer.WriteTag(6, ProtoWireType.LengthDelimited);
					writer.WriteMessage(this.PlayerInsightState, sizeCacheId);
				}
			}

			public void Deserialize(ProtoStreamReader reader)
			{
				ProtoWireType wireType;
				int fieldNumber;
				// Fields are matched by number, so their order on the wire does not matter.
				// Unknown numbers are skipped, and a known number with the wrong wire type throws.
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(1, "Token");
						}
						this.Token = reader.ReadString();
						break;
					case 2:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(2, "UserId");
						}
						this.UserId = reader.ReadString();
						break;
					case 3:
						// Field 3 is the only Varint field in this message. Every other field here
						// must be length-delimited.
						if (wireType != ProtoWireType.Varint)
						{
							throw new ProtoException.InvalidWireType(3, "ShowBranding");
						}
						this.ShowBranding = reader.ReadBool();
						break;
					case 4:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(4, "GameFSRedirectMap");
						}
						this.GameFSRedirectMap = reader.ReadString();
						break;
					case 5:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(5, "PartnerId");
						}
						this.PartnerId = reader.ReadString();
						break;
					case 6:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(6, "PlayerInsightState");
						}
						// The nested PlayerInsightState is read into a new instance, which
						// replaces any earlier value and is not merged with it.
						this.PlayerInsightState = reader.ReadMessage<ApiChannel.PlayerInsightState>(new ApiChannel.PlayerInsightState());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				int result;
				// Compared by reference, as in SimpleConnectArgs. A repeated id returns the stored
				// size without re-walking the fields.
				if (this.cachedSizeId == sizeCacheId)
				{
					result = this.cachedSize;
				}
				else
				{
					int size = 0;
					if (this.Token != null)
					{
						size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(this.Token);
					}
					if (this.UserId != null)
					{
						size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(this.UserId);
					}
					// As in Serialize, the flag adds bytes only when true. Leaving it out in one
					// method but not the other would make the size differ from what is written.
					if (this.ShowBranding)
					{
						size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetBoolSize(this.ShowBranding);
					}
					if (this.GameFSRedirectMap != null)
					{
						size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(this.GameFSRedirectMap);
					}
					if (this.PartnerId != null)
					{
						size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(this.PartnerId);
					}
					if (this.PlayerInsightState != null)
					{
						// The nested state's size is computed under the same sizeCacheId that
						// Serialize later hands to WriteMessage.
						size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetMessageSize(this.PlayerInsightState, sizeCacheId);
					}
					this.cachedSizeId = sizeCacheId;
					this.cachedSize = size;
					result = size;
				}
				return result;
			}
		}

		/// <summary>
		/// Base for login callers. A subclass supplies Convert, and users set Channel and the
		/// public request fields before calling Call or CallAsync.
		/// </summary>
		public abstract class SimpleConnectCaller<T>
		{
			/// <summary>
			/// Must be set before Call or CallAsync, because both methods use it directly to send
			/// the request.
			/// </summary>
			public ApiChannel Channel;
			/// <summary>
			/// Set by CallAsync before the request goes out. Nothing in this class clears it again,
			/// so one instance handles one asynchronous call.
			/// </summary>
			private bool inUse;
			/// <summary>
			/// Held in a field because the channel calls success on completion, not the user's
			/// callback directly.
			/// </summary>
			private Callback<T> onSuccess;
			public string GameId;
			public string UsernameOrEmail;
			public string Password;
			public System.Collections.Generic.List<string> PlayerInsightSegments;
			public string ClientAPI;
			/// <summary>
			/// Kept as a dictionary here and converted into the KeyValue list form at send time.
			/// The same conversion is used by both Call and CallAsync.
			/// </summary>
			public System.Collections.Generic.Dictionary<string, string> ClientInfo;

			/// <summary>
			/// Blocking path: builds the arguments, waits for the channel's reply to call 400, and
			/// returns Convert's result. It does not check or set inUse.
			/// </summary>
			public T Call()
			{
				return this.Convert(this.Channel.Call<ApiChannel.SimpleConnectArgs, ApiChannel.SimpleConnectOutput, PlayerIOError>(400, new ApiChannel.SimpleConnectArgs
				{
					GameId = this.GameId,
					UsernameOrEmail = this.UsernameOrEmail,
					Password = this.Password,
					PlayerInsightSegments = this.PlayerInsightSegments,
					ClientAPI = this.ClientAPI,
					ClientInfo = Converter.Convert(this.ClientInfo)
				}));
			}

			/// <summary>
			/// Non-blocking path. The request is built exactly as in Call. A success reply goes to
			/// success, and errors go straight to onError without passing through Convert.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// Throws if this instance has already started an asynchronous call.
				if (this.inUse)
				{
					throw new System.Exception("Caller already in use");
				}
				this.inUse = true;
				// Stored before the call is made, so the callback is in place even if the channel
				// completes immediately.
				this.onSuccess = onSuccess;
				this.Channel.Call<ApiChannel.SimpleConnectArgs, ApiChannel.SimpleConnectOutput, PlayerIOError>(400, new ApiChannel.SimpleConnectArgs
				{
					GameId = this.GameId,
					UsernameOrEmail = this.UsernameOrEmail,
					Password = this.Password,
					PlayerInsightSegments = this.PlayerInsightSegments,
					ClientAPI = this.ClientAPI,
					ClientInfo = Converter.Convert(this.ClientInfo)
				}, new Callback<ApiChannel.SimpleConnectOutput>(this.success), onError);
			}

			/// <summary>
			/// Maps the raw login reply to the caller's result type. Both Call and the asynchronous
			/// success path go through it.
			/// </summary>
			public abstract T Convert(ApiChannel.SimpleConnectOutput output);

			/// <summary>
			/// Runs Convert first, then passes the result to onSuccess if one was given. Convert
			/// still runs when onSuccess is null.
			/// </summary>
			private void success(ApiChannel.SimpleConnectOutput output)
			{
				T t = this.Convert(output);
				if (this.onSuccess != null)
				{
					this.onSuccess(t);
				}
			}
		}

		/// <summary>
		/// Registration request message. It follows the same write, read and size rules as
		/// SimpleConnectArgs, with eleven field numbers.
		/// </summary>
		public class SimpleRegisterArgs : IProtoMessage
		{
			/// <summary>
			/// The size cache pair, used as in the other messages.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private string gameId;
			private string username;
			private string password;
			private string email;
			private string captchaKey;
			private string captchaValue;
			private System.Collections.Generic.List<ApiChannel.KeyValue> extraData;
			private string partnerId;
			private System.Collections.Generic.List<string> playerInsightSegments;
			private string clientAPI;
			private System.Collections.Generic.List<ApiChannel.KeyValue> clientInfo;

			public string GameId
			{
				get
				{
					return this.gameId;
				}
				set
				{
					this.gameId = value;
				}
			}

			public string Username
			{
				get
				{
					return this.username;
				}
				set
				{
					this.username = value;
				}
			}

			public string Password
			{
				get
				{
					return this.password;
				}
				set
				{
					this.password = value;
				}
			}

			public string Email
			{
				get
				{
					return this.email;
				}
				set
				{
					this.email = value;
				}
			}

			public string CaptchaKey
			{
				get
				{
					return this.captchaKey;
				}
				set
				{
					this.captchaKey = value;
				}
			}

			public string CaptchaValue
			{
				get
				{
					return this.captchaValue;
				}
				set
				{
					this.captchaValue = value;
				}
			}

			public System.Collections.Generic.List<ApiChannel.KeyValue> ExtraData
			{
				get
				{
					return this.extraData;
				}
				set
				{
					this.extraData = value;
				}
			}

			public string PartnerId
			{
				get
				{
					return this.partnerId;
				}
				set
				{
					this.partnerId = value;
				}
			}

			public System.Collections.Generic.List<string> PlayerInsightSegments
			{
				get
				{
					return this.playerInsightSegments;
				}
				set
				{
					this.playerInsightSegments = value;
				}
			}

			public string ClientAPI
			{
				get
				{
					return this.clientAPI;
				}
				set
				{
					this.clientAPI = value;
				}
			}

			public System.Collections.Generic.List<ApiChannel.KeyValue> ClientInfo
			{
				get
				{
					return this.clientInfo;
				}
				set
				{
					this.clientInfo = value;
				}
			}

			/// <summary>
			/// Writes fields 1 to 4, then 6 and 7, then ExtraData as field 5, then 8 to 11. The
			/// wire order therefore does not follow field numbers. Readers that match by number,
			/// like Deserialize below, are not affected by this.
			/// </summary>
			public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
			{
				if (this.GameId != null)
				{
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(this.GameId);
				}
				if (this.Username != null)
				{
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Username);
				}
				if (this.Password != null)
				{
					writer.WriteTag(3, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Password);
				}
				if (this.Email != null)
				{
					writer.WriteTag(4, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Email);
				}
				if (this.CaptchaKey != null)
				{
					writer.WriteTag(6, ProtoWireType.LengthDelimited);
					writer.WriteString(this.CaptchaKey);
				}
				if (this.CaptchaValue != null)
				{
					writer.WriteTag(7, ProtoWireType.LengthDelimited);
					writer.WriteString(this.CaptchaValue);
				}
				// One tag 5 per non-null KeyValue, with each nested size looked up under the same
				// sizeCacheId. An empty or null list writes nothing.
				if (this.ExtraData != null && this.ExtraData.Count > 0)
				{
					foreach (ApiChannel.KeyValue element in this.ExtraData)
					{
						if (element != null)
						{
							writer.WriteTag(5, ProtoWireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
				if (this.PartnerId != null)
				{
					writer.WriteTag(8, ProtoWireType.LengthDelimited);
					writer.WriteString(this.PartnerId);
				}
				// Repeated field 9. Null entries are skipped, and an empty list writes nothing and
				// is read back as null.
				if (this.PlayerInsightSegments != null && this.PlayerInsightSegments.Count > 0)
				{
					foreach (string element in this.PlayerInsightSegments)
					{
						if (element != null)
						{
							writer.WriteTag(9, ProtoWireType.LengthDelimited);
							writer.WriteString(element);
						}
					}
				}
				if (this.ClientAPI != null)
				{
					writer.WriteTag(10, ProtoWireType.LengthDelimited);
					writer.WriteString(this.ClientAPI);
				}
				if (this.ClientInfo != null && this.ClientInfo.Count > 0)
				{
					foreach (ApiChannel.KeyValue element in this.ClientInfo)
					{
						if (element != null)
						{
							writer.WriteTag(11, ProtoWireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// The case order mirrors the write order, but the switch matches by number, so any
			/// order works. List fields 5, 9 and 11 are created on first use and appended to.
			/// </summary>
			public void Deserialize(ProtoStreamReader reader)
			{
				ProtoWireType wireType;
				int fieldNumber;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(1, "GameId");
						}
						this.GameId = reader.ReadString();
						break;
					case 2:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(2, "Username");
						}
						this.Username = reader.ReadString();
						break;
					case 3:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(3, "Password");
						}
						this.Password = reader.ReadString();
						break;
					case 4:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(4, "Email");
						}
						this.Email = reader.ReadString();
						break;
					case 6:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(6, "CaptchaKey");
						}
						this.CaptchaKey = reader.ReadString();
						break;
					case 7:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(7, "CaptchaValue");
						}
						this.CaptchaValue = reader.ReadString();
						break;
					// Each ExtraData entry is read into a fresh KeyValue and appended. The list is
					// created only when the first field 5 arrives.
					case 5:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(5, "ExtraData");
						}
						if (this.ExtraData == null)
						{
							this.ExtraData = new System.Collections.Generic.List<ApiChannel.KeyValue>();
						}
						this.ExtraData.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
						break;
					case 8:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(8, "PartnerId");
						}
						this.PartnerId = reader.ReadString();
						break;
					case 9:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(9, "PlayerInsightSegments");
						}
						if (this.PlayerInsightSegments == null)
						{
							this.PlayerInsightSegments = new System.Collections.Generic.List<string>();
						}
						this.PlayerInsightSegments.Add(reader.ReadString());
						break;
					case 10:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(10, "ClientAPI");
						}
						this.ClientAPI = reader.ReadString();
						break;
					case 11:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(11, "ClientInfo");
						}
						if (this.ClientInfo == null)
						{
							this.ClientInfo = new System.Collections.Generic.List<ApiChannel.KeyValue>();
						}
						this.ClientInfo.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			/// <summary>
			/// Sizes are added in the same order and under the same presence rules as Serialize.
			/// The result is cached against sizeCacheId by reference.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				int result;
				if (this.cachedSizeId == sizeCacheId)
				{
					result = this.cachedSize;
				}
				else
				{
					int size = 0;
					if (this.GameId != null)
					{
						size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(this.GameId);
					}
					if (this.Username != null)
					{
						size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(this.Username);
					}
					if (this.Password != null)
					{
						size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetStringSize(this.Password);
					}
					if (this.Email != null)
					{
						size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(this.Email);
					}
					if (this.CaptchaKey != null)
					{
						size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetStringSize(this.CaptchaKey);
					}
					if (this.CaptchaValue != null)
					{
						size += ProtoSizeCalculator.GetTagSize(7) + ProtoSizeCalculator.GetStringSize(this.CaptchaValue);
					}
					// Each non-null entry adds its tag plus its nested message size, computed
					// under the same sizeCacheId.
					if (this.ExtraData != null && this.ExtraData.Count > 0)
					{
						foreach (ApiChannel.KeyValue element in this.ExtraData)
						{
							if (element != null)
							{
								size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
							}
						}
					}
					if (this.PartnerId != null)
					{
						size += ProtoSizeCalculator.GetTagSize(8) + ProtoSizeCalculator.GetStringSize(this.PartnerId);
					}
					if (this.PlayerInsightSegments != null && this.PlayerInsightSegments.Count > 0)
					{
						foreach (string element in this.PlayerInsightSegments)
						{
							if (element != null)
							{
								size += ProtoSizeCalculator.GetTagSize(9) + ProtoSizeCalculator.GetStringSize(element);
							}
						}
					}
					if (this.ClientAPI != null)
					{
						size += ProtoSizeCalculator.GetTagSize(10) + ProtoSizeCalculator.GetStringSize(this.ClientAPI);
					}
					if (this.ClientInfo != null && this.ClientInfo.Count > 0)
					{
						foreach (ApiChannel.KeyValue element in this.ClientInfo)
						{
							if (element != null)
							{
								size += ProtoSizeCalculator.GetTagSize(11) + ProtoSizeCalculator.GetMessageSize(element, sizeCacheId);
							}
						}
					}
					this.cachedSizeId = sizeCacheId;
					this.cachedSize = size;
					result = size;
				}
				return result;
			}
		}

		/// <summary>
		/// Reply message with the same field numbers and wire types as SimpleConnectOutput. It is a
		/// separate type, so a change to one does not carry over to the other.
		/// </summary>
		public class SimpleRegisterOutput : IProtoMessage
		{
			/// <summary>
			/// The size cache pair, as in SimpleConnectOutput.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private string token;
			private string userId;
			private bool showBranding;
			private string gameFSRedirectMap;
			private string partnerId;
			private ApiChannel.PlayerInsightState playerInsightState;

			public string Token
			{
				get
				{
					return this.token;
				}
				set
				{
					this.token = value;
				}
			}

			public string UserId
			{
				get
				{
					return this.userId;
				}
				set
				{
					this.userId = value;
				}
			}

			public bool ShowBranding
			{
				get
				{
					return this.showBranding;
				}
				set
				{
					this.showBranding = value;
				}
			}

			public string GameFSRedirectMap
			{
				get
				{
					return this.gameFSRedirectMap;
				}
				set
				{
					this.gameFSRedirectMap = value;
				}
			}

			public string PartnerId
			{
				get
				{
					return this.partnerId;
				}
				set
				{
					this.partnerId = value;
				}
			}

			public ApiChannel.PlayerInsightState PlayerInsightState
			{
				get
				{
					return this.playerInsightState;
				}
				set
				{
					this.playerInsightState = value;
				}
			}

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
			{
				if (this.Token != null)
				{
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Token);
				}
				if (this.UserId != null)
				{
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(this.UserId);
				}
				// As in SimpleConnectOutput, false is left off the wire and read back as the
				// default false.
				if (this.ShowBranding)
				{
					writer.WriteTag(3, ProtoWireType.Varint);
					writer.WriteBool(this.ShowBranding);
				}
				if (this.GameFSRedirectMap != null)
				{
					writer.WriteTag(4, ProtoWireType.LengthDelimited);
					writer.WriteString(this.GameFSRedirectMap);
				}
				if (this.PartnerId != null)
				{
					writer.WriteTag(5, ProtoWireType.LengthDelimited);
					writer.WriteString(this.PartnerId);
				}
				if (this.PlayerInsightState != null)
				{
					writer.WriteTag(6, ProtoWireType.LengthDelimited);
					writer.WriteMessage(this.PlayerInsightState, sizeCacheId);
				}
			}

			public void Deserialize(ProtoStreamReader reader)
			{
				ProtoWireType wireType;
				int fieldNumber;
				// Reads until no header remains. Known numbers are checked for wire type, and
				// unknown ones are skipped.
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(1, "Token");
						}
						this.Token = reader.ReadString();
						break;
					case 2:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(2, "UserId");
						}
						this.UserId = reader.ReadString();
						break;
					case 3:
						if (wireType != ProtoWireType.Varint)
						{
							throw new ProtoException.InvalidWireType(3, "ShowBranding");
						}
						this.ShowBranding = reader.ReadBool();
						break;
					case 4:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(4, "GameFSRedirectMap");
						}
						this.GameFSRedirectMap = reader.ReadString();
						break;
					case 5:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(5, "PartnerId");
						}
						this.PartnerId = reader.ReadString();
						break;
					case 6:
						if (wireType != ProtoWireType.LengthDelimited)
						{
							throw new ProtoException.InvalidWireType(6, "PlayerInsightState");
						}
						this.PlayerInsightState = reader.ReadMessage<ApiChannel.PlayerInsightState>(new ApiChannel.PlayerInsightState());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			/// <summary>
			/// Cached against sizeCacheId by reference. Sizing follows the same presence rules as
			/// Serialize, including the true-only ShowBranding.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				int result;
				if (this.cachedSizeId == sizeCacheId)
				{
					result = this.cachedSize;
				}
				else
				{
					int size = 0;
					if (this.Token != null)
					{
						size += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(this.Token);
					}
					if (this.UserId != null)
					{
						size += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(this.UserId);
					}
					if (this.ShowBranding)
					{
						size += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetBoolSize(this.ShowBranding);
					}
					if (this.GameFSRedirectMap != null)
					{
						size += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(this.GameFSRedirectMap);
					}
					if (this.PartnerId != null)
					{
						size += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(this.PartnerId);
					}
					if (this.PlayerInsightState != null)
					{
						size += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetMessageSize(this.PlayerInsightState, sizeCacheId);
					}
					this.cachedSizeId = sizeCacheId;
					this.cachedSize = size;
					result = size;
				}
				return result;
			}
		}

		public partial class RegistrationErrorOutput : IProtoMessage
		{
			/// <summary>
			/// The size cache pair, followed by the error code and the message and error strings.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private int errorCode;
			private string message;
			private string usernameError;
			private string passwordError;
			private string emailError;
			private string captchaError;

			/// <summary>
			/// ErrorCode and the string properties are plain get and set, with no checks on range
			/// or null.
			/// </summary>
			public int ErrorCode
			{
				get
				{
					return this.errorCode;
				}
				set
				{
					this.errorCode = value;
				}
			}

			public string Message
			{
				get
				{
					return this.message;
				}
				set
				{
					this.message = value;
				}
			}

			public string UsernameError
			{
				get
				{
					return this.usernameError;
				}
				set
				{
					this.usernameError = value;
				}
			}

			public string PasswordError
			{
				get
				{
					return this.passwordError;
				}
				set
				{
					this.passwordError = value;
				}
			}
		}
	}
}
