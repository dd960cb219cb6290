namespace PlayerIOClient.Internal
{
	public abstract partial class ApiChannel
	{
		public partial class SimpleConnectArgs : IProtoMessage
		{
			/// <summary>
			/// Request for the login call. It carries game id, username or email, password, insight
			/// segments, client API and client info as fields 1 to 6.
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
			/// Writes only the fields that are set, in field-number order. It must skip exactly the
			/// values CalculateSize skips. An enclosing WriteMessage uses that size as the length
			/// prefix, so any mismatch throws off every byte after it.
			/// </summary>
			public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
			{
				// A null string is left off the wire, and the reader leaves that field null. An
				// empty string is still written, as a tag and a zero length.
				bool flag = this.GameId != null;
				if (flag)
				{
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(this.GameId);
				}
				bool flag2 = this.UsernameOrEmail != null;
				if (flag2)
				{
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(this.UsernameOrEmail);
				}
				bool flag3 = this.Password != null;
				if (flag3)
				{
					writer.WriteTag(3, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Password);
				}
				// Repeated field: each element gets its own tag 4 entry rather than one packed
				// block. A null list and an empty list both write nothing, so the reader cannot
				// tell them apart and leaves the list null.
				bool flag4 = this.PlayerInsightSegments != null && this.PlayerInsightSegments.Count > 0;
				if (flag4)
				{
					foreach (string current in this.PlayerInsightSegments)
					{
						// Null elements are dropped without notice. A list of three with one null
						// arrives as two.
						bool flag5 = current != null;
						if (flag5)
						{
							writer.WriteTag(4, ProtoWireType.LengthDelimited);
							writer.WriteString(current);
						}
					}
				}
				bool flag6 = this.ClientAPI != null;
				if (flag6)
				{
					writer.WriteTag(5, ProtoWireType.LengthDelimited);
					writer.WriteString(this.ClientAPI);
				}
				bool flag7 = this.ClientInfo != null && this.ClientInfo.Count > 0;
				if (flag7)
				{
					foreach (ApiChannel.KeyValue current2 in this.ClientInfo)
					{
						bool flag8 = current2 != null;
						if (flag8)
						{
							writer.WriteTag(6, ProtoWireType.LengthDelimited);
							// The same sizeCacheId is passed down so the nested message reuses the
							// size it worked out in this pass.
							writer.WriteMessage(current2, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Reads until ReadHeader reports the end. Fields may arrive in any order. For a
			/// single-value field that appears twice, the last value read wins.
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
						// A known field number with the wrong wire type throws instead of being
						// skipped. Reading it as a string anyway would misparse the rest of the
						// stream.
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
						// The list is created on the first element and then appended to.
						// Deserializing into an instance that already holds a list therefore adds
						// to it rather than replacing it.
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
						this.ClientInfo.Add(reader.ReadMessage<ApiChannel.KeyValue>(new ApiChannel.KeyValue()));
						break;
					// Unknown field numbers are skipped, so a sender with extra fields still
					// decodes.
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			/// <summary>
			/// The result is cached by reference identity of sizeCacheId, not by field contents.
			/// Setters do not clear the cache. Change fields only before starting a size pass with
			/// a new id object, or the stale size is returned.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				bool flag = this.cachedSizeId == sizeCacheId;
				int result;
				if (flag)
				{
					result = this.cachedSize;
				}
				else
				{
					int num = 0;
					bool flag2 = this.GameId != null;
					if (flag2)
					{
						// Example: GameId "abc" adds one tag byte, one length byte and three data
						// bytes, 5 in all. Any field number from 1 to 15 needs only one tag byte.
						num += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(this.GameId);
					}
					bool flag3 = this.UsernameOrEmail != null;
					if (flag3)
					{
						num += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(this.UsernameOrEmail);
					}
					bool flag4 = this.Password != null;
					if (flag4)
					{
						num += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetStringSize(this.Password);
					}
					bool flag5 = this.PlayerInsightSegments != null && this.PlayerInsightSegments.Count > 0;
					if (flag5)
					{
						foreach (string current in this.PlayerInsightSegments)
						{
							bool flag6 = current != null;
							if (flag6)
							{
								// Example: segments "a" and "bc" add (1+1+1) + (1+1+2) = 7 bytes,
								// since each element repeats the tag.
								num += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(current);
							}
						}
					}
					bool flag7 = this.ClientAPI != null;
					if (flag7)
					{
						num += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(this.ClientAPI);
					}
					bool flag8 = this.ClientInfo != null && this.ClientInfo.Count > 0;
					if (flag8)
					{
						foreach (ApiChannel.KeyValue current2 in this.ClientInfo)
						{
							bool flag9 = current2 != null;
							if (flag9)
							{
								num += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetMessageSize(current2, sizeCacheId);
							}
						}
					}
					// The cache is stored only after the full sum. If a nested size throws
					// partway, no partial total is kept.
					this.cachedSizeId = sizeCacheId;
					this.cachedSize = num;
					result = num;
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
				bool flag = this.Token != null;
				if (flag)
				{
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Token);
				}
				bool flag2 = this.UserId != null;
				if (flag2)
				{
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(this.UserId);
				}
				// The flag is written only when true. False is the default and stays off the wire,
				// and an absent field reads back as false. When set, it costs 2 bytes: one tag and
				// one varint.
				bool flag3 = this.ShowBranding;
				if (flag3)
				{
					writer.WriteTag(3, ProtoWireType.Varint);
					writer.WriteBool(this.ShowBranding);
				}
				bool flag4 = this.GameFSRedirectMap != null;
				if (flag4)
				{
					writer.WriteTag(4, ProtoWireType.LengthDelimited);
					writer.WriteString(this.GameFSRedirectMap);
				}
				bool flag5 = this.PartnerId != null;
				if (flag5)
				{
					writer.WriteTag(5, ProtoWireType.LengthDelimited);
					writer.WriteString(this.PartnerId);
				}
				bool flag6 = this.PlayerInsightState != null;
				if (flag6)
				{
					writer.WriteTag(6, ProtoWireType.LengthDelimited);
					writer.WriteMessage(this.PlayerInsightState, sizeCacheId);
				}
			}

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
						// Field 3 is the only varint here, so its wire type check differs from the
						// others.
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
						// A second field 6 replaces the earlier insight state. It is not merged
						// into it.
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
				bool flag = this.cachedSizeId == sizeCacheId;
				int result;
				if (flag)
				{
					result = this.cachedSize;
				}
				else
				{
					int num = 0;
					bool flag2 = this.Token != null;
					if (flag2)
					{
						num += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(this.Token);
					}
					bool flag3 = this.UserId != null;
					if (flag3)
					{
						num += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(this.UserId);
					}
					bool flag4 = this.ShowBranding;
					if (flag4)
					{
						num += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetBoolSize(this.ShowBranding);
					}
					bool flag5 = this.GameFSRedirectMap != null;
					if (flag5)
					{
						num += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(this.GameFSRedirectMap);
					}
					bool flag6 = this.PartnerId != null;
					if (flag6)
					{
						num += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(this.PartnerId);
					}
					bool flag7 = this.PlayerInsightState != null;
					if (flag7)
					{
						num += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetMessageSize(this.PlayerInsightState, sizeCacheId);
					}
					this.cachedSizeId = sizeCacheId;
					this.cachedSize = num;
					result = num;
				}
				return result;
			}
		}

		/// <summary>
		/// Wraps the login call for callers who want a typed result T; subclasses supply Convert.
		/// The public fields are read when a call is made, so changes made later affect only later
		/// calls. PlayerInsightSegments is handed over as the same list object, not a new one.
		/// </summary>
		public abstract class SimpleConnectCaller<T>
		{
			public ApiChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public string GameId;
			public string UsernameOrEmail;
			public string Password;
			public System.Collections.Generic.List<string> PlayerInsightSegments;
			public string ClientAPI;
			public System.Collections.Generic.Dictionary<string, string> ClientInfo;

			/// <summary>
			/// Blocking form. It neither checks nor sets inUse, so it can run while a CallAsync is
			/// pending. Both forms send with code 400 and the same request and reply types.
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
			/// inUse is private and only ever set to true, so each instance accepts a single
			/// CallAsync and any second one throws. Use a new caller for each asynchronous call.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				bool flag = !this.inUse;
				if (!flag)
				{
					throw new System.Exception("Caller already in use");
				}
				this.inUse = true;
				// onSuccess must be stored before the call, because success reads it. The error
				// callback goes straight to the channel and is never stored here.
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

			public abstract T Convert(ApiChannel.SimpleConnectOutput output);

			/// <summary>
			/// Convert runs even when no success callback was given. Its side effects and
			/// exceptions happen either way.
			/// </summary>
			private void success(ApiChannel.SimpleConnectOutput output)
			{
				T t = this.Convert(output);
				bool flag = this.onSuccess != null;
				if (flag)
				{
					this.onSuccess(t);
				}
			}
		}

		/// <summary>
		/// Request for the registration call. Field numbers do not follow declaration order:
		/// captcha key and value are 6 and 7, extra data is 5, and the later fields run 8 to 11.
		/// </summary>
		public class SimpleRegisterArgs : IProtoMessage
		{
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

			public void Serialize(ProtoStreamWriter writer, object sizeCacheId)
			{
				bool flag = this.GameId != null;
				if (flag)
				{
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(this.GameId);
				}
				bool flag2 = this.Username != null;
				if (flag2)
				{
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Username);
				}
				bool flag3 = this.Password != null;
				if (flag3)
				{
					writer.WriteTag(3, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Password);
				}
				bool flag4 = this.Email != null;
				if (flag4)
				{
					writer.WriteTag(4, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Email);
				}
				// Fields 6 and 7 are written before 5. Readers match by field number, so wire
				// order does not affect decoding. CalculateSize only adds, so its order need not
				// match this one.
				bool flag5 = this.CaptchaKey != null;
				if (flag5)
				{
					writer.WriteTag(6, ProtoWireType.LengthDelimited);
					writer.WriteString(this.CaptchaKey);
				}
				bool flag6 = this.CaptchaValue != null;
				if (flag6)
				{
					writer.WriteTag(7, ProtoWireType.LengthDelimited);
					writer.WriteString(this.CaptchaValue);
				}
				bool flag7 = this.ExtraData != null && this.ExtraData.Count > 0;
				if (flag7)
				{
					foreach (ApiChannel.KeyValue current in this.ExtraData)
					{
						bool flag8 = current != null;
						if (flag8)
						{
							writer.WriteTag(5, ProtoWireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
				bool flag9 = this.PartnerId != null;
				if (flag9)
				{
					writer.WriteTag(8, ProtoWireType.LengthDelimited);
					writer.WriteString(this.PartnerId);
				}
				bool flag10 = this.PlayerInsightSegments != null && this.PlayerInsightSegments.Count > 0;
				if (flag10)
				{
					foreach (string current2 in this.PlayerInsightSegments)
					{
						bool flag11 = current2 != null;
						if (flag11)
						{
							writer.WriteTag(9, ProtoWireType.LengthDelimited);
							writer.WriteString(current2);
						}
					}
				}
				bool flag12 = this.ClientAPI != null;
				if (flag12)
				{
					writer.WriteTag(10, ProtoWireType.LengthDelimited);
					writer.WriteString(this.ClientAPI);
				}
				bool flag13 = this.ClientInfo != null && this.ClientInfo.Count > 0;
				if (flag13)
				{
					foreach (ApiChannel.KeyValue current3 in this.ClientInfo)
					{
						bool flag14 = current3 != null;
						if (flag14)
						{
							writer.WriteTag(11, ProtoWireType.LengthDelimited);
							writer.WriteMessage(current3, sizeCacheId);
						}
					}
				}
			}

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
					// The order of cases in the switch does not matter; only the field number
					// selects the branch.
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

			public int CalculateSize(object sizeCacheId)
			{
				bool flag = this.cachedSizeId == sizeCacheId;
				int result;
				if (flag)
				{
					result = this.cachedSize;
				}
				else
				{
					int num = 0;
					bool flag2 = this.GameId != null;
					if (flag2)
					{
						num += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(this.GameId);
					}
					bool flag3 = this.Username != null;
					if (flag3)
					{
						num += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(this.Username);
					}
					bool flag4 = this.Password != null;
					if (flag4)
					{
						num += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetStringSize(this.Password);
					}
					bool flag5 = this.Email != null;
					if (flag5)
					{
						num += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(this.Email);
					}
					bool flag6 = this.CaptchaKey != null;
					if (flag6)
					{
						num += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetStringSize(this.CaptchaKey);
					}
					bool flag7 = this.CaptchaValue != null;
					if (flag7)
					{
						num += ProtoSizeCalculator.GetTagSize(7) + ProtoSizeCalculator.GetStringSize(this.CaptchaValue);
					}
					bool flag8 = this.ExtraData != null && this.ExtraData.Count > 0;
					if (flag8)
					{
						foreach (ApiChannel.KeyValue current in this.ExtraData)
						{
							bool flag9 = current != null;
							if (flag9)
							{
								num += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetMessageSize(current, sizeCacheId);
							}
						}
					}
					bool flag10 = this.PartnerId != null;
					if (flag10)
					{
						num += ProtoSizeCalculator.GetTagSize(8) + ProtoSizeCalculator.GetStringSize(this.PartnerId);
					}
					bool flag11 = this.PlayerInsightSegments != null && this.PlayerInsightSegments.Count > 0;
					if (flag11)
					{
						foreach (string current2 in this.PlayerInsightSegments)
						{
							bool flag12 = current2 != null;
							if (flag12)
							{
								num += ProtoSizeCalculator.GetTagSize(9) + ProtoSizeCalculator.GetStringSize(current2);
							}
						}
					}
					bool flag13 = this.ClientAPI != null;
					if (flag13)
					{
						num += ProtoSizeCalculator.GetTagSize(10) + ProtoSizeCalculator.GetStringSize(this.ClientAPI);
					}
					bool flag14 = this.ClientInfo != null && this.ClientInfo.Count > 0;
					if (flag14)
					{
						foreach (ApiChannel.KeyValue current3 in this.ClientInfo)
						{
							bool flag15 = current3 != null;
							if (flag15)
							{
								num += ProtoSizeCalculator.GetTagSize(11) + ProtoSizeCalculator.GetMessageSize(current3, sizeCacheId);
							}
						}
					}
					this.cachedSizeId = sizeCacheId;
					this.cachedSize = num;
					result = num;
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
				bool flag = this.Token != null;
				if (flag)
				{
					writer.WriteTag(1, ProtoWireType.LengthDelimited);
					writer.WriteString(this.Token);
				}
				bool flag2 = this.UserId != null;
				if (flag2)
				{
					writer.WriteTag(2, ProtoWireType.LengthDelimited);
					writer.WriteString(this.UserId);
				}
				bool flag3 = this.ShowBranding;
				if (flag3)
				{
					writer.WriteTag(3, ProtoWireType.Varint);
					writer.WriteBool(this.ShowBranding);
				}
				bool flag4 = this.GameFSRedirectMap != null;
				if (flag4)
				{
					writer.WriteTag(4, ProtoWireType.LengthDelimited);
					writer.WriteString(this.GameFSRedirectMap);
				}
				bool flag5 = this.PartnerId != null;
				if (flag5)
				{
					writer.WriteTag(5, ProtoWireType.LengthDelimited);
					writer.WriteString(this.PartnerId);
				}
				bool flag6 = this.PlayerInsightState != null;
				if (flag6)
				{
					writer.WriteTag(6, ProtoWireType.LengthDelimited);
					writer.WriteMessage(this.PlayerInsightState, sizeCacheId);
				}
			}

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

			public int CalculateSize(object sizeCacheId)
			{
				bool flag = this.cachedSizeId == sizeCacheId;
				int result;
				if (flag)
				{
					result = this.cachedSize;
				}
				else
				{
					int num = 0;
					bool flag2 = this.Token != null;
					if (flag2)
					{
						num += ProtoSizeCalculator.GetTagSize(1) + ProtoSizeCalculator.GetStringSize(this.Token);
					}
					bool flag3 = this.UserId != null;
					if (flag3)
					{
						num += ProtoSizeCalculator.GetTagSize(2) + ProtoSizeCalculator.GetStringSize(this.UserId);
					}
					bool flag4 = this.ShowBranding;
					if (flag4)
					{
						num += ProtoSizeCalculator.GetTagSize(3) + ProtoSizeCalculator.GetBoolSize(this.ShowBranding);
					}
					bool flag5 = this.GameFSRedirectMap != null;
					if (flag5)
					{
						num += ProtoSizeCalculator.GetTagSize(4) + ProtoSizeCalculator.GetStringSize(this.GameFSRedirectMap);
					}
					bool flag6 = this.PartnerId != null;
					if (flag6)
					{
						num += ProtoSizeCalculator.GetTagSize(5) + ProtoSizeCalculator.GetStringSize(this.PartnerId);
					}
					bool flag7 = this.PlayerInsightState != null;
					if (flag7)
					{
						num += ProtoSizeCalculator.GetTagSize(6) + ProtoSizeCalculator.GetMessageSize(this.PlayerInsightState, sizeCacheId);
					}
					this.cachedSizeId = sizeCacheId;
					this.cachedSize = num;
					result = num;
				}
				return result;
			}
		}

		public partial class RegistrationErrorOutput : IProtoMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private int errorCode;
			private string message;
			private string usernameError;
			private string passwordError;
			private string emailError;
			private string captchaError;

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
