/*
 * Generates C# source text for protobuf message classes from Message and Field descriptions.
 * GetComplete joins three pieces in order. GetStart writes using aliases that map the generated
 * code's names onto PlayerIOClient.Internal proto types, then opens the namespace brace. Get
 * writes one class per message, with a blank line between classes. GetEnd closes the brace, and
 * the text is only valid source when the three are used in that order. For each message, write
 * emits properties plus Serialize, Deserialize and CalculateSize, choosing each field's statements
 * by its Option and by whether it is a protobuf scalar, a nested message or an enum.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	class CSharpWriter {
		/// <summary>
		/// Returns only the header: the namespace brace it opens is closed by GetEnd, so callers
		/// assembling the pieces by hand must append that themselves.
		/// </summary>
		public string GetStart(string @namespace) {
			var output = new StringBuilder();
			output.AppendLine("using System;");
			output.AppendLine("using IProtobufMessage = PlayerIOClient.Internal.IProtoMessage;");
			output.AppendLine("using ProtobufWriter = PlayerIOClient.Internal.ProtoStreamWriter;");
			output.AppendLine("using ProtobufReader = PlayerIOClient.Internal.ProtoStreamReader;");
			output.AppendLine("using WireType = PlayerIOClient.Internal.ProtoWireType;");
			output.AppendLine("using ProtobufSizeCalculator = PlayerIOClient.Internal.ProtoSizeCalculator;");
			output.AppendLine("using ProtobufException = PlayerIOClient.Internal.ProtoException;");
			output.AppendLine("using InvalidProtobufStream = PlayerIOClient.Internal.ProtoException.InvalidWireType;");
			output.AppendLine("using System.Collections.Generic;");
			output.AppendLine("");
			// The generated code uses the aliased names above, such as ProtobufWriter and
			// WireType, so these using lines must come before any output of Get.
			output.AppendLine("namespace "+@namespace+"{");
			return output.ToString();
		}

		public string GetComplete(string @namespace, Message message, string indention) {
			return this.GetComplete(@namespace,new Message[]{message},indention);
		}
		public string GetComplete(string @namespace, IEnumerable<Message> messages, string indention) {
			return GetStart(@namespace)+Get(messages,indention)+GetEnd();
		}
		public string Get(Message message, string indention) {
			return Get(new Message[] { message }, indention);
		}
		/// <summary>
		/// An empty sequence yields an empty string. The flag turns true after the first message,
		/// so the blank line is written only between messages and never before the first.
		/// </summary>
		public string Get(IEnumerable<Message> messages, string indention) {
			StringBuilder output = new StringBuilder();
			bool first = false;
			foreach(var msg in messages) {
				if(first) output.AppendLine("");
				else first=true;
				write(msg, output, indention);
			}
			return output.ToString();
		}
		public string GetEnd() {
			return "}";
		}

		/// <summary>
		/// Every emitted line starts with i, and nested levels add tabs on top of it, so the
		/// caller's indention sets the class's base indentation.
		/// </summary>
		private void write(Message msg, StringBuilder output, string indention) {
			string i = indention;
			output.AppendLine(i + "#region Protobuf: "+msg.Name);
			output.AppendLine(i+"public class "+msg.Name+" : IProtobufMessage{");
			
			foreach(var field in msg.Fields) {
				// Repeated fields become List properties that stay null until Deserialize or the
				// caller creates them.
				if(field.Option==Option.Repeated) {
					output.AppendLine(i+"\tpublic List<"+field.CSharpType+"> "+field.Name+"{get;set;} //FieldNumber="+field.FieldNumber);
				}else{
					output.AppendLine(i+"\tpublic "+field.CSharpType+" "+field.Name+" {get;set;} //FieldNumber="+field.FieldNumber);
				}
			}
			output.AppendLine("");
		
			output.AppendLine(i+"\t#region IProtobufMessage Members");
			output.AppendLine(i+"\tpublic void Serialize(ProtobufWriter writer, object sizeCacheId) {");
			foreach(var field in msg.Fields) {
				// Optional fields are written only when they differ from their type's default, so
				// a zero int or a null string produces no bytes. Repeated fields write one tag and
				// value per item.
				switch(field.Option) {
					case Option.Optional:
						output.AppendLine(i+"\t\tif( "+field.Name+" != default("+field.CSharpType+") ){ "+getWriteValue(field,field.Name)+" }");
						break;
					case Option.Required:
						if(field.CSharpTypeCanBeNull) {
							output.AppendLine(i+"\t\tif( "+field.Name+" != null ){ "+getWriteValue(field,field.Name)+" }else{new ProtobufException(\"Required protobuf field was null: "+field.Name+"\"); }");
						}else{
							output.AppendLine(i+"\t\t"+getWriteValue(field,field.Name));
						}
						break;
					case Option.Repeated:
						var perItemWrite = getWriteValue(field,"x")+";";
						if(field.CSharpTypeCanBeNull) { perItemWrite="if(x!=null){ "+perItemWrite+" }"; }
						output.AppendLine(i+"\t\tif( "+field.Name + "!=null && "+field.Name+".Count>0 ){ foreach(var x in "+field.Name+" ){ "+perItemWrite+" } }");
						break;
					default:
						throw new ApplicationException("Unknown option: "+field.Option);
				}
			}
			output.AppendLine(i+"\t}");
			output.AppendLine("");
		
			// The generated loop runs until ReadHeader returns false. Each known field number
			// checks the wire type stored on the Field and throws InvalidProtobufStream on a
			// mismatch. Unknown numbers are skipped, so messages carrying extra fields still
			// parse.
			output.AppendLine(i+"\tpublic void Deserialize(ProtobufReader reader) {");
			output.AppendLine(i+"\t\tint fieldNumber; WireType wireType;");
			output.AppendLine(i+"\t\twhile(reader.ReadHeader(out fieldNumber, out wireType)) {");
			output.AppendLine(i+"\t\t\tswitch(fieldNumber) {");
			foreach(var field in msg.Fields) {
				// The list is created on the first element read, so a repeated field that is
				// absent from the stream stays null.
				string createList = (field.Option==Option.Repeated) ? " if("+field.Name+"==null){"+field.Name+"=new List<"+field.CSharpType+">();}; " : "";
				output.AppendLine(i+"\t\t\t\tcase "+field.FieldNumber+": if(wireType==WireType."+field.WireType+"){ "+createList+getReadValue(field)+" }else{throw new InvalidProtobufStream("+field.FieldNumber+",\""+field.Name+"\");};break;");
			}
			output.AppendLine(i+"\t\t\t\tdefault:");
			output.AppendLine(i+"\t\t\t\t\treader.Skip(fieldNumber, wireType);break;//skip field");
			output.AppendLine(i+"\t\t\t}");
			output.AppendLine(i+"\t\t}");
			output.AppendLine(i+"\t}");
			output.AppendLine("");
			
			// The generated cache compares sizeCacheId by reference. A second call with the same
			// id object returns the stored size, while a new id object forces recalculation.
			// Serialize passes the same id down to WriteMessage, so nested sizes computed in that
			// pass can be reused.
			output.AppendLine(i+"\tprivate object cachedSizeId = null;");
			output.AppendLine(i+"\tprivate int cachedSize = 0;");
			output.AppendLine(i+"\tpublic int CalculateSize(object sizeCacheId) {");
			output.AppendLine(i+"\t\tif(cachedSizeId == sizeCacheId) { return cachedSize; }");
			output.AppendLine(i+"\t\tint size = 0;");
			foreach(var field in msg.Fields) {
				switch(field.Option) {
					case Option.Optional:
						// These conditions mirror the Serialize conditions, so the computed size
						// matches the bytes that are written.
						output.AppendLine(i+"\t\tif( "+field.Name+" != default("+field.CSharpType+") ){ size += "+getCalculateSize(field,field.Name)+"; }");
						break;
					case Option.Required:
						if(field.CSharpTypeCanBeNull) {
							output.AppendLine(i+"\t\tif( "+field.Name+" != null ){ size += "+getCalculateSize(field,field.Name)+"; }else{throw new ProtobufException(\"Required protobuf field was null: "+field.Name+"\"); }");
						}else{
							output.AppendLine(i+"\t\tsize += "+getCalculateSize(field,field.Name)+";");
						}
						break;
					case Option.Repeated:
						var perItemWrite = "size += "+getCalculateSize(field,"x")+";";
						if(field.CSharpTypeCanBeNull) { perItemWrite="if(x!=null){ "+perItemWrite+" }"; }
						output.AppendLine(i+"\t\tif( "+field.Name + "!=null && "+field.Name+".Count>0 ){ foreach(var x in "+field.Name+" ){ "+perItemWrite+" } }");
						break;
					default:
						throw new ApplicationException("Unknown option: "+field.Option);
				}
			}
			output.AppendLine(i+"\t\tcachedSizeId = sizeCacheId;");
			output.AppendLine(i+"\t\tcachedSize = size;");
			output.AppendLine(i+"\t\treturn size;");
			output.AppendLine(i+"\t}");
			output.AppendLine(i+"\t#endregion");
			
			output.AppendLine(i+"}");
			output.AppendLine(i+"#endregion");
		}

		/// <summary>
		/// c and e wrap the read expression. For a repeated string field named Tags the result is
		/// "Tags.Add(reader.ReadString());", and for a single one it is "Tags =
		/// reader.ReadString();".
		/// </summary>
		private string getReadValue(Field field) {
			string c = (field.Option==Option.Repeated) ? field.Name+".Add(" : field.Name+" = ";
			string e = (field.Option==Option.Repeated) ? ");" : ";";
			
			if(field is ProtobufTypeField) {
				var typeField = (ProtobufTypeField)field;
				return c+"reader.Read"+typeField.Type+"()"+e;
			}else if(field is MessageField) {
				return c+"reader.ReadMessage(new "+field.CSharpType+"())"+e;
			}else if(field is EnumField) {
				// Enums are read as Int32 and cast, matching the (int) cast used when writing and
				// sizing.
				return c+"("+field.CSharpType+")reader.ReadInt32()"+e;
			}else{
				throw new ApplicationException("Unexpected field:"+field.GetType().FullName);
			}
		}
		/// <summary>
		/// For an Int32 field Id numbered 1 this returns "writer.WriteTag(1,WireType.Varint);
		/// writer.WriteInt32(Id);". Inside the repeated-field loop, variableName is "x".
		/// </summary>
		private string getWriteValue(Field field, string variableName) {
			if(field is ProtobufTypeField) {
				var typeField = (ProtobufTypeField)field;
				return "writer.WriteTag("+field.FieldNumber+",WireType."+field.WireType+"); writer.Write"+typeField.Type+"("+variableName+");";
			}else if(field is MessageField) {
				return "writer.WriteTag("+field.FieldNumber+",WireType."+field.WireType+"); writer.WriteMessage("+variableName+", sizeCacheId);";
			}else if(field is EnumField) {
				return "writer.WriteTag("+field.FieldNumber+",WireType."+field.WireType+"); writer.WriteInt32((int)"+variableName+");";
			}else{
				throw new ApplicationException("Unexpected field:"+field.GetType().FullName);
			}
		}
		/// <summary>
		/// Returns a parenthesised sum of tag size and value size, for example
		/// "(ProtobufSizeCalculator.GetTagSize(1)+ProtobufSizeCalculator.GetInt32Size(Id))". The
		/// parentheses keep it a single operand after "size +=".
		/// </summary>
		private string getCalculateSize(Field field, string variableName) {
			string s = "(ProtobufSizeCalculator.GetTagSize("+field.FieldNumber+")+";
			if(field is ProtobufTypeField) {
				var typeField = (ProtobufTypeField)field;
				s+="ProtobufSizeCalculator.Get"+typeField.Type+"Size("+variableName+")";
			}else if(field is MessageField) {
				s+="ProtobufSizeCalculator.GetMessageSize("+variableName+", sizeCacheId)";
			}else if(field is EnumField) {
				s+="ProtobufSizeCalculator.GetInt32Size((int)"+variableName+")";
			}else{
				throw new ApplicationException("Unexpected field:"+field.GetType().FullName);
			}
			return s+")";
		}
	}
}
