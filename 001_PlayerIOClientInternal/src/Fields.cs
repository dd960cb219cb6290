/*
 * Describes protobuf messages as data for the code writer. A Message holds Fields keyed by field
 * number, and each Field carries a C# type name, a wire type, a number, an Option and whether the
 * C# type is nullable. ProtobufTypeField derives these values from a ProtoBufType through three
 * lookup switches. MessageField fixes the wire type to LengthDelimited and EnumField fixes it to
 * Varint. Constructors set all Field values, which are readonly.
 */
using WireType = PlayerIOClient.Internal.ProtoWireType;
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	
	internal abstract class Field {
		public readonly string Name;
		public readonly string CSharpType;
		public readonly WireType WireType;
		public readonly int FieldNumber;
		public readonly Option Option;

		/// <summary>
		/// Decides whether the writer emits null checks for required and repeated fields.
		/// </summary>
		public readonly bool CSharpTypeCanBeNull;
		
		
		public Field(string name, string cSharpType, WireType wireType, int fieldNumber, Option option, bool cSharpTypeCanBeNull) {
			// Rejects numbers below 1 and the 19000–19999 block that protobuf reserves; no upper
			// bound is checked here.
			if(fieldNumber<1 || (fieldNumber>=19000 && fieldNumber<=19999)) {
				throw new ArgumentOutOfRangeException("Invalid protobuf field number: "+fieldNumber);
			}
			this.Name=name;
			this.CSharpType=cSharpType;
			this.CSharpTypeCanBeNull=cSharpTypeCanBeNull;
			this.WireType=wireType;
			this.FieldNumber=fieldNumber;
			this.Option=option;
		}
	}
	internal class ProtobufTypeField : Field {
		public readonly ProtoBufType Type;
		
		/// <summary>
		/// tag becomes FieldNumber, and the C# type, wire type and nullability all derive from
		/// type. For example, SInt32 gives "int", Varint and false.
		/// </summary>
		public ProtobufTypeField(string name, ProtoBufType type, int tag, Option option) : base(name, getCSharpType(type), getWireType(type), tag, option, getCanBeNull(type)) {
			this.Type=type;
		}
		
		/// <summary>
		/// Several protobuf types share one C# type: Int32, SInt32 and SFixed32 all map to int and
		/// differ only in the Read/Write methods named after Type.
		/// </summary>
		public static string getCSharpType(ProtoBufType type) {
			switch(type) {
				case ProtoBufType.Double: return "double";
				case ProtoBufType.Float: return "float";
				case ProtoBufType.Int32: return "int";
				case ProtoBufType.Int64: return "long";
				case ProtoBufType.UInt32: return "uint";
				case ProtoBufType.UInt64: return "ulong";
				case ProtoBufType.SInt32: return "int";
				case ProtoBufType.SInt64: return "long";
				case ProtoBufType.Fixed32: return "uint";
				case ProtoBufType.Fixed64: return "ulong";
				case ProtoBufType.SFixed32: return "int";
				case ProtoBufType.SFixed64: return "long";
				case ProtoBufType.Bool: return "bool";
				case ProtoBufType.String: return "string";
				case ProtoBufType.Bytes: return "byte[]";
				default: throw new ApplicationException("unknown type:"+type);
			}
		}
		/// <summary>
		/// The writer emits this value as the expected wire type, and the generated Deserialize
		/// rejects a field whose header wire type differs from it.
		/// </summary>
		public static WireType getWireType(ProtoBufType type) {
			switch(type) {
				case ProtoBufType.Double: return WireType.Fixed64;
				case ProtoBufType.Float: return WireType.Fixed32;
				case ProtoBufType.Int32: return WireType.Varint;
				case ProtoBufType.Int64: return WireType.Varint;
				case ProtoBufType.UInt32: return WireType.Varint;
				case ProtoBufType.UInt64: return WireType.Varint;
				case ProtoBufType.SInt32: return WireType.Varint;
				case ProtoBufType.SInt64: return WireType.Varint;
				case ProtoBufType.Fixed32: return WireType.Fixed32;
				case ProtoBufType.Fixed64: return WireType.Fixed64;
				case ProtoBufType.SFixed32: return WireType.Fixed32;
				case ProtoBufType.SFixed64: return WireType.Fixed64;
				case ProtoBufType.Bool: return WireType.Varint;
				case ProtoBufType.String: return WireType.LengthDelimited;
				case ProtoBufType.Bytes: return WireType.LengthDelimited;
				default: throw new ApplicationException("unknown type:"+type);
			}
		}
		/// <summary>
		/// Only String and Bytes map to reference types here; every other scalar maps to a value
		/// type.
		/// </summary>
		public static bool getCanBeNull(ProtoBufType type) {
			switch(type) {
				case ProtoBufType.String: return true;
				case ProtoBufType.Bytes: return true;
				default: return false;
			}
		}
	}
	internal class MessageField : Field {
		/// <summary>
		/// Nested messages are always length-delimited and marked nullable, so the writer emits
		/// null checks for them.
		/// </summary>
		public MessageField(string name, string cSharpType, int tag, Option option) : base(name, cSharpType, WireType.LengthDelimited, tag, option, true) { }
	}
	internal class EnumField : Field {
		/// <summary>
		/// Enum values are carried as Varint and written and read through the Int32 methods.
		/// </summary>
		public EnumField(string name, string enumCSharpType, int tag, Option option) : base(name, enumCSharpType, WireType.Varint, tag, option, true) { }
	}



	internal class Message {
		public readonly string Name;
		/// <summary>
		/// Enumeration follows the dictionary's order, which is not necessarily the order in which
		/// fields were added.
		/// </summary>
		public IEnumerable<Field> Fields {get {return this.fields.Values;}}
		private Dictionary<int, Field> fields = new Dictionary<int,Field>();

		public Message(string name) {
			this.Name=name;
		}
		/// <summary>
		/// A field whose number is already present replaces the earlier one. Returns this so that
		/// calls can be chained.
		/// </summary>
		public Message Add(Field field) {
			this.fields[field.FieldNumber]=field;
			return this;
		}
	}
}
namespace PlayerIOClient.Internal {
	internal enum Option { Optional, Required, Repeated }
	internal enum ProtoBufType { Double, Float, Int32, Int64, UInt32, UInt64, SInt32, SInt64, Fixed32, Fixed64, SFixed32, SFixed64, Bool, String, Bytes }
}
