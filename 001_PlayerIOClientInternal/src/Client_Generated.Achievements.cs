/*
 * Defines protocol-buffer style messages for awarding achievement progress and describing
 * achievements: each message writes its non-default fields as tagged entries, reads tagged entries
 * back, and reports its encoded size. CalculateSize and Serialize test the same conditions in the
 * same order, so a size computed for a token matches the bytes Serialize then writes. The size
 * token is an object compared by reference: one pass of sizing and writing shares a token so that
 * nested messages are sized once, and a new token forces every message to recompute.
 */
using IExtensible = PlayerIOClient.Internal.IProtoMessage;
using ProtoWriter = PlayerIOClient.Internal.ProtoStreamWriter;
using ProtoReader = PlayerIOClient.Internal.ProtoStreamReader;
using WireType = PlayerIOClient.Internal.ProtoWireType;
using ProtoSize = PlayerIOClient.Internal.ProtoSizeCalculator;
using WireTypeException = PlayerIOClient.Internal.ProtoException.InvalidWireType;
namespace PlayerIOClient.Internal{
public abstract partial class PlayerIOMessages{
	public partial class AwardAchievementOutput {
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
	}
	/// <summary>
	/// Input for awarding progress on an achievement: the achievement id as field 1 and the
	/// progress as field 2.
	/// </summary>
	public class AwardAchievementInput : IExtensible {
		/// <summary>
		/// Token of the last sizing pass and the size it produced; CalculateSize returns cachedSize
		/// without recomputing while the same token object is passed.
		/// </summary>
		private object cachedSizeId;
		private int cachedSize;
		
		private string _achievementId;
		public string achievementId {
			get { return _achievementId; }
			set { _achievementId=value; }
		}
		
		private int _progress;
		public int progress {
			get { return _progress; }
			set { _progress=value; }
		}
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			// Only null is skipped; an empty string is not equal to default(string), so it is
			// still written as field 1.
			if(achievementId!=default(string)) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(achievementId);
			}
			// Zero progress is not written; since Deserialize leaves an absent field at 0 on a
			// fresh object, zero still reads back as 0.
			if(progress!=0) {
				writer.WriteTag(2, WireType.Varint);
				writer.WriteInt32(progress);
			}
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			// Fields may arrive in any order and the loop runs until ReadHeader reports no more
			// headers; a repeated scalar field overwrites the earlier value, so the last one wins.
			while(reader.ReadHeader(out field, out wiretype))
				switch(field) {
					case 1:
						if(wiretype == WireType.LengthDelimited)
							achievementId=reader.ReadString();
						else
							throw new WireTypeException(1,"AchievementId");
						break;
					case 2:
						// A known field number with an unexpected wire type throws rather than
						// being skipped, unlike the unknown numbers handled below.
						if(wiretype == WireType.Varint)
							progress=reader.ReadInt32();
						else
							throw new WireTypeException(2,"Progress");
						break;
					default:
						// Unknown field numbers are skipped, so input carrying extra fields still
						// reads the fields known here.
						reader.Skip(field, wiretype);
						break;
				}
		}
		
		public int CalculateSize(object sizeCacheId) {
			// Example: CalculateSize(t) computes and stores the size under t; a second call with
			// the same t returns the stored value even if achievementId or progress changed since,
			// and a call with a different token recomputes.
			if(cachedSizeId==sizeCacheId)
				return cachedSize;
			var size=0;
			// These tests must stay identical to the ones in Serialize, or the computed size will
			// disagree with the bytes written.
			if(achievementId!=default(string)) {
				size+=ProtoSize.GetTagSize(1)+ProtoSize.GetStringSize(achievementId);
			}
			if(progress!=0) {
				size+=ProtoSize.GetTagSize(2)+ProtoSize.GetInt32Size(progress);
			}
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
	/// <summary>
	/// The wire layout of these three is not known, so they carry no fields and skip all input.
	/// </summary>
	public class Achievement : IExtensible {
		private object cachedSizeId;
		private int cachedSize;
		
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
		}
		
		public void Deserialize(ProtoReader reader) {
			int field;
			WireType wiretype;
			// Every field goes to the default branch, so reading consumes the whole input and sets
			// nothing.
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
			// With no fields to count the size is always 0, but it is still stored under the token
			// like the other messages.
			var size=0;
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
	public class AchievementState : IExtensible {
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
	public class Table : IExtensible {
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
	public partial class AchievementJson {
		public void Serialize(ProtoWriter writer, object sizeCacheId) {
			if(id!=default(string)) {
				writer.WriteTag(1, WireType.LengthDelimited);
				writer.WriteString(id);
			}
			if(name!=default(string)) {
				writer.WriteTag(2, WireType.LengthDelimited);
				writer.WriteString(name);
			}
			if(description!=default(string)) {
				writer.WriteTag(3, WireType.LengthDelimited);
				writer.WriteString(description);
			}
			// Null entries are skipped in both Serialize and CalculateSize, so a list of "a",
			// null, "b" writes two field 4 entries and reads back as a two-item list.
			if(_iconUrls!=null&&_iconUrls.Count>0)
			foreach(var i in _iconUrls) {
				if(i!=null) {
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(i);
				}
			}
			if(_category!=default(string)) {
				writer.WriteTag(5, WireType.LengthDelimited);
				writer.WriteString(_category);
			}
			if(_states!=null&&_states.Count>0)
			foreach(var i in _states) {
				if(i!=null) {
					writer.WriteTag(6, WireType.LengthDelimited);
					// The nested message gets the same token used for sizing, keeping its cached
					// size tied to this pass.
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
						if(wiretype == WireType.LengthDelimited)
							id=reader.ReadString();
						else
							throw new WireTypeException(1,"Id");
						break;
					case 2:
						if(wiretype == WireType.LengthDelimited)
							name=reader.ReadString();
						else
							throw new WireTypeException(2,"Name");
						break;
					case 3:
						if(wiretype == WireType.LengthDelimited)
							description=reader.ReadString();
						else
							throw new WireTypeException(3,"Description");
						break;
					case 4:
						if(wiretype == WireType.LengthDelimited) {
							// The list is created only when the first field 4 entry arrives;
							// deserializing into an object that already holds a list appends to it
							// instead of replacing it.
							if(_iconUrls==null)
								_iconUrls=new System.Collections.Generic.List<string>();
							_iconUrls.Add(reader.ReadString());
						} else
							throw new WireTypeException(4,"IconUrls");
						break;
					case 5:
						if(wiretype == WireType.LengthDelimited)
							_category=reader.ReadString();
						else
							throw new WireTypeException(5,"Category");
						break;
					case 6:
						if(wiretype == WireType.LengthDelimited) {
							if(_states==null)
								_states=new System.Collections.Generic.List<PlayerIOMessages.AchievementState>();
							// Each field 6 entry becomes a new AchievementState; since that type
							// skips every field it reads, each entry comes back empty.
							_states.Add(reader.ReadMessage<PlayerIOMessages.AchievementState>(new PlayerIOMessages.AchievementState()));
						} else
							throw new WireTypeException(6,"States");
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
			if(id!=default(string)) {
				size+=ProtoSize.GetTagSize(1)+ProtoSize.GetStringSize(id);
			}
			if(name!=default(string)) {
				size+=ProtoSize.GetTagSize(2)+ProtoSize.GetStringSize(name);
			}
			if(description!=default(string)) {
				size+=ProtoSize.GetTagSize(3)+ProtoSize.GetStringSize(description);
			}
			if(_iconUrls!=null&&_iconUrls.Count>0)
			foreach(var i in _iconUrls) {
				if(i!=null) {
					size+=ProtoSize.GetTagSize(4)+ProtoSize.GetStringSize(i);
				}
			}
			if(_category!=default(string)) {
				size+=ProtoSize.GetTagSize(5)+ProtoSize.GetStringSize(_category);
			}
			if(_states!=null&&_states.Count>0)
			foreach(var i in _states) {
				if(i!=null) {
					// Each non-null state adds its tag plus the nested size, computed with the
					// same token so the state's own cache is filled for this pass.
					size+=ProtoSize.GetTagSize(6)+ProtoSize.GetMessageSize(i, sizeCacheId);
				}
			}
			// Storing the token after the sum makes a later call with the same token return this
			// size at once.
			cachedSizeId=sizeCacheId;
			cachedSize=size;
			return size;
		}
	}
}
}
