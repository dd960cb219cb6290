/*
 * Defines protobuf-style request and response messages for achievement, table, invitation-dialog,
 * event-watching and currency-withdrawal calls, plus caller classes that send them over an
 * ApiChannel. The aliases above map protobuf-style names onto the project's own stream, size and
 * exception types. Each message class has three parts: Serialize writes only its non-default
 * fields as tagged values, Deserialize reads fields back by number and skips unknown ones, and
 * CalculateSize computes the encoded length and caches it against the sizeCacheId object. A caller
 * copies its public fields into a new input message and passes it to Channel.Call with a fixed
 * numeric identifier. It then either returns the output synchronously or delivers it to a success
 * callback. Generic callers turn the output into a result through a subclass's Convert, while the
 * non-generic ones only signal success.
 */
using IExtensible = PlayerIOClient.Internal.IProtoMessage;
using ProtoWriter = PlayerIOClient.Internal.ProtoStreamWriter;
using ProtoReader = PlayerIOClient.Internal.ProtoStreamReader;
using WireType = PlayerIOClient.Internal.ProtoWireType;
using ProtoSize = PlayerIOClient.Internal.ProtoSizeCalculator;
using WireTypeException = PlayerIOClient.Internal.ProtoException.InvalidWireType;
namespace PlayerIOClient.Internal{
public abstract partial class PlayerIOMessages{
	public partial class AwardAchievementOutput : IExtensible {
		/// <summary>
		/// Writes field 1 as a nested length-delimited message and field 2 as a varint bool.
		/// sizeCacheId is passed on to WriteMessage so the nested message's size is looked up under
		/// the same id that CalculateSize used.
		/// </summary>
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			// A null achievement writes nothing, and a reader that never sees field 1 leaves
			// achievement null, so null round-trips as null.
			if(achievement!=null) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteMessage(achievement, sizeCacheId);
			}
			// False is the default and is not written. A reader that sees no field 2 keeps
			// completedNow false, so the value still round-trips.
			if(completedNow!=false) {
				writer.WriteTag(2, WireType.Varint);
				writer.WriteBool(completedNow);
			}
		}
		
		/// <summary>
		/// Reads headers until ReadHeader returns false, accepting fields in any order. If a
		/// singular field appears twice, the later assignment overwrites the earlier one.
		/// </summary>
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					case 1:
						// Field 1 must arrive length-delimited. Any other wire type throws with
						// the field number and a name, which stops reading the rest of the
						// message.
						if(wiretype == WireType.LengthDelimited)
							achievement=reader.ReadMessage<PlayerIOMessages.Achievement>(new PlayerIOMessages.Achievement());
						else
							throw new WireTypeException(1,"Achievement");
						break;
					case 2:
						if(wiretype == WireType.Varint)
							completedNow=reader.ReadBool();
						else
							throw new WireTypeException(2,"CompletedNow");
						break;
					default:
						// Unknown field numbers are skipped by wire type, so input carrying extra
						// fields still parses and the extra fields are dropped.
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		/// <summary>
		/// The size is computed from the same non-default checks Serialize uses, so the two must
		/// stay in step. Under the protobuf wire format, completedNow=true alone adds one tag byte
		/// and one value byte, 2 in all.
		/// </summary>
		public int CalculateSize(object sizeCacheId) {
			// The cache is matched by reference equality on sizeCacheId. Calling again with the
			// same object returns the stored figure without re-walking fields, and a different
			// object forces a recount.
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			if(achievement!=null) {
				size+=ProtoSize.GetTagSize(1)+ProtoSize.GetMessageSize(achievement, sizeCacheId);
			}
			if(completedNow!=false) {
				size+=ProtoSize.GetTagSize(2)+ProtoSize.GetBoolSize(completedNow);
			}
			// The id is stored only after the size is known. If fields change afterwards, a call
			// with the same id still returns this stored figure.
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
}
}
namespace PlayerIOClient.Internal{
public abstract partial class PlayerIOMessages{
	/// <summary>
	/// A subclass supplies Convert to map the raw output to T. Channel must be assigned before Call
	/// or CallAsync, and AchievementId and Progress are read at the moment each request is built.
	/// </summary>
	public abstract class AwardAchievementCaller<T> {
		public ApiChannel Channel;
		/// <summary>
		/// CallAsync sets this flag and nothing in this class clears it, so one instance accepts a
		/// single CallAsync. Call neither checks nor sets it.
		/// </summary>
		private bool _internal_inUse;
		private Callback<T> _internal_onSuccess;
		public string AchievementId;
		public int Progress;
		
		public abstract T Convert(AwardAchievementOutput output);
		
		/// <summary>
		/// Builds a new input from the current public fields, sends it through the two-argument
		/// Channel.Call overload, and returns Convert applied to the output that call returns.
		/// </summary>
		public T Call() {
			return Convert(Channel.Call<AwardAchievementInput,AwardAchievementOutput,PlayerIOError>(283,
				new AwardAchievementInput(){achievementId=AchievementId,progress=Progress}
			));
		}
		
		/// <summary>
		/// On success the channel calls _internal_success, which runs Convert before the stored
		/// callback. The error callback is handed straight to the channel, so errors never pass
		/// through Convert.
		/// </summary>
		public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
			// The check runs before any state changes, so a rejected second call leaves the stored
			// callback from the first call in place.
			if(_internal_inUse)
				throw new System.Exception("Caller already in use");
			_internal_inUse=true;
			_internal_onSuccess=onSuccess;
			Channel.Call<AwardAchievementInput,AwardAchievementOutput,PlayerIOError>(283,
				new AwardAchievementInput(){achievementId=AchievementId,progress=Progress},
				_internal_success,onError
			);
		}
		
		/// <summary>
		/// Convert runs even when no success callback was given, and in that case its result is
		/// discarded.
		/// </summary>
		private void _internal_success(AwardAchievementOutput output) {
			var result=Convert(output);
			if(_internal_onSuccess!=null)
				_internal_onSuccess(result);
		}
	}
}
}
namespace PlayerIOClient.Internal{
public abstract partial class PlayerIOMessages{
	/// <summary>
	/// Follows the same pattern as AwardAchievementCaller with a different identifier, and the
	/// request carries only AchievementId.
	/// </summary>
	public abstract class CompleteAchievementCaller<T> {
		public ApiChannel Channel;
		private bool _internal_inUse;
		private Callback<T> _internal_onSuccess;
		public string AchievementId;
		
		public abstract T Convert(CompleteAchievementOutput output);
		
		public T Call() {
			return Convert(Channel.Call<CompleteAchievementInput,CompleteAchievementOutput,PlayerIOError>(286,
				new CompleteAchievementInput(){achievementId=AchievementId}
			));
		}
		
		public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
			if(_internal_inUse)
				throw new System.Exception("Caller already in use");
			_internal_inUse=true;
			_internal_onSuccess=onSuccess;
			Channel.Call<CompleteAchievementInput,CompleteAchievementOutput,PlayerIOError>(286,
				new CompleteAchievementInput(){achievementId=AchievementId},
				_internal_success,onError
			);
		}
		
		private void _internal_success(CompleteAchievementOutput output) {
			var result=Convert(output);
			if(_internal_onSuccess!=null)
				_internal_onSuccess(result);
		}
	}
	/// <summary>
	/// Holds a single string at field 1.
	/// </summary>
	public class CompleteAchievementInput : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		private string _achievementId;
		public string achievementId {
			get { return _achievementId; }
			set { _achievementId=value; }
		}
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			// Only null is treated as absent. An empty string "" is written as a tag with a zero
			// length, so "" reads back as "" and null reads back as null.
			if(achievementId!=default(string)) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(achievementId);
			}
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					case 1:
						if(wiretype == WireType.LengthDelimited)
							achievementId=reader.ReadString();
						else
							throw new WireTypeException(1,"AchievementId");
						break;
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			// cachedSizeId starts null and cachedSize starts 0, so a null sizeCacheId on a fresh
			// instance returns 0 without looking at achievementId. Sizing therefore needs a
			// non-null id.
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			if(achievementId!=default(string)) {
				// Under the protobuf wire format, achievementId "abc" costs one tag byte, one
				// length byte and three data bytes, 5 in all.
				size+=ProtoSize.GetTagSize(1)+ProtoSize.GetStringSize(achievementId);
			}
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
	/// <summary>
	/// Uses the same field layout as AwardAchievementOutput: a nested Achievement at field 1 and a
	/// completedNow bool at field 2.
	/// </summary>
	public class CompleteAchievementOutput : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		private PlayerIOMessages.Achievement _achievement;
		public PlayerIOMessages.Achievement achievement {
			get { return _achievement; }
			set { _achievement=value; }
		}
		
		private bool _completedNow;
		public bool completedNow {
			get { return _completedNow; }
			set { _completedNow=value; }
		}
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			if(achievement!=null) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteMessage(achievement, sizeCacheId);
			}
			if(completedNow!=false) {
				writer.WriteTag(2, WireType.Varint);
				writer.WriteBool(completedNow);
			}
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					case 1:
						if(wiretype == WireType.LengthDelimited)
							achievement=reader.ReadMessage<PlayerIOMessages.Achievement>(new PlayerIOMessages.Achievement());
						else
							throw new WireTypeException(1,"Achievement");
						break;
					case 2:
						if(wiretype == WireType.Varint)
							completedNow=reader.ReadBool();
						else
							throw new WireTypeException(2,"CompletedNow");
						break;
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			if(achievement!=null) {
				size+=ProtoSize.GetTagSize(1)+ProtoSize.GetMessageSize(achievement, sizeCacheId);
			}
			if(completedNow!=false) {
				size+=ProtoSize.GetTagSize(2)+ProtoSize.GetBoolSize(completedNow);
			}
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
}
}
namespace PlayerIOClient.Internal{
public abstract partial class PlayerIOMessages{
	/// <summary>
	/// Has no fields. Serialize writes nothing, the size is always 0, and Deserialize consumes and
	/// discards every field it meets.
	/// </summary>
	public class CreateTableInput : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
	/// <summary>
	/// Carries one nested Table at field 1. A null Table is omitted when writing and stays null
	/// when reading.
	/// </summary>
	public class CreateTableOutput : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		private PlayerIOMessages.Table _Table;
		public PlayerIOMessages.Table Table {
			get { return _Table; }
			set { _Table=value; }
		}
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			if(Table!=null) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteMessage(Table, sizeCacheId);
			}
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					case 1:
						if(wiretype == WireType.LengthDelimited)
							Table=reader.ReadMessage<PlayerIOMessages.Table>(new PlayerIOMessages.Table());
						else
							throw new WireTypeException(1,"State");
						break;
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			if(Table!=null) {
				size+=ProtoSize.GetTagSize(1)+ProtoSize.GetMessageSize(Table, sizeCacheId);
			}
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
}
}
namespace PlayerIOClient.Internal{
public abstract partial class PlayerIOMessages{
	/// <summary>
	/// Sends an empty CreateTableInput, so this caller has no request parameters to set beyond
	/// Channel.
	/// </summary>
	public abstract class CreateTableCaller<T> {
		public ApiChannel Channel;
		private bool _internal_inUse;
		private Callback<T> _internal_onSuccess;
		
		public abstract T Convert(CreateTableOutput output);
		
		public T Call() {
			return Convert(Channel.Call<CreateTableInput,CreateTableOutput,PlayerIOError>(301,
				new CreateTableInput(){}
			));
		}
		
		public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
			if(_internal_inUse)
				throw new System.Exception("Caller already in use");
			_internal_inUse=true;
			_internal_onSuccess=onSuccess;
			Channel.Call<CreateTableInput,CreateTableOutput,PlayerIOError>(301,
				new CreateTableInput(){},
				_internal_success,onError
			);
		}
		
		private void _internal_success(CreateTableOutput output) {
			var result=Convert(output);
			if(_internal_onSuccess!=null)
				_internal_onSuccess(result);
		}
	}
	/// <summary>
	/// Holds a repeated string field. Each segment is written as its own field-1 entry rather than
	/// as one packed block.
	/// </summary>
	public class EditorCreateTableInput : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		private System.Collections.Generic.List<string> _segments;
		public System.Collections.Generic.List<string> segments {
			get { return _segments; }
			set { _segments=value; }
		}
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			// A null list and an empty list both write nothing. Reading either back yields a null
			// list, not an empty one.
			if(segments!=null&&segments.Count>0)
			foreach(var i in segments) {
				// Null entries are skipped silently. For example, ["a", null, "b"] writes two
				// entries and reads back as ["a", "b"].
				if(i!=null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(i);
				}
			}
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					case 1:
						if(wiretype == WireType.LengthDelimited) {
							// The list is created only when the first field 1 arrives. If segments
							// was already set before Deserialize, new entries are appended to that
							// existing list.
							if(segments==null)
								segments=new System.Collections.Generic.List<string>();
							segments.Add(reader.ReadString());
						} else
							throw new WireTypeException(1,"Segments");
						break;
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			// Skips exactly the entries Serialize skips so the computed length matches the bytes
			// written. Under the protobuf wire format, ["ab", "c"] costs (1+1+2)+(1+1+1) = 7.
			if(segments!=null&&segments.Count>0)
			foreach(var i in segments) {
				if(i!=null) {
					size+=ProtoSize.GetTagSize(1)+ProtoSize.GetStringSize(i);
				}
			}
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
	/// <summary>
	/// Uses the same layout as CreateTableOutput, with one nested Table at field 1.
	/// </summary>
	public class EditorCreateTableOutput : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		private PlayerIOMessages.Table _Table;
		public PlayerIOMessages.Table Table {
			get { return _Table; }
			set { _Table=value; }
		}
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			if(Table!=null) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteMessage(Table, sizeCacheId);
			}
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					case 1:
						if(wiretype == WireType.LengthDelimited)
							Table=reader.ReadMessage<PlayerIOMessages.Table>(new PlayerIOMessages.Table());
						else
							throw new WireTypeException(1,"State");
						break;
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			if(Table!=null) {
				size+=ProtoSize.GetTagSize(1)+ProtoSize.GetMessageSize(Table, sizeCacheId);
			}
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
}
}
namespace PlayerIOClient.Internal{
public abstract partial class PlayerIOMessages{
	/// <summary>
	/// Segments is assigned by reference into the new input, so the list object itself is shared
	/// with the request message.
	/// </summary>
	public abstract class EditorCreateTableCaller<T> {
		public ApiChannel Channel;
		private bool _internal_inUse;
		private Callback<T> _internal_onSuccess;
		public System.Collections.Generic.List<string> Segments;
		
		public abstract T Convert(EditorCreateTableOutput output);
		
		public T Call() {
			return Convert(Channel.Call<EditorCreateTableInput,EditorCreateTableOutput,PlayerIOError>(304,
				new EditorCreateTableInput(){segments=Segments}
			));
		}
		
		public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
			if(_internal_inUse)
				throw new System.Exception("Caller already in use");
			_internal_inUse=true;
			_internal_onSuccess=onSuccess;
			Channel.Call<EditorCreateTableInput,EditorCreateTableOutput,PlayerIOError>(304,
				new EditorCreateTableInput(){segments=Segments},
				_internal_success,onError
			);
		}
		
		private void _internal_success(EditorCreateTableOutput output) {
			var result=Convert(output);
			if(_internal_onSuccess!=null)
				_internal_onSuccess(result);
		}
	}
	/// <summary>
	/// Holds two strings, field 1 and field 2. Each is omitted only when null.
	/// </summary>
	public class ShowInvitationDialogMessage : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		private string _invitingUserId;
		public string invitingUserId {
			get { return _invitingUserId; }
			set { _invitingUserId=value; }
		}
		
		private string _invitationChannel;
		public string invitationChannel {
			get { return _invitationChannel; }
			set { _invitationChannel=value; }
		}
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			if(invitingUserId!=default(string)) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(invitingUserId);
			}
			if(invitationChannel!=default(string)) {
				writer.WriteTag(2, WireType.LengthDelimited);
				writer.WriteString(invitationChannel);
			}
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					case 1:
						if(wiretype == WireType.LengthDelimited)
							invitingUserId=reader.ReadString();
						else
							throw new WireTypeException(1,"InvitingUserId");
						break;
					case 2:
						if(wiretype == WireType.LengthDelimited)
							invitationChannel=reader.ReadString();
						else
							throw new WireTypeException(2,"InvitationChannel");
						break;
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			if(invitingUserId!=default(string)) {
				size+=ProtoSize.GetTagSize(1)+ProtoSize.GetStringSize(invitingUserId);
			}
			if(invitationChannel!=default(string)) {
				size+=ProtoSize.GetTagSize(2)+ProtoSize.GetStringSize(invitationChannel);
			}
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
	/// <summary>
	/// Has no fields, so a reply of this type carries no data for the caller.
	/// </summary>
	public class ShowInvitationDialogOutput : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
}
}
namespace PlayerIOClient.Internal{
public abstract partial class PlayerIOMessages{
	/// <summary>
	/// A non-generic caller with no Convert step. Call sends the request and discards the output,
	/// and success is reported through a Callback that takes no arguments.
	/// </summary>
	public class ShowInvitationDialogCaller {
		public ApiChannel Channel;
		private bool _internal_inUse;
		private Callback _internal_onSuccess;
		public string InvitingUserId;
		public string InvitationChannel;
		

		public void Call() {
			Channel.Call<ShowInvitationDialogMessage,ShowInvitationDialogOutput,PlayerIOError>(307,
				new ShowInvitationDialogMessage(){invitingUserId=InvitingUserId,invitationChannel=InvitationChannel}
			);
		}
		/// <summary>
		/// Uses the same one-use guard as the generic callers. The flag is set before sending and
		/// is never cleared in this class.
		/// </summary>
		public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
			if(_internal_inUse)
				throw new System.Exception("Caller already in use");
			_internal_inUse=true;
			_internal_onSuccess=onSuccess;
			Channel.Call<ShowInvitationDialogMessage,ShowInvitationDialogOutput,PlayerIOError>(307,
				new ShowInvitationDialogMessage(){invitingUserId=InvitingUserId,invitationChannel=InvitationChannel},
				_internal_success,onError
			);
		}
		/// <summary>
		/// The output is ignored and only the fact of success is passed on, and only when a
		/// callback was supplied.
		/// </summary>
		private void _internal_success(ShowInvitationDialogOutput output) {
			if(_internal_onSuccess!=null)
				_internal_onSuccess();
		}
	}
	/// <summary>
	/// Holds a repeated nested Event at field 1. List order is kept, because entries are written in
	/// iteration order and appended in read order.
	/// </summary>
	public class WatchForEventsMessage : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		private System.Collections.Generic.List<PlayerIOMessages.Event> _Events;
		public System.Collections.Generic.List<PlayerIOMessages.Event> Events {
			get { return _Events; }
			set { _Events=value; }
		}
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			if(Events!=null&&Events.Count>0)
			foreach(var i in Events) {
				// Null events are skipped, so the count that is read back can be smaller than the
				// count that was sent.
				if(i!=null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(i, sizeCacheId);
				}
			}
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					case 1:
						if(wiretype == WireType.LengthDelimited) {
							if(Events==null)
								Events=new System.Collections.Generic.List<PlayerIOMessages.Event>();
							// Each field-1 entry is read into a new Event and appended. A null
							// list is created on the first such entry.
							Events.Add(reader.ReadMessage<PlayerIOMessages.Event>(new PlayerIOMessages.Event()));
						} else
							throw new WireTypeException(1,"Events");
						break;
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			if(Events!=null&&Events.Count>0)
			foreach(var i in Events) {
				if(i!=null) {
					// Each nested Event is sized under the same sizeCacheId, so each Event keeps
					// its own cached size for the later write.
					size+=ProtoSize.GetTagSize(1)+ProtoSize.GetMessageSize(i, sizeCacheId);
				}
			}
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
	/// <summary>
	/// Holds an event type string at field 1 and an int value at field 2.
	/// </summary>
	public class Event : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		private string _EventType;
		public string EventType {
			get { return _EventType; }
			set { _EventType=value; }
		}
		
		private int _Value;
		public int Value {
			get { return _Value; }
			set { _Value=value; }
		}
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			if(EventType!=default(string)) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(EventType);
			}
			// Zero is not written and reads back as 0, so an explicit 0 and an absent value cannot
			// be told apart.
			if(Value!=0) {
				writer.WriteTag(2, WireType.Varint);
				writer.WriteInt32(Value);
			}
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					case 1:
						if(wiretype == WireType.LengthDelimited)
							EventType=reader.ReadString();
						else
							throw new WireTypeException(1,"EventType");
						break;
					case 2:
						if(wiretype == WireType.Varint)
							Value=reader.ReadInt32();
						else
							throw new WireTypeException(2,"Value");
						break;
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			if(EventType!=default(string)) {
				size+=ProtoSize.GetTagSize(1)+ProtoSize.GetStringSize(EventType);
			}
			if(Value!=0) {
				// Under the protobuf wire format, Value 5 costs one tag byte plus one varint byte,
				// because varints from 0 to 127 fit in a single byte.
				size+=ProtoSize.GetTagSize(2)+ProtoSize.GetInt32Size(Value);
			}
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
	/// <summary>
	/// Has no fields, so the reply confirms completion without returning any data.
	/// </summary>
	public class WatchForEventsOutput : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
}
}
namespace PlayerIOClient.Internal{
public abstract partial class PlayerIOMessages{
	/// <summary>
	/// Sends the Events list by reference inside a new WatchForEventsMessage. Call discards the
	/// output, and CallAsync reports success with no data.
	/// </summary>
	public class WatchForEventsCaller {
		public ApiChannel Channel;
		private bool _internal_inUse;
		private Callback _internal_onSuccess;
		public System.Collections.Generic.List<Event> Events;
		

		public void Call() {
			Channel.Call<WatchForEventsMessage,WatchForEventsOutput,PlayerIOError>(311,
				new WatchForEventsMessage(){Events=Events}
			);
		}
		public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
			if(_internal_inUse)
				throw new System.Exception("Caller already in use");
			_internal_inUse=true;
			_internal_onSuccess=onSuccess;
			Channel.Call<WatchForEventsMessage,WatchForEventsOutput,PlayerIOError>(311,
				new WatchForEventsMessage(){Events=Events},
				_internal_success,onError
			);
		}
		private void _internal_success(WatchForEventsOutput output) {
			if(_internal_onSuccess!=null)
				_internal_onSuccess();
		}
	}
	/// <summary>
	/// Holds a currency string at field 1 and an int amount at field 2. A null currency and a zero
	/// amount are both omitted on the wire.
	/// </summary>
	public class WithdrawCurrencyMessage : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		private string _currency;
		public string currency {
			get { return _currency; }
			set { _currency=value; }
		}
		
		private int _amount;
		public int amount {
			get { return _amount; }
			set { _amount=value; }
		}
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			if(currency!=default(string)) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(currency);
			}
			if(amount!=0) {
				writer.WriteTag(2, WireType.Varint);
				writer.WriteInt32(amount);
			}
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					case 1:
						if(wiretype == WireType.LengthDelimited)
							currency=reader.ReadString();
						else
							throw new WireTypeException(1,"Currency");
						break;
					case 2:
						if(wiretype == WireType.Varint)
							amount=reader.ReadInt32();
						else
							throw new WireTypeException(2,"Amount");
						break;
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			if(currency!=default(string)) {
				size+=ProtoSize.GetTagSize(1)+ProtoSize.GetStringSize(currency);
			}
			if(amount!=0) {
				size+=ProtoSize.GetTagSize(2)+ProtoSize.GetInt32Size(amount);
			}
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
	/// <summary>
	/// Has no fields, so a successful withdrawal reply carries nothing back.
	/// </summary>
	public class WithdrawCurrencyOutput : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					default:
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
}
}
namespace PlayerIOClient.Internal{
public abstract partial class PlayerIOMessages{
	/// <summary>
	/// Copies Currency and Amount into each new request. It follows the same one-use CallAsync
	/// guard and data-free success callback as the other non-generic callers.
	/// </summary>
	public class WithdrawCurrencyCaller {
		public ApiChannel Channel;
		private bool _internal_inUse;
		private Callback _internal_onSuccess;
		public string Currency;
		public int Amount;
		

		public void Call() {
			Channel.Call<WithdrawCurrencyMessage,WithdrawCurrencyOutput,PlayerIOError>(314,
				new WithdrawCurrencyMessage(){currency=Currency,amount=Amount}
			);
		}
		public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
			if(_internal_inUse)
				throw new System.Exception("Caller already in use");
			_internal_inUse=true;
			_internal_onSuccess=onSuccess;
			Channel.Call<WithdrawCurrencyMessage,WithdrawCurrencyOutput,PlayerIOError>(314,
				new WithdrawCurrencyMessage(){currency=Currency,amount=Amount},
				_internal_success,onError
			);
		}
		private void _internal_success(WithdrawCurrencyOutput output) {
			if(_internal_onSuccess!=null)
				_internal_onSuccess();
		}
	}
	public partial class AchievementJson : IExtensible {
		/// <summary>
		/// These fields hold the cached size state used by the sizing pattern elsewhere in this
		/// file. id, name and description are exposed through plain get/set properties, while icon
		/// URLs, category and states are kept in private fields.
		/// </summary>
		private object cachedSizeId;
		private int cachedSize;
		
		private string _id;
		public string id {
			get { return _id; }
			set { _id=value; }
		}
		
		private string _name;
		public string name {
			get { return _name; }
			set { _name=value; }
		}
		
		private string _description;
		public string description {
			get { return _description; }
			set { _description=value; }
		}
		
		private System.Collections.Generic.List<string> _iconUrls;
		
		private string _category;
		
		private System.Collections.Generic.List<PlayerIOMessages.AchievementState> _states;
	}
}
}
