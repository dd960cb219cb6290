using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	#pragma warning disable 1591
	public abstract partial class identifier105
	{
		/// <summary>
		/// Every call in this class goes through this pair. The int picks the remote method, A is
		/// the request type, O is the reply type and E is the error type. Both forms of one call
		/// must pass the same id, request type and reply type. If they drifted apart, the blocking
		/// and callback forms would reach different methods or read the reply as the wrong type.
		/// </summary>
		public abstract O Call<A, O, E>(int methodId, A args) where A : IProtoMessage, new() where O : IProtoMessage, new() where E : Exception;
		/// <summary>
		/// Callback form of the same call. It takes the same id and request as the blocking form,
		/// but hands the reply to success and a failure to error instead of returning.
		/// </summary>
		public abstract void Call<A, O, E>(int methodId, A args, Callback<O> success, Callback<E> error) where A : IProtoMessage, new() where O : IProtoMessage, new() where E : Exception;
		public abstract string identifier106 { get; set; }
		
		public identifier105.identifier119 Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo)
		{
			// Only clientInfo goes through identifier29.Convert. The strings and the
			// playerInsightSegments list are placed in the request as they are. Both Connect forms
			// use id 10 with identifier107 and identifier119.
			identifier105.identifier119 result = this.Call<identifier105.identifier107, identifier105.identifier119, PlayerIOError>(10, new identifier105.identifier107
			{
				identifier108 = gameId, identifier109 = connectionId, identifier110 = userId, identifier111 = auth, 
				identifier112 = partnerId, identifier113 = playerInsightSegments, identifier114 = clientAPI, identifier115 = identifier29.Convert(clientInfo)
			});
			return result;
		}
		
		public void Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<identifier105.identifier119> onSuccess, Callback<PlayerIOError> onError)
		{
			// The reply reaches the caller through the handler, not through onSuccess directly. In
			// most callback forms below, the caller's callback type differs from the reply type.
			// Examples are CreateRoom, which wants a string, and UserLeftRoom, which wants no
			// argument. Every form keeps this same handler shape.
			identifier105.identifier759 handler = new identifier105.identifier759();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier107, identifier105.identifier119, PlayerIOError>(10, new identifier105.identifier107
			{
				identifier108 = gameId, identifier109 = connectionId, identifier110 = userId, identifier111 = auth, 
				identifier112 = partnerId, identifier113 = playerInsightSegments, identifier114 = clientAPI, identifier115 = identifier29.Convert(clientInfo)
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier119>(handler.ud)), onError);
		}
		
		/// <summary>
		/// Both dictionaries, authenticationArguments and clientInfo, are converted before sending.
		/// The playCodes and playerInsightSegments lists are placed unchanged. Both forms use id
		/// 13.
		/// </summary>
		public identifier105.identifier141 Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes)
		{
			identifier105.identifier141 result = this.Call<identifier105.identifier133, identifier105.identifier141, PlayerIOError>(13, new identifier105.identifier133
			{
				identifier134 = gameId, identifier135 = connectionId, identifier136 = identifier29.Convert(authenticationArguments), identifier137 = playerInsightSegments, 
				identifier138 = clientAPI, identifier139 = identifier29.Convert(clientInfo), identifier140 = playCodes
			});
			return result;
		}
		
		public void Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes, Callback<identifier105.identifier141> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier760 handler = new identifier105.identifier760();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier133, identifier105.identifier141, PlayerIOError>(13, new identifier105.identifier133
			{
				identifier134 = gameId, identifier135 = connectionId, identifier136 = identifier29.Convert(authenticationArguments), identifier137 = playerInsightSegments, 
				identifier138 = clientAPI, identifier139 = identifier29.Convert(clientInfo), identifier140 = playCodes
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier141>(handler.ue)), onError);
		}
		
		public string CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, bool isDevRoom)
		{
			identifier105.identifier160 result = this.Call<identifier105.identifier154, identifier105.identifier160, PlayerIOError>(21, new identifier105.identifier154
			{
				identifier155 = roomId, identifier156 = roomType, identifier157 = visible, identifier158 = identifier29.Convert(roomData), 
				identifier159 = isDevRoom
			});
			// Only identifier161 of the reply is returned, and the rest of identifier160 is
			// dropped. The callback form narrows the reply the same way, through handler.uf into a
			// Callback<string>.
			return result.identifier161;
		}
		
		public void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, bool isDevRoom, Callback<string> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier761 handler = new identifier105.identifier761();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier154, identifier105.identifier160, PlayerIOError>(21, new identifier105.identifier154
			{
				identifier155 = roomId, identifier156 = roomType, identifier157 = visible, identifier158 = identifier29.Convert(roomData), 
				identifier159 = isDevRoom
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier160>(handler.uf)), onError);
		}
		
		/// <summary>
		/// Unlike CreateRoom, JoinRoom returns the whole identifier167 reply. Only joinData is
		/// converted.
		/// </summary>
		public identifier105.identifier167 JoinRoom(string roomId, Dictionary<string, string> joinData, bool isDevRoom)
		{
			identifier105.identifier167 result = this.Call<identifier105.identifier163, identifier105.identifier167, PlayerIOError>(24, new identifier105.identifier163
			{
				identifier164 = roomId, identifier165 = identifier29.Convert(joinData), identifier166 = isDevRoom
			});
			return result;
		}
		
		public void JoinRoom(string roomId, Dictionary<string, string> joinData, bool isDevRoom, Callback<identifier105.identifier167> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier762 handler = new identifier105.identifier762();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier163, identifier105.identifier167, PlayerIOError>(24, new identifier105.identifier163
			{
				identifier164 = roomId, identifier165 = identifier29.Convert(joinData), identifier166 = isDevRoom
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier167>(handler.ug)), onError);
		}
		
		/// <summary>
		/// Both roomData and joinData are converted separately, so each may be null or empty on its
		/// own, as identifier29.Convert allows.
		/// </summary>
		public identifier105.identifier181 CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, bool isDevRoom)
		{
			identifier105.identifier181 result = this.Call<identifier105.identifier174, identifier105.identifier181, PlayerIOError>(27, new identifier105.identifier174
			{
				identifier175 = roomId, identifier176 = roomType, identifier177 = visible, identifier178 = identifier29.Convert(roomData), 
				identifier179 = identifier29.Convert(joinData), identifier180 = isDevRoom
			});
			return result;
		}
		
		public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, bool isDevRoom, Callback<identifier105.identifier181> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier763 handler = new identifier105.identifier763();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier174, identifier105.identifier181, PlayerIOError>(27, new identifier105.identifier174
			{
				identifier175 = roomId, identifier176 = roomType, identifier177 = visible, identifier178 = identifier29.Convert(roomData), 
				identifier179 = identifier29.Convert(joinData), identifier180 = isDevRoom
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier181>(handler.uh)), onError);
		}
		
		public RoomInfo[] ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, bool onlyDevRooms)
		{
			identifier105.identifier192 result = this.Call<identifier105.identifier186, identifier105.identifier192, PlayerIOError>(30, new identifier105.identifier186
			{
				identifier187 = roomType, identifier188 = identifier29.Convert(searchCriteria), identifier189 = resultLimit, identifier190 = resultOffset, 
				identifier191 = onlyDevRooms
			});
			// The reply's identifier193 is converted to RoomInfo[] here. The callback form passes
			// the raw identifier192 to handler.ui instead. resultLimit and resultOffset are plain
			// ints that reach the request unchecked, negative values included.
			return identifier29.Convert(result.identifier193);
		}
		
		public void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, bool onlyDevRooms, Callback<RoomInfo[]> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier764 handler = new identifier105.identifier764();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier186, identifier105.identifier192, PlayerIOError>(30, new identifier105.identifier186
			{
				identifier187 = roomType, identifier188 = identifier29.Convert(searchCriteria), identifier189 = resultLimit, identifier190 = resultOffset, 
				identifier191 = onlyDevRooms
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier192>(handler.ui)), onError);
		}
		
		/// <summary>
		/// The reply type identifier204 is still named so that Call can read the reply. The
		/// blocking form then drops it and returns nothing.
		/// </summary>
		public void UserLeftRoom(string extendedRoomId, int newPlayerCount, bool closed)
		{
			this.Call<identifier105.identifier200, identifier105.identifier204, PlayerIOError>(40, new identifier105.identifier200
			{
				identifier201 = extendedRoomId, identifier202 = newPlayerCount, identifier203 = closed
			});
		}
		
		/// <summary>
		/// The caller's Callback takes no argument, so no part of the identifier204 reply can reach
		/// it. Success is only a signal.
		/// </summary>
		public void UserLeftRoom(string extendedRoomId, int newPlayerCount, bool closed, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier765 handler = new identifier105.identifier765();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier200, identifier105.identifier204, PlayerIOError>(40, new identifier105.identifier200
			{
				identifier201 = extendedRoomId, identifier202 = newPlayerCount, identifier203 = closed
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier204>(handler.uj)), onError);
		}
		
		/// <summary>
		/// Only extraData is converted; source, error, details and stacktrace go in as given. Both
		/// forms use id 50 and ignore the identifier212 reply for the caller.
		/// </summary>
		public void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData)
		{
			this.Call<identifier105.identifier206, identifier105.identifier212, PlayerIOError>(50, new identifier105.identifier206
			{
				identifier207 = source, identifier208 = error, identifier209 = details, identifier210 = stacktrace, 
				identifier211 = identifier29.Convert(extraData)
			});
		}
		
		public void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier766 handler = new identifier105.identifier766();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier206, identifier105.identifier212, PlayerIOError>(50, new identifier105.identifier206
			{
				identifier207 = source, identifier208 = error, identifier209 = details, identifier210 = stacktrace, 
				identifier211 = identifier29.Convert(extraData)
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier212>(handler.uk)), onError);
		}
		
		/// <summary>
		/// visible is an int here, not a bool as in CreateRoom, and goes into identifier216
		/// unchanged. C# has no implicit bool-to-int conversion, so a caller holding a bool must
		/// convert it.
		/// </summary>
		public void UpdateRoom(string extendedRoomId, int visible, Dictionary<string, string> roomData)
		{
			this.Call<identifier105.identifier214, identifier105.identifier218, PlayerIOError>(53, new identifier105.identifier214
			{
				identifier215 = extendedRoomId, identifier216 = visible, identifier217 = identifier29.Convert(roomData)
			});
		}
		
		public void UpdateRoom(string extendedRoomId, int visible, Dictionary<string, string> roomData, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier767 handler = new identifier105.identifier767();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier214, identifier105.identifier218, PlayerIOError>(53, new identifier105.identifier214
			{
				identifier215 = extendedRoomId, identifier216 = visible, identifier217 = identifier29.Convert(roomData)
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier218>(handler.ul)), onError);
		}
		
		/// <summary>
		/// The objects list itself is placed in the request, not a copy made here. The reply's
		/// identifier247 list is returned, and the rest of identifier246 is dropped.
		/// </summary>
		public List<identifier105.identifier248> CreateObjects(List<identifier105.identifier223> objects, bool loadExisting)
		{
			identifier105.identifier246 result = this.Call<identifier105.identifier220, identifier105.identifier246, PlayerIOError>(82, new identifier105.identifier220
			{
				identifier221 = objects, identifier222 = loadExisting
			});
			return result.identifier247;
		}
		
		public void CreateObjects(List<identifier105.identifier223> objects, bool loadExisting, Callback<List<identifier105.identifier248>> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier768 handler = new identifier105.identifier768();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier220, identifier105.identifier246, PlayerIOError>(82, new identifier105.identifier220
			{
				identifier221 = objects, identifier222 = loadExisting
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier246>(handler.um)), onError);
		}
		
		/// <summary>
		/// Returns identifier261 from the reply. The ids in objectIds are identifier257 values, the
		/// same type that DeleteObjects takes.
		/// </summary>
		public List<identifier105.identifier248> LoadObjects(List<identifier105.identifier257> objectIds)
		{
			identifier105.identifier260 result = this.Call<identifier105.identifier255, identifier105.identifier260, PlayerIOError>(85, new identifier105.identifier255
			{
				identifier256 = objectIds
			});
			return result.identifier261;
		}
		
		public void LoadObjects(List<identifier105.identifier257> objectIds, Callback<List<identifier105.identifier248>> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier769 handler = new identifier105.identifier769();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier255, identifier105.identifier260, PlayerIOError>(85, new identifier105.identifier255
			{
				identifier256 = objectIds
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier260>(handler.un)), onError);
		}
		
		/// <summary>
		/// Returns the identifier274 string list from the reply. lockType, changesets and
		/// createIfMissing go into the request unchanged.
		/// </summary>
		public List<string> SaveObjectChanges(identifier105.identifier275 lockType, List<identifier105.identifier267> changesets, bool createIfMissing)
		{
			identifier105.identifier273 result = this.Call<identifier105.identifier263, identifier105.identifier273, PlayerIOError>(88, new identifier105.identifier263
			{
				identifier264 = lockType, identifier265 = changesets, identifier266 = createIfMissing
			});
			return result.identifier274;
		}
		
		public void SaveObjectChanges(identifier105.identifier275 lockType, List<identifier105.identifier267> changesets, bool createIfMissing, Callback<List<string>> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier770 handler = new identifier105.identifier770();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier263, identifier105.identifier273, PlayerIOError>(88, new identifier105.identifier263
			{
				identifier264 = lockType, identifier265 = changesets, identifier266 = createIfMissing
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier273>(handler.uo)), onError);
		}
		
		/// <summary>
		/// Takes the same identifier257 id list as LoadObjects, so the ids used to load a set of
		/// objects can be passed here unchanged.
		/// </summary>
		public void DeleteObjects(List<identifier105.identifier257> objectIds)
		{
			this.Call<identifier105.identifier277, identifier105.identifier279, PlayerIOError>(91, new identifier105.identifier277
			{
				identifier278 = objectIds
			});
		}
		
		public void DeleteObjects(List<identifier105.identifier257> objectIds, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier771 handler = new identifier105.identifier771();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier277, identifier105.identifier279, PlayerIOError>(91, new identifier105.identifier277
			{
				identifier278 = objectIds
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier279>(handler.up)), onError);
		}
		
		/// <summary>
		/// indexValue is a list of identifier230 values, the same element type used for range
		/// bounds below. limit is an int passed unchecked.
		/// </summary>
		public List<identifier105.identifier248> LoadMatchingObjects(string table, string index, List<identifier105.identifier230> indexValue, int limit)
		{
			identifier105.identifier286 result = this.Call<identifier105.identifier281, identifier105.identifier286, PlayerIOError>(94, new identifier105.identifier281
			{
				identifier282 = table, identifier283 = index, identifier284 = indexValue, identifier285 = limit
			});
			return result.identifier287;
		}
		
		public void LoadMatchingObjects(string table, string index, List<identifier105.identifier230> indexValue, int limit, Callback<List<identifier105.identifier248>> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier772 handler = new identifier105.identifier772();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier281, identifier105.identifier286, PlayerIOError>(94, new identifier105.identifier281
			{
				identifier282 = table, identifier283 = index, identifier284 = indexValue, identifier285 = limit
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier286>(handler.uq)), onError);
		}
		
		/// <summary>
		/// The start and stop bounds are separate lists of identifier230 values, and each is placed
		/// in the request as given.
		/// </summary>
		public List<identifier105.identifier248> LoadIndexRange(string table, string index, List<identifier105.identifier230> startIndexValue, List<identifier105.identifier230> stopIndexValue, int limit)
		{
			identifier105.identifier295 result = this.Call<identifier105.identifier289, identifier105.identifier295, PlayerIOError>(97, new identifier105.identifier289
			{
				identifier290 = table, identifier291 = index, identifier292 = startIndexValue, identifier293 = stopIndexValue, 
				identifier294 = limit
			});
			return result.identifier296;
		}
		
		public void LoadIndexRange(string table, string index, List<identifier105.identifier230> startIndexValue, List<identifier105.identifier230> stopIndexValue, int limit, Callback<List<identifier105.identifier248>> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier773 handler = new identifier105.identifier773();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier289, identifier105.identifier295, PlayerIOError>(97, new identifier105.identifier289
			{
				identifier290 = table, identifier291 = index, identifier292 = startIndexValue, identifier293 = stopIndexValue, 
				identifier294 = limit
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier295>(handler.ur)), onError);
		}
		
		/// <summary>
		/// Takes the same table, index, start and stop arguments as LoadIndexRange, minus limit.
		/// The same bounds can therefore be loaded first and then deleted. No limit is sent.
		/// </summary>
		public void DeleteIndexRange(string table, string index, List<identifier105.identifier230> startIndexValue, List<identifier105.identifier230> stopIndexValue)
		{
			this.Call<identifier105.identifier298, identifier105.identifier303, PlayerIOError>(100, new identifier105.identifier298
			{
				identifier299 = table, identifier300 = index, identifier301 = startIndexValue, identifier302 = stopIndexValue
			});
		}
		
		public void DeleteIndexRange(string table, string index, List<identifier105.identifier230> startIndexValue, List<identifier105.identifier230> stopIndexValue, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier774 handler = new identifier105.identifier774();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier298, identifier105.identifier303, PlayerIOError>(100, new identifier105.identifier298
			{
				identifier299 = table, identifier300 = index, identifier301 = startIndexValue, identifier302 = stopIndexValue
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier303>(handler.us)), onError);
		}
		
		/// <summary>
		/// The request carries no fields, and a new empty identifier305 is built on each call. Only
		/// identifier307 of the reply is returned.
		/// </summary>
		public identifier105.identifier248 LoadMyPlayerObject()
		{
			identifier105.identifier306 result = this.Call<identifier105.identifier305, identifier105.identifier306, PlayerIOError>(103, new identifier105.identifier305());
			return result.identifier307;
		}
		
		public void LoadMyPlayerObject(Callback<identifier105.identifier248> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier775 handler = new identifier105.identifier775();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier305, identifier105.identifier306, PlayerIOError>(103, new identifier105.identifier305(), (handler.onSuccess == null ? null : new Callback<identifier105.identifier306>(handler.ut)), onError);
		}
		
		/// <summary>
		/// page and pageSize are uint, so a negative literal does not compile. A negative int needs
		/// an explicit cast, which in an unchecked context wraps: (uint)-1 is 4294967295.
		/// </summary>
		public List<identifier105.identifier314> PayVaultReadHistory(uint page, uint pageSize)
		{
			identifier105.identifier312 result = this.Call<identifier105.identifier309, identifier105.identifier312, PlayerIOError>(160, new identifier105.identifier309
			{
				identifier310 = page, identifier311 = pageSize
			});
			return result.identifier313;
		}
		
		public void PayVaultReadHistory(uint page, uint pageSize, Callback<List<identifier105.identifier314>> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier776 handler = new identifier105.identifier776();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier309, identifier105.identifier312, PlayerIOError>(160, new identifier105.identifier309
			{
				identifier310 = page, identifier311 = pageSize
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier312>(handler.uu)), onError);
		}
		
		/// <summary>
		/// The string in lastVersion is sent as given. Only identifier326 of the reply is returned,
		/// typed identifier327 like the other PayVault calls.
		/// </summary>
		public identifier105.identifier327 PayVaultRefresh(string lastVersion)
		{
			identifier105.identifier325 result = this.Call<identifier105.identifier323, identifier105.identifier325, PlayerIOError>(163, new identifier105.identifier323
			{
				identifier324 = lastVersion
			});
			return result.identifier326;
		}
		
		public void PayVaultRefresh(string lastVersion, Callback<identifier105.identifier327> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier777 handler = new identifier105.identifier777();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier323, identifier105.identifier325, PlayerIOError>(163, new identifier105.identifier323
			{
				identifier324 = lastVersion
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier325>(handler.uv)), onError);
		}
		
		/// <summary>
		/// Each PayVault call from here through PayVaultGive returns an identifier327 taken from
		/// its own reply type. All their callback forms take a Callback&lt;identifier327&gt;.
		/// </summary>
		public identifier105.identifier327 PayVaultConsume(List<string> ids)
		{
			identifier105.identifier339 result = this.Call<identifier105.identifier337, identifier105.identifier339, PlayerIOError>(166, new identifier105.identifier337
			{
				identifier338 = ids
			});
			return result.identifier340;
		}
		
		public void PayVaultConsume(List<string> ids, Callback<identifier105.identifier327> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier778 handler = new identifier105.identifier778();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier337, identifier105.identifier339, PlayerIOError>(166, new identifier105.identifier337
			{
				identifier338 = ids
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier339>(handler.uw)), onError);
		}
		
		/// <summary>
		/// amount is uint, so a credit cannot carry a negative value. A decrease goes through
		/// PayVaultDebit, id 172, instead. For example, (uint)-5 in an unchecked context becomes
		/// 4294967291, not minus five.
		/// </summary>
		public identifier105.identifier327 PayVaultCredit(uint amount, string reason)
		{
			identifier105.identifier345 result = this.Call<identifier105.identifier342, identifier105.identifier345, PlayerIOError>(169, new identifier105.identifier342
			{
				identifier343 = amount, identifier344 = reason
			});
			return result.identifier346;
		}
		
		public void PayVaultCredit(uint amount, string reason, Callback<identifier105.identifier327> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier779 handler = new identifier105.identifier779();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier342, identifier105.identifier345, PlayerIOError>(169, new identifier105.identifier342
			{
				identifier343 = amount, identifier344 = reason
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier345>(handler.ux)), onError);
		}
		
		/// <summary>
		/// Same shape as PayVaultCredit but with id 172. amount is uint here too.
		/// </summary>
		public identifier105.identifier327 PayVaultDebit(uint amount, string reason)
		{
			identifier105.identifier351 result = this.Call<identifier105.identifier348, identifier105.identifier351, PlayerIOError>(172, new identifier105.identifier348
			{
				identifier349 = amount, identifier350 = reason
			});
			return result.identifier352;
		}
		
		public void PayVaultDebit(uint amount, string reason, Callback<identifier105.identifier327> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier780 handler = new identifier105.identifier780();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier348, identifier105.identifier351, PlayerIOError>(172, new identifier105.identifier348
			{
				identifier349 = amount, identifier350 = reason
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier351>(handler.uy)), onError);
		}
		
		/// <summary>
		/// items is the same identifier357 list type that PayVaultGive and PayVaultPaymentInfo
		/// take. storeItems goes in as given.
		/// </summary>
		public identifier105.identifier327 PayVaultBuy(List<identifier105.identifier357> items, bool storeItems)
		{
			identifier105.identifier360 result = this.Call<identifier105.identifier354, identifier105.identifier360, PlayerIOError>(175, new identifier105.identifier354
			{
				identifier355 = items, identifier356 = storeItems
			});
			return result.identifier361;
		}
		
		public void PayVaultBuy(List<identifier105.identifier357> items, bool storeItems, Callback<identifier105.identifier327> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier781 handler = new identifier105.identifier781();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier354, identifier105.identifier360, PlayerIOError>(175, new identifier105.identifier354
			{
				identifier355 = items, identifier356 = storeItems
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier360>(handler.uz)), onError);
		}
		
		public identifier105.identifier327 PayVaultGive(List<identifier105.identifier357> items)
		{
			identifier105.identifier365 result = this.Call<identifier105.identifier363, identifier105.identifier365, PlayerIOError>(178, new identifier105.identifier363
			{
				identifier364 = items
			});
			return result.identifier366;
		}
		
		public void PayVaultGive(List<identifier105.identifier357> items, Callback<identifier105.identifier327> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier782 handler = new identifier105.identifier782();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier363, identifier105.identifier365, PlayerIOError>(178, new identifier105.identifier363
			{
				identifier364 = items
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier365>(handler.va)), onError);
		}
		
		/// <summary>
		/// purchaseArguments is converted on the way in, and the reply's identifier373 is converted
		/// back to a dictionary on the way out. The callback form hands the raw identifier372 to
		/// handler.vb.
		/// </summary>
		public Dictionary<string, string> PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<identifier105.identifier357> items)
		{
			identifier105.identifier372 result = this.Call<identifier105.identifier368, identifier105.identifier372, PlayerIOError>(181, new identifier105.identifier368
			{
				identifier369 = provider, identifier370 = identifier29.Convert(purchaseArguments), identifier371 = items
			});
			return identifier29.Convert(result.identifier373);
		}
		
		public void PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<identifier105.identifier357> items, Callback<Dictionary<string, string>> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier783 handler = new identifier105.identifier783();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier368, identifier105.identifier372, PlayerIOError>(181, new identifier105.identifier368
			{
				identifier369 = provider, identifier370 = identifier29.Convert(purchaseArguments), identifier371 = items
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier372>(handler.vb)), onError);
		}
		
		/// <summary>
		/// Returns the whole identifier378 reply. Only providerArguments is converted.
		/// </summary>
		public identifier105.identifier378 PayVaultUsePaymentInfo(string provider, Dictionary<string, string> providerArguments)
		{
			identifier105.identifier378 result = this.Call<identifier105.identifier375, identifier105.identifier378, PlayerIOError>(184, new identifier105.identifier375
			{
				identifier376 = provider, identifier377 = identifier29.Convert(providerArguments)
			});
			return result;
		}
		
		public void PayVaultUsePaymentInfo(string provider, Dictionary<string, string> providerArguments, Callback<identifier105.identifier378> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier784 handler = new identifier105.identifier784();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier375, identifier105.identifier378, PlayerIOError>(184, new identifier105.identifier375
			{
				identifier376 = provider, identifier377 = identifier29.Convert(providerArguments)
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier378>(handler.vc)), onError);
		}
		
		/// <summary>
		/// count is uint, so it cannot be negative. key and count go into the request unchanged.
		/// </summary>
		public void PartnerPayTrigger(string key, uint count)
		{
			this.Call<identifier105.identifier382, identifier105.identifier385, PlayerIOError>(200, new identifier105.identifier382
			{
				identifier383 = key, identifier384 = count
			});
		}
		
		public void PartnerPayTrigger(string key, uint count, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier785 handler = new identifier105.identifier785();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier382, identifier105.identifier385, PlayerIOError>(200, new identifier105.identifier382
			{
				identifier383 = key, identifier384 = count
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier385>(handler.vd)), onError);
		}
		
		/// <summary>
		/// Both forms use id 203. The identifier389 reply is never passed on to the caller.
		/// </summary>
		public void PartnerPaySetTag(string partnerId)
		{
			this.Call<identifier105.identifier387, identifier105.identifier389, PlayerIOError>(203, new identifier105.identifier387
			{
				identifier388 = partnerId
			});
		}
		
		public void PartnerPaySetTag(string partnerId, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier786 handler = new identifier105.identifier786();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier387, identifier105.identifier389, PlayerIOError>(203, new identifier105.identifier387
			{
				identifier388 = partnerId
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier389>(handler.ve)), onError);
		}
		
		/// <summary>
		/// Returns the whole identifier393 reply. lastVersion is sent as given.
		/// </summary>
		public identifier105.identifier393 NotificationsRefresh(string lastVersion)
		{
			identifier105.identifier393 result = this.Call<identifier105.identifier391, identifier105.identifier393, PlayerIOError>(213, new identifier105.identifier391
			{
				identifier392 = lastVersion
			});
			return result;
		}
		
		public void NotificationsRefresh(string lastVersion, Callback<identifier105.identifier393> onSuccess, Callback<PlayerIOError> onError)
		{
			identifier105.identifier787 handler = new identifier105.identifier787();
			handler.onSuccess = onSuccess;
			this.Call<identifier105.identifier391, identifier105.identifier393, PlayerIOError>(213, new identifier105.identifier391
			{
				identifier392 = lastVersion
			}, (handler.onSuccess == null ? null : new Callback<identifier105.identifier393>(handler.vf)), onError);
		}
		
		/// <summary>
		/// Returns the whole identifier405 reply. The endpoints list is placed in the request as
		/// given, next to lastVersion.
		/// </summary>
		public identifier105.identifier405 NotificationsRegisterEndpoints(string lastVersion, List<identifier105.identifier396> endpoints)
		{
			identifier105.identifier405 result = this.Call<identifier105.identifier402, identifier105.identifier405, PlayerIOError>(216, new identifier105.identifier402
			{
				identifier403 = lastVersion, identifier404 = endpoints
			});
			return result;
		}
	}
	#pragma warning restore 1591
}
