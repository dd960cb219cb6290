/*
 * Exposes the client's remote API as typed methods over one abstract transport, Call, which a
 * concrete subclass implements together with Token. Every method builds a request message from its
 * parameters and sends it under a fixed numeric method id. It then returns the reply, one field of
 * it or nothing, or hands the reply to a callback. Most operations come as a blocking form and a
 * callback form that share the id, argument type and reply type. Dictionary parameters pass
 * through Converter.Convert before they enter a request, and two replies are converted back the
 * same way.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	#pragma warning disable 1591
	public abstract partial class ApiChannel
	{
		/// <summary>
		/// This is the blocking transport. A is the request type, O the reply type, and E is
		/// constrained to Exception; every call here passes PlayerIOError as E. Both message types
		/// must implement IProtoMessage and have a parameterless constructor. The blocking forms
		/// that return one field read it straight from the value this returns.
		/// </summary>
		public abstract O Call<A, O, E>(int methodId, A args) where A : IProtoMessage, new() where O : IProtoMessage, new() where E : Exception;
		/// <summary>
		/// This is the callback transport. Every callback form here passes either handler.Deliver
		/// or null as success, together with the caller's onError unchanged. An implementation can
		/// therefore receive null for either callback. For example, a call with both callbacks null
		/// gives it two nulls.
		/// </summary>
		public abstract void Call<A, O, E>(int methodId, A args, Callback<O> success, Callback<E> error) where A : IProtoMessage, new() where O : IProtoMessage, new() where E : Exception;
		/// <summary>
		/// No method in this class reads or sets Token, so how the token is stored and sent is
		/// decided by the subclass.
		/// </summary>
		public abstract string Token { get; set; }
		
		public ApiChannel.ConnectOutput Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo)
		{
			// Only clientInfo goes through Converter.Convert. The strings and the
			// playerInsightSegments list are placed in the request as they are. Both Connect forms
			// use id 10 with ConnectArgs and ConnectOutput.
			return this.Call<ApiChannel.ConnectArgs, ApiChannel.ConnectOutput, PlayerIOError>(10, new ApiChannel.ConnectArgs
			{
				GameId = gameId, ConnectionId = connectionId, UserId = userId, Auth = auth, 
				PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo)
			});
		}
		
		/// <summary>
		/// This takes the same eight request arguments as the blocking Connect, in the same order,
		/// and builds an identical ConnectArgs. A change to the request in one form must be copied
		/// to the other.
		/// </summary>
		public void Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<ApiChannel.ConnectOutput> onSuccess, Callback<PlayerIOError> onError)
		{
			// The handler is filled in before the success delegate is built, because the null
			// check reads handler.onSuccess. For example, a call with onSuccess null leaves
			// handler.onSuccess null, so Call gets null as success while onError still goes
			// through as given.
			ApiChannel.ConnectHandler handler = new ApiChannel.ConnectHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.ConnectArgs, ApiChannel.ConnectOutput, PlayerIOError>(10, new ApiChannel.ConnectArgs
			{
				GameId = gameId, ConnectionId = connectionId, UserId = userId, Auth = auth, 
				PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo)
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.ConnectOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Unlike Connect, this takes an authenticationArguments dictionary in place of the userId
		/// and auth strings, and it adds playCodes. It uses method id 13.
		/// </summary>
		public ApiChannel.AuthenticateOutput Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes)
		{
			// authenticationArguments and clientInfo are converted independently of each other.
			// playerInsightSegments and playCodes go in as references to the caller's own lists,
			// not as copies.
			return this.Call<ApiChannel.AuthenticateArgs, ApiChannel.AuthenticateOutput, PlayerIOError>(13, new ApiChannel.AuthenticateArgs
			{
				GameId = gameId, ConnectionId = connectionId, AuthenticationArguments = Converter.Convert(authenticationArguments), PlayerInsightSegments = playerInsightSegments, 
				ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo), PlayCodes = playCodes
			});
		}
		
		public void Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes, Callback<ApiChannel.AuthenticateOutput> onSuccess, Callback<PlayerIOError> onError)
		{
			// onSuccess is typed for the whole AuthenticateOutput, the same value the blocking
			// form returns.
			ApiChannel.AuthenticateHandler handler = new ApiChannel.AuthenticateHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.AuthenticateArgs, ApiChannel.AuthenticateOutput, PlayerIOError>(13, new ApiChannel.AuthenticateArgs
			{
				GameId = gameId, ConnectionId = connectionId, AuthenticationArguments = Converter.Convert(authenticationArguments), PlayerInsightSegments = playerInsightSegments, 
				ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo), PlayCodes = playCodes
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.AuthenticateOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// The returned id is read from the reply, not echoed back from the roomId argument.
		/// </summary>
		public string CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, bool isDevRoom)
		{
			// roomData is the only argument passed through Converter.Convert. roomId, roomType,
			// visible and isDevRoom go in unchanged.
			ApiChannel.CreateRoomOutput result = this.Call<ApiChannel.CreateRoomArgs, ApiChannel.CreateRoomOutput, PlayerIOError>(21, new ApiChannel.CreateRoomArgs
			{
				RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = Converter.Convert(roomData), 
				IsDevRoom = isDevRoom
			});
			// Only RoomId of the reply is returned, and the rest of CreateRoomOutput is
			// dropped. The callback form narrows the reply the same way, through handler.Deliver into a
			// Callback<string>.
			return result.RoomId;
		}
		
		public void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, bool isDevRoom, Callback<string> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.CreateRoomHandler handler = new ApiChannel.CreateRoomHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.CreateRoomArgs, ApiChannel.CreateRoomOutput, PlayerIOError>(21, new ApiChannel.CreateRoomArgs
			{
				RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = Converter.Convert(roomData), 
				IsDevRoom = isDevRoom
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.CreateRoomOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Unlike CreateRoom, JoinRoom returns the whole JoinRoomOutput reply. Only joinData is
		/// converted.
		/// </summary>
		public ApiChannel.JoinRoomOutput JoinRoom(string roomId, Dictionary<string, string> joinData, bool isDevRoom)
		{
			return this.Call<ApiChannel.JoinRoomArgs, ApiChannel.JoinRoomOutput, PlayerIOError>(24, new ApiChannel.JoinRoomArgs
			{
				RoomId = roomId, JoinData = Converter.Convert(joinData), IsDevRoom = isDevRoom
			});
		}
		
		public void JoinRoom(string roomId, Dictionary<string, string> joinData, bool isDevRoom, Callback<ApiChannel.JoinRoomOutput> onSuccess, Callback<PlayerIOError> onError)
		{
			// JoinRoomHandler takes a callback typed for the whole JoinRoomOutput, which matches
			// the blocking form's return type.
			ApiChannel.JoinRoomHandler handler = new ApiChannel.JoinRoomHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.JoinRoomArgs, ApiChannel.JoinRoomOutput, PlayerIOError>(24, new ApiChannel.JoinRoomArgs
			{
				RoomId = roomId, JoinData = Converter.Convert(joinData), IsDevRoom = isDevRoom
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.JoinRoomOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Both roomData and joinData are converted separately, so each may be null or empty on its
		/// own, as Converter.Convert allows.
		/// </summary>
		public ApiChannel.CreateJoinRoomOutput CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, bool isDevRoom)
		{
			// The parameters follow CreateRoom's order and then add joinData before isDevRoom. The
			// request is sent under id 27 and the whole reply is returned.
			return this.Call<ApiChannel.CreateJoinRoomArgs, ApiChannel.CreateJoinRoomOutput, PlayerIOError>(27, new ApiChannel.CreateJoinRoomArgs
			{
				RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = Converter.Convert(roomData), 
				JoinData = Converter.Convert(joinData), IsDevRoom = isDevRoom
			});
		}
		
		public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, bool isDevRoom, Callback<ApiChannel.CreateJoinRoomOutput> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.CreateJoinRoomHandler handler = new ApiChannel.CreateJoinRoomHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.CreateJoinRoomArgs, ApiChannel.CreateJoinRoomOutput, PlayerIOError>(27, new ApiChannel.CreateJoinRoomArgs
			{
				RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = Converter.Convert(roomData), 
				JoinData = Converter.Convert(joinData), IsDevRoom = isDevRoom
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.CreateJoinRoomOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// searchCriteria is converted like the room-data dictionaries. roomType and onlyDevRooms
		/// go in unchanged.
		/// </summary>
		public RoomInfo[] ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, bool onlyDevRooms)
		{
			ApiChannel.ListRoomsOutput result = this.Call<ApiChannel.ListRoomsArgs, ApiChannel.ListRoomsOutput, PlayerIOError>(30, new ApiChannel.ListRoomsArgs
			{
				RoomType = roomType, SearchCriteria = Converter.Convert(searchCriteria), ResultLimit = resultLimit, ResultOffset = resultOffset, 
				OnlyDevRooms = onlyDevRooms
			});
			// The reply's Rooms is converted to RoomInfo[] here. The callback form passes
			// the raw ListRoomsOutput to handler.Deliver instead. resultLimit and resultOffset are plain
			// ints that reach the request unchecked, negative values included.
			return Converter.Convert(result.Rooms);
		}
		
		public void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, bool onlyDevRooms, Callback<RoomInfo[]> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.ListRoomsHandler handler = new ApiChannel.ListRoomsHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.ListRoomsArgs, ApiChannel.ListRoomsOutput, PlayerIOError>(30, new ApiChannel.ListRoomsArgs
			{
				RoomType = roomType, SearchCriteria = Converter.Convert(searchCriteria), ResultLimit = resultLimit, ResultOffset = resultOffset, 
				OnlyDevRooms = onlyDevRooms
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.ListRoomsOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// The reply type UserLeftRoomOutput is still named so that Call can read the reply. The
		/// blocking form then drops it and returns nothing.
		/// </summary>
		public void UserLeftRoom(string extendedRoomId, int newPlayerCount, bool closed)
		{
			// newPlayerCount is an int that nothing here checks, so a negative count reaches the
			// request as given, and closed is sent as given.
			this.Call<ApiChannel.UserLeftRoomArgs, ApiChannel.UserLeftRoomOutput, PlayerIOError>(40, new ApiChannel.UserLeftRoomArgs
			{
				ExtendedRoomId = extendedRoomId, NewPlayerCount = newPlayerCount, Closed = closed
			});
		}
		
		/// <summary>
		/// The caller's Callback takes no argument, so no part of the UserLeftRoomOutput reply can reach
		/// it. Success is only a signal.
		/// </summary>
		public void UserLeftRoom(string extendedRoomId, int newPlayerCount, bool closed, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.UserLeftRoomHandler handler = new ApiChannel.UserLeftRoomHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.UserLeftRoomArgs, ApiChannel.UserLeftRoomOutput, PlayerIOError>(40, new ApiChannel.UserLeftRoomArgs
			{
				ExtendedRoomId = extendedRoomId, NewPlayerCount = newPlayerCount, Closed = closed
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.UserLeftRoomOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Only extraData is converted; source, error, details and stacktrace go in as given. Both
		/// forms use id 50 and ignore the WriteErrorOutput reply for the caller.
		/// </summary>
		public void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData)
		{
			this.Call<ApiChannel.WriteErrorArgs, ApiChannel.WriteErrorOutput, PlayerIOError>(50, new ApiChannel.WriteErrorArgs
			{
				Source = source, Error = error, Details = details, Stacktrace = stacktrace, 
				ExtraData = Converter.Convert(extraData)
			});
		}
		
		public void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.WriteErrorHandler handler = new ApiChannel.WriteErrorHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.WriteErrorArgs, ApiChannel.WriteErrorOutput, PlayerIOError>(50, new ApiChannel.WriteErrorArgs
			{
				Source = source, Error = error, Details = details, Stacktrace = stacktrace, 
				ExtraData = Converter.Convert(extraData)
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.WriteErrorOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// visible is an int here, not a bool as in CreateRoom, and goes into Visible
		/// unchanged. C# has no implicit bool-to-int conversion, so a caller holding a bool must
		/// convert it.
		/// </summary>
		public void UpdateRoom(string extendedRoomId, int visible, Dictionary<string, string> roomData)
		{
			// extendedRoomId is the same parameter name that UserLeftRoom uses, and it differs
			// from the plain roomId taken by CreateRoom and JoinRoom.
			this.Call<ApiChannel.UpdateRoomArgs, ApiChannel.UpdateRoomOutput, PlayerIOError>(53, new ApiChannel.UpdateRoomArgs
			{
				ExtendedRoomId = extendedRoomId, Visible = visible, RoomData = Converter.Convert(roomData)
			});
		}
		
		public void UpdateRoom(string extendedRoomId, int visible, Dictionary<string, string> roomData, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.UpdateRoomHandler handler = new ApiChannel.UpdateRoomHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.UpdateRoomArgs, ApiChannel.UpdateRoomOutput, PlayerIOError>(53, new ApiChannel.UpdateRoomArgs
			{
				ExtendedRoomId = extendedRoomId, Visible = visible, RoomData = Converter.Convert(roomData)
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.UpdateRoomOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// The objects list itself is placed in the request, not a copy made here. The reply's
		/// Objects list is returned, and the rest of CreateObjectsOutput is dropped.
		/// </summary>
		public List<ApiChannel.BigDBObject> CreateObjects(List<ApiChannel.NewBigDBObject> objects, bool loadExisting)
		{
			// The request takes NewBigDBObject values and the reply lists BigDBObject values, so
			// what goes in and what comes back are different types.
			ApiChannel.CreateObjectsOutput result = this.Call<ApiChannel.CreateObjectsArgs, ApiChannel.CreateObjectsOutput, PlayerIOError>(82, new ApiChannel.CreateObjectsArgs
			{
				Objects = objects, LoadExisting = loadExisting
			});
			// result is dereferenced with no null check, so this return depends on Call giving
			// back a reply object.
			return result.Objects;
		}
		
		public void CreateObjects(List<ApiChannel.NewBigDBObject> objects, bool loadExisting, Callback<List<ApiChannel.BigDBObject>> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.CreateObjectsHandler handler = new ApiChannel.CreateObjectsHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.CreateObjectsArgs, ApiChannel.CreateObjectsOutput, PlayerIOError>(82, new ApiChannel.CreateObjectsArgs
			{
				Objects = objects, LoadExisting = loadExisting
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.CreateObjectsOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Returns Objects from the reply. The ids in objectIds are BigDBObjectIds values, the
		/// same type that DeleteObjects takes.
		/// </summary>
		public List<ApiChannel.BigDBObject> LoadObjects(List<ApiChannel.BigDBObjectIds> objectIds)
		{
			// objectIds goes into the request as the caller's list reference. No copy is made
			// before the request is handed to Call.
			ApiChannel.LoadObjectsOutput result = this.Call<ApiChannel.LoadObjectsArgs, ApiChannel.LoadObjectsOutput, PlayerIOError>(85, new ApiChannel.LoadObjectsArgs
			{
				ObjectIds = objectIds
			});
			return result.Objects;
		}
		
		public void LoadObjects(List<ApiChannel.BigDBObjectIds> objectIds, Callback<List<ApiChannel.BigDBObject>> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.LoadObjectsHandler handler = new ApiChannel.LoadObjectsHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.LoadObjectsArgs, ApiChannel.LoadObjectsOutput, PlayerIOError>(85, new ApiChannel.LoadObjectsArgs
			{
				ObjectIds = objectIds
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.LoadObjectsOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Returns the Versions string list from the reply. lockType, changesets and
		/// createIfMissing go into the request unchanged.
		/// </summary>
		public List<string> SaveObjectChanges(ApiChannel.LockType lockType, List<ApiChannel.InsertTableKeyChanges> changesets, bool createIfMissing)
		{
			// The argument type is InsertTableKeyChangesRequest, while the reply type is
			// SaveObjectChangesOutput. Both forms use this same pair under id 88, so a rename must
			// touch both.
			ApiChannel.SaveObjectChangesOutput result = this.Call<ApiChannel.InsertTableKeyChangesRequest, ApiChannel.SaveObjectChangesOutput, PlayerIOError>(88, new ApiChannel.InsertTableKeyChangesRequest
			{
				LockType = lockType, Changesets = changesets, CreateIfMissing = createIfMissing
			});
			// The Versions list is returned as the reference the reply holds.
			return result.Versions;
		}
		
		public void SaveObjectChanges(ApiChannel.LockType lockType, List<ApiChannel.InsertTableKeyChanges> changesets, bool createIfMissing, Callback<List<string>> onSuccess, Callback<PlayerIOError> onError)
		{
			// onSuccess expects List<string>, while Call delivers SaveObjectChangesOutput.
			// SaveObjectChangesHandler's Deliver is where one becomes the other.
			ApiChannel.SaveObjectChangesHandler handler = new ApiChannel.SaveObjectChangesHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.InsertTableKeyChangesRequest, ApiChannel.SaveObjectChangesOutput, PlayerIOError>(88, new ApiChannel.InsertTableKeyChangesRequest
			{
				LockType = lockType, Changesets = changesets, CreateIfMissing = createIfMissing
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.SaveObjectChangesOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Takes the same BigDBObjectIds id list as LoadObjects, so the ids used to load a set of
		/// objects can be passed here unchanged.
		/// </summary>
		public void DeleteObjects(List<ApiChannel.BigDBObjectIds> objectIds)
		{
			// Nothing is returned. The DeleteObjectsOutput type is named only so that Call has a
			// reply type to read.
			this.Call<ApiChannel.DeleteObjectsArgs, ApiChannel.DeleteObjectsOutput, PlayerIOError>(91, new ApiChannel.DeleteObjectsArgs
			{
				ObjectIds = objectIds
			});
		}
		
		public void DeleteObjects(List<ApiChannel.BigDBObjectIds> objectIds, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.DeleteObjectsHandler handler = new ApiChannel.DeleteObjectsHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.DeleteObjectsArgs, ApiChannel.DeleteObjectsOutput, PlayerIOError>(91, new ApiChannel.DeleteObjectsArgs
			{
				ObjectIds = objectIds
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.DeleteObjectsOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// indexValue is a list of ValueObject values, the same element type used for range
		/// bounds below. limit is an int passed unchecked.
		/// </summary>
		public List<ApiChannel.BigDBObject> LoadMatchingObjects(string table, string index, List<ApiChannel.ValueObject> indexValue, int limit)
		{
			ApiChannel.LoadMatchingObjectsOutput result = this.Call<ApiChannel.LoadMatchingObjectsArgs, ApiChannel.LoadMatchingObjectsOutput, PlayerIOError>(94, new ApiChannel.LoadMatchingObjectsArgs
			{
				Table = table, Index = index, IndexValue = indexValue, Limit = limit
			});
			return result.Objects;
		}
		
		public void LoadMatchingObjects(string table, string index, List<ApiChannel.ValueObject> indexValue, int limit, Callback<List<ApiChannel.BigDBObject>> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.LoadMatchingObjectsHandler handler = new ApiChannel.LoadMatchingObjectsHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.LoadMatchingObjectsArgs, ApiChannel.LoadMatchingObjectsOutput, PlayerIOError>(94, new ApiChannel.LoadMatchingObjectsArgs
			{
				Table = table, Index = index, IndexValue = indexValue, Limit = limit
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.LoadMatchingObjectsOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// The start and stop bounds are separate lists of ValueObject values, and each is placed
		/// in the request as given.
		/// </summary>
		public List<ApiChannel.BigDBObject> LoadIndexRange(string table, string index, List<ApiChannel.ValueObject> startIndexValue, List<ApiChannel.ValueObject> stopIndexValue, int limit)
		{
			// limit goes in as an int with no check. Nothing here compares the start and stop
			// lists or their lengths.
			ApiChannel.LoadIndexRangeOutput result = this.Call<ApiChannel.LoadIndexRangeArgs, ApiChannel.LoadIndexRangeOutput, PlayerIOError>(97, new ApiChannel.LoadIndexRangeArgs
			{
				Table = table, Index = index, StartIndexValue = startIndexValue, StopIndexValue = stopIndexValue, 
				Limit = limit
			});
			return result.Objects;
		}
		
		public void LoadIndexRange(string table, string index, List<ApiChannel.ValueObject> startIndexValue, List<ApiChannel.ValueObject> stopIndexValue, int limit, Callback<List<ApiChannel.BigDBObject>> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.LoadIndexRangeHandler handler = new ApiChannel.LoadIndexRangeHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.LoadIndexRangeArgs, ApiChannel.LoadIndexRangeOutput, PlayerIOError>(97, new ApiChannel.LoadIndexRangeArgs
			{
				Table = table, Index = index, StartIndexValue = startIndexValue, StopIndexValue = stopIndexValue, 
				Limit = limit
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.LoadIndexRangeOutput>(handler.Deliver)), onError);
		}
		
		public void DeleteIndexRange(string table, string index, List<ApiChannel.ValueObject> startIndexValue, List<ApiChannel.ValueObject> stopIndexValue)
		{
			// The argument type is DeleteFromTableIndexBetweenIndexValue, paired with
			// DeleteIndexRangeOutput under id 100. It takes the same table, index and bound lists
			// as LoadIndexRange but has no limit.
			this.Call<ApiChannel.DeleteFromTableIndexBetweenIndexValue, ApiChannel.DeleteIndexRangeOutput, PlayerIOError>(100, new ApiChannel.DeleteFromTableIndexBetweenIndexValue
			{
				Table = table, Index = index, StartIndexValue = startIndexValue, StopIndexValue = stopIndexValue
			});
		}
		
		public void DeleteIndexRange(string table, string index, List<ApiChannel.ValueObject> startIndexValue, List<ApiChannel.ValueObject> stopIndexValue, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.DeleteIndexRangeHandler handler = new ApiChannel.DeleteIndexRangeHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.DeleteFromTableIndexBetweenIndexValue, ApiChannel.DeleteIndexRangeOutput, PlayerIOError>(100, new ApiChannel.DeleteFromTableIndexBetweenIndexValue
			{
				Table = table, Index = index, StartIndexValue = startIndexValue, StopIndexValue = stopIndexValue
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.DeleteIndexRangeOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// The request carries no fields, and a new empty LoadMyPlayerObjectArgs is built on each call. Only
		/// PlayerObject of the reply is returned.
		/// </summary>
		public ApiChannel.BigDBObject LoadMyPlayerObject()
		{
			ApiChannel.LoadMyPlayerObjectOutput result = this.Call<ApiChannel.LoadMyPlayerObjectArgs, ApiChannel.LoadMyPlayerObjectOutput, PlayerIOError>(103, new ApiChannel.LoadMyPlayerObjectArgs());
			return result.PlayerObject;
		}
		
		public void LoadMyPlayerObject(Callback<ApiChannel.BigDBObject> onSuccess, Callback<PlayerIOError> onError)
		{
			// The callback form also builds its own empty args object. onSuccess is typed for a
			// single BigDBObject, which matches the PlayerObject field the blocking form returns,
			// not the whole reply.
			ApiChannel.LoadMyPlayerObjectHandler handler = new ApiChannel.LoadMyPlayerObjectHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.LoadMyPlayerObjectArgs, ApiChannel.LoadMyPlayerObjectOutput, PlayerIOError>(103, new ApiChannel.LoadMyPlayerObjectArgs(), (handler.onSuccess == null ? null : new Callback<ApiChannel.LoadMyPlayerObjectOutput>(handler.Deliver)), onError);
		}
		
		public List<ApiChannel.PayVaultHistoryEntry> PayVaultReadHistory(uint page, uint pageSize)
		{
			// page and pageSize are uint, so the type rules out negative values, but zero goes on
			// unchecked. For example, PayVaultReadHistory(0, 0) sends Page 0 and PageSize 0 as
			// they are.
			ApiChannel.PayVaultReadHistoryOutput result = this.Call<ApiChannel.PayVaultReadHistoryArgs, ApiChannel.PayVaultReadHistoryOutput, PlayerIOError>(160, new ApiChannel.PayVaultReadHistoryArgs
			{
				Page = page, PageSize = pageSize
			});
			return result.Entries;
		}
		
		public void PayVaultReadHistory(uint page, uint pageSize, Callback<List<ApiChannel.PayVaultHistoryEntry>> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.PayVaultReadHistoryHandler handler = new ApiChannel.PayVaultReadHistoryHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.PayVaultReadHistoryArgs, ApiChannel.PayVaultReadHistoryOutput, PlayerIOError>(160, new ApiChannel.PayVaultReadHistoryArgs
			{
				Page = page, PageSize = pageSize
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.PayVaultReadHistoryOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// The string in lastVersion is sent as given. Only VaultContents of the reply is returned,
		/// typed PayVaultContents like the other PayVault calls.
		/// </summary>
		public ApiChannel.PayVaultContents PayVaultRefresh(string lastVersion)
		{
			ApiChannel.PayVaultRefreshOutput result = this.Call<ApiChannel.PayVaultRefreshArgs, ApiChannel.PayVaultRefreshOutput, PlayerIOError>(163, new ApiChannel.PayVaultRefreshArgs
			{
				LastVersion = lastVersion
			});
			return result.VaultContents;
		}
		
		public void PayVaultRefresh(string lastVersion, Callback<ApiChannel.PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
		{
			// onSuccess is typed for PayVaultContents while Call delivers PayVaultRefreshOutput.
			// PayVaultRefreshHandler's Deliver is where the reply is narrowed.
			ApiChannel.PayVaultRefreshHandler handler = new ApiChannel.PayVaultRefreshHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.PayVaultRefreshArgs, ApiChannel.PayVaultRefreshOutput, PlayerIOError>(163, new ApiChannel.PayVaultRefreshArgs
			{
				LastVersion = lastVersion
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.PayVaultRefreshOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Each PayVault call from here through PayVaultGive returns a PayVaultContents taken from
		/// its own reply type. All their callback forms take a Callback&lt;PayVaultContents&gt;.
		/// </summary>
		public ApiChannel.PayVaultContents PayVaultConsume(List<string> ids)
		{
			// ids is a plain string list placed in the request as given, with any duplicates still
			// in it.
			ApiChannel.PayVaultConsumeOutput result = this.Call<ApiChannel.PayVaultConsumeArgs, ApiChannel.PayVaultConsumeOutput, PlayerIOError>(166, new ApiChannel.PayVaultConsumeArgs
			{
				Ids = ids
			});
			return result.VaultContents;
		}
		
		public void PayVaultConsume(List<string> ids, Callback<ApiChannel.PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.PayVaultConsumeHandler handler = new ApiChannel.PayVaultConsumeHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.PayVaultConsumeArgs, ApiChannel.PayVaultConsumeOutput, PlayerIOError>(166, new ApiChannel.PayVaultConsumeArgs
			{
				Ids = ids
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.PayVaultConsumeOutput>(handler.Deliver)), onError);
		}
		
		public ApiChannel.PayVaultContents PayVaultCredit(uint amount, string reason)
		{
			// amount is a uint, so the type rules out a negative value, and 0 is sent unchanged.
			// Nothing here checks reason.
			ApiChannel.PayVaultCreditOutput result = this.Call<ApiChannel.PayVaultCreditArgs, ApiChannel.PayVaultCreditOutput, PlayerIOError>(169, new ApiChannel.PayVaultCreditArgs
			{
				Amount = amount, Reason = reason
			});
			return result.VaultContents;
		}
		
		public void PayVaultCredit(uint amount, string reason, Callback<ApiChannel.PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.PayVaultCreditHandler handler = new ApiChannel.PayVaultCreditHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.PayVaultCreditArgs, ApiChannel.PayVaultCreditOutput, PlayerIOError>(169, new ApiChannel.PayVaultCreditArgs
			{
				Amount = amount, Reason = reason
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.PayVaultCreditOutput>(handler.Deliver)), onError);
		}
		
		public ApiChannel.PayVaultContents PayVaultDebit(uint amount, string reason)
		{
			// This has the same request shape as PayVaultCredit, Amount and Reason, but it is sent
			// as PayVaultDebitArgs under id 172. amount is unsigned here too.
			ApiChannel.PayVaultDebitOutput result = this.Call<ApiChannel.PayVaultDebitArgs, ApiChannel.PayVaultDebitOutput, PlayerIOError>(172, new ApiChannel.PayVaultDebitArgs
			{
				Amount = amount, Reason = reason
			});
			return result.VaultContents;
		}
		
		public void PayVaultDebit(uint amount, string reason, Callback<ApiChannel.PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.PayVaultDebitHandler handler = new ApiChannel.PayVaultDebitHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.PayVaultDebitArgs, ApiChannel.PayVaultDebitOutput, PlayerIOError>(172, new ApiChannel.PayVaultDebitArgs
			{
				Amount = amount, Reason = reason
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.PayVaultDebitOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// items is the same PayVaultBuyItemInfo list type that PayVaultGive and PayVaultPaymentInfo
		/// take. storeItems goes in as given.
		/// </summary>
		public ApiChannel.PayVaultContents PayVaultBuy(List<ApiChannel.PayVaultBuyItemInfo> items, bool storeItems)
		{
			ApiChannel.PayVaultBuyOutput result = this.Call<ApiChannel.PayVaultBuyArgs, ApiChannel.PayVaultBuyOutput, PlayerIOError>(175, new ApiChannel.PayVaultBuyArgs
			{
				Items = items, StoreItems = storeItems
			});
			return result.VaultContents;
		}
		
		public void PayVaultBuy(List<ApiChannel.PayVaultBuyItemInfo> items, bool storeItems, Callback<ApiChannel.PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.PayVaultBuyHandler handler = new ApiChannel.PayVaultBuyHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.PayVaultBuyArgs, ApiChannel.PayVaultBuyOutput, PlayerIOError>(175, new ApiChannel.PayVaultBuyArgs
			{
				Items = items, StoreItems = storeItems
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.PayVaultBuyOutput>(handler.Deliver)), onError);
		}
		
		public ApiChannel.PayVaultContents PayVaultGive(List<ApiChannel.PayVaultBuyItemInfo> items)
		{
			// This takes PayVaultBuy's item list without the storeItems flag and is sent under id
			// 178.
			ApiChannel.PayVaultGiveOutput result = this.Call<ApiChannel.PayVaultGiveArgs, ApiChannel.PayVaultGiveOutput, PlayerIOError>(178, new ApiChannel.PayVaultGiveArgs
			{
				Items = items
			});
			return result.VaultContents;
		}
		
		public void PayVaultGive(List<ApiChannel.PayVaultBuyItemInfo> items, Callback<ApiChannel.PayVaultContents> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.PayVaultGiveHandler handler = new ApiChannel.PayVaultGiveHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.PayVaultGiveArgs, ApiChannel.PayVaultGiveOutput, PlayerIOError>(178, new ApiChannel.PayVaultGiveArgs
			{
				Items = items
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.PayVaultGiveOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// purchaseArguments is converted on the way in, and the reply's ProviderArguments is converted
		/// back to a dictionary on the way out. The callback form hands the raw PayVaultPaymentInfoOutput to
		/// handler.Deliver.
		/// </summary>
		public Dictionary<string, string> PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<ApiChannel.PayVaultBuyItemInfo> items)
		{
			ApiChannel.PayVaultPaymentInfoOutput result = this.Call<ApiChannel.PayVaultPaymentInfoArgs, ApiChannel.PayVaultPaymentInfoOutput, PlayerIOError>(181, new ApiChannel.PayVaultPaymentInfoArgs
			{
				Provider = provider, PurchaseArguments = Converter.Convert(purchaseArguments), Items = items
			});
			// This is the second of the two replies converted back into a Dictionary<string,
			// string>. The other is ListRooms, whose rooms become RoomInfo[].
			return Converter.Convert(result.ProviderArguments);
		}
		
		public void PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<ApiChannel.PayVaultBuyItemInfo> items, Callback<Dictionary<string, string>> onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.PayVaultPaymentInfoHandler handler = new ApiChannel.PayVaultPaymentInfoHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.PayVaultPaymentInfoArgs, ApiChannel.PayVaultPaymentInfoOutput, PlayerIOError>(181, new ApiChannel.PayVaultPaymentInfoArgs
			{
				Provider = provider, PurchaseArguments = Converter.Convert(purchaseArguments), Items = items
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.PayVaultPaymentInfoOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Returns the whole PayVaultUsePaymentInfoOutput reply. Only providerArguments is converted.
		/// </summary>
		public ApiChannel.PayVaultUsePaymentInfoOutput PayVaultUsePaymentInfo(string provider, Dictionary<string, string> providerArguments)
		{
			return this.Call<ApiChannel.PayVaultUsePaymentInfoArgs, ApiChannel.PayVaultUsePaymentInfoOutput, PlayerIOError>(184, new ApiChannel.PayVaultUsePaymentInfoArgs
			{
				Provider = provider, ProviderArguments = Converter.Convert(providerArguments)
			});
		}
		
		public void PayVaultUsePaymentInfo(string provider, Dictionary<string, string> providerArguments, Callback<ApiChannel.PayVaultUsePaymentInfoOutput> onSuccess, Callback<PlayerIOError> onError)
		{
			// The handler is typed for the whole PayVaultUsePaymentInfoOutput, which matches the
			// blocking form's return type.
			ApiChannel.PayVaultUsePaymentInfoHandler handler = new ApiChannel.PayVaultUsePaymentInfoHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.PayVaultUsePaymentInfoArgs, ApiChannel.PayVaultUsePaymentInfoOutput, PlayerIOError>(184, new ApiChannel.PayVaultUsePaymentInfoArgs
			{
				Provider = provider, ProviderArguments = Converter.Convert(providerArguments)
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.PayVaultUsePaymentInfoOutput>(handler.Deliver)), onError);
		}
		
		public void PartnerPayTrigger(string key, uint count)
		{
			// count is a uint, so the type rules out negative values. key is sent as given.
			this.Call<ApiChannel.PartnerPayTriggerArgs, ApiChannel.PartnerPayTriggerOutput, PlayerIOError>(200, new ApiChannel.PartnerPayTriggerArgs
			{
				Key = key, Count = count
			});
		}
		
		public void PartnerPayTrigger(string key, uint count, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			// onSuccess takes no argument, so no part of the PartnerPayTriggerOutput reply reaches
			// the caller.
			ApiChannel.PartnerPayTriggerHandler handler = new ApiChannel.PartnerPayTriggerHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.PartnerPayTriggerArgs, ApiChannel.PartnerPayTriggerOutput, PlayerIOError>(200, new ApiChannel.PartnerPayTriggerArgs
			{
				Key = key, Count = count
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.PartnerPayTriggerOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Both forms use id 203. The PartnerPaySetTagOutput reply is never passed on to the caller.
		/// </summary>
		public void PartnerPaySetTag(string partnerId)
		{
			this.Call<ApiChannel.PartnerPaySetTagArgs, ApiChannel.PartnerPaySetTagOutput, PlayerIOError>(203, new ApiChannel.PartnerPaySetTagArgs
			{
				PartnerId = partnerId
			});
		}
		
		public void PartnerPaySetTag(string partnerId, Callback onSuccess, Callback<PlayerIOError> onError)
		{
			ApiChannel.PartnerPaySetTagHandler handler = new ApiChannel.PartnerPaySetTagHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.PartnerPaySetTagArgs, ApiChannel.PartnerPaySetTagOutput, PlayerIOError>(203, new ApiChannel.PartnerPaySetTagArgs
			{
				PartnerId = partnerId
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.PartnerPaySetTagOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Returns the whole NotificationsRefreshOutput reply. lastVersion is sent as given.
		/// </summary>
		public ApiChannel.NotificationsRefreshOutput NotificationsRefresh(string lastVersion)
		{
			return this.Call<ApiChannel.NotificationsRefreshArgs, ApiChannel.NotificationsRefreshOutput, PlayerIOError>(213, new ApiChannel.NotificationsRefreshArgs
			{
				LastVersion = lastVersion
			});
		}
		
		public void NotificationsRefresh(string lastVersion, Callback<ApiChannel.NotificationsRefreshOutput> onSuccess, Callback<PlayerIOError> onError)
		{
			// The handler is typed for the whole NotificationsRefreshOutput, which matches the
			// blocking form's return type.
			ApiChannel.NotificationsRefreshHandler handler = new ApiChannel.NotificationsRefreshHandler();
			handler.onSuccess = onSuccess;
			this.Call<ApiChannel.NotificationsRefreshArgs, ApiChannel.NotificationsRefreshOutput, PlayerIOError>(213, new ApiChannel.NotificationsRefreshArgs
			{
				LastVersion = lastVersion
			}, (handler.onSuccess == null ? null : new Callback<ApiChannel.NotificationsRefreshOutput>(handler.Deliver)), onError);
		}
		
		/// <summary>
		/// Returns the whole NotificationsRegisterEndpointsOutput reply. The endpoints list is placed in the request as
		/// given, next to lastVersion.
		/// </summary>
		public ApiChannel.NotificationsRegisterEndpointsOutput NotificationsRegisterEndpoints(string lastVersion, List<ApiChannel.NotificationsEndpoint> endpoints)
		{
			// This is sent under id 216, and the whole reply is returned to the caller.
			return this.Call<ApiChannel.NotificationsRegisterEndpointsArgs, ApiChannel.NotificationsRegisterEndpointsOutput, PlayerIOError>(216, new ApiChannel.NotificationsRegisterEndpointsArgs
			{
				LastVersion = lastVersion, Endpoints = endpoints
			});
		}
	}
	#pragma warning restore 1591
}
