// Job 19 (issue 2): the one protobuf runtime under every message family, and the code CSharpWriter emits.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using PlayerIOClient.Internal;
using Xunit;

/// <summary>
/// Checks the protobuf runtime under each message family and the code CSharpWriter emits. Samples
/// must round-trip to identical bytes, skip unknown fields and reject a wrong wire type on field 1,
/// and generated code must compile and round-trip too.
/// </summary>
public class MessageTests {
	/// <summary>
	/// Two pairs shared by several samples, so a sample can read back the second pair's Key or
	/// Value after parsing.
	/// </summary>
	static List<ApiChannel.KeyValue> Pairs() {
		return new List<ApiChannel.KeyValue> {
			new ApiChannel.KeyValue { Key = "k1", Value = "v1" },
			new ApiChannel.KeyValue { Key = "k2", Value = "v2" } };
	}
	static ApiChannel.ServerEndpoint Endpoint(string host, int port) {
		return new ApiChannel.ServerEndpoint { Address = host, Port = port };
	}

	// Family -> (a filled message, a nested value read back from the parsed copy, that value, the wire name of field 1).
	// Field 1 is length-delimited in every sample.
	static readonly Dictionary<string, (Func<IProtoMessage> Make, Func<IProtoMessage, object> Nested, object Expected, string Field1)> Samples =
		new Dictionary<string, (Func<IProtoMessage>, Func<IProtoMessage, object>, object, string)> {
		// Each sample fills repeated fields that hold nested messages, so Nested reads a value
		// from inside a parsed list. Field1 is the name the wire-type error must contain, so it
		// has to be the field the sample writes first.
		["ApiChannel"] = (() => new ApiChannel.ConnectArgs { GameId = "game", UserId = "user",
				PlayerInsightSegments = new List<string> { "s1", "s2" }, ClientAPI = "api", ClientInfo = Pairs() },
			m => ((ApiChannel.ConnectArgs)m).ClientInfo[1].Value, "v2", "GameId"),
		["Core.Internal.generated"] = (() => new ApiChannel.GameAuthTokenConnectArgs { GameId = "game", GameAuthToken = "token",
				PlayerInsightSegments = new List<string> { "a", "b" }, ClientInfo = Pairs() },
			m => ((ApiChannel.GameAuthTokenConnectArgs)m).ClientInfo[0].Key, "k1", "GameId"),
		["PlayerIO"] = (() => new PlayerIO.__PlayerIOAuthOutput { Token = "t", UserId = "u", ShowBranding = true,
				PlayerInsightState = new ApiChannel.PlayerInsightState { PlayersOnline = 7 },
				StartDialogs = new List<PlayerIO.__DialogRequest> {
					new PlayerIO.__DialogRequest { Name = "d1", Arguments = Pairs() },
					new PlayerIO.__DialogRequest { Name = "d2" } },
				NewPlayCodes = new List<string> { "p" } },
			m => ((PlayerIO.__PlayerIOAuthOutput)m).StartDialogs[0].Arguments[1].Key, "k2", "Token"),
		["PlayerIOChannel"] = (() => new PlayerIOChannel.SteamConnectArgs { GameId = "g", SteamAppId = "app", SteamSessionTicket = "ticket",
				PlayerInsightSegments = new List<string> { "x" }, ClientInfo = Pairs() },
			m => ((PlayerIOChannel.SteamConnectArgs)m).ClientInfo[1].Value, "v2", "GameId"),
		["PlayerIOChannel.Cluster"] = (() => new PlayerIOChannel.RelocationOutput { Destination = Endpoint("a", 8184),
				AdditionalChoices = new List<ApiChannel.ServerEndpoint> { Endpoint("b", 1), Endpoint("c", 300) },
				RelocatedRoomIds = new List<string> { "r1", "r2" } },
			m => ((PlayerIOChannel.RelocationOutput)m).AdditionalChoices[1].Port, 300, "Destination"),
		["PIOCalls"] = (() => new PIOCalls.LoadFromTableIndexAndIndexValue { Table = "table", Index = "index", Limit = 10,
				IndexValue = new List<ApiChannel.ValueObject> {
					new ApiChannel.ValueObject { ValueType = ApiChannel.ValueObjectType.Int, Int = -5 },
					new ApiChannel.ValueObject { String = "s", Float = 1.5f, Double = 2.25, ByteArray = new byte[] { 1, 2 },
						ArrayProperties = new List<ApiChannel.ArrayProperty> { new ApiChannel.ArrayProperty { Index = 3,
							Value = new ApiChannel.ValueObject { Long = 1L << 40 } } } } } },
			m => ((PIOCalls.LoadFromTableIndexAndIndexValue)m).IndexValue[1].ArrayProperties[0].Value.Long, 1L << 40, "Table"),
		["SolroTia"] = (() => new SolroTia.GetPayVaultBalanceResponse { InstanceId = "i", MaxPlayersPerRoom = 45, CodescanGameCode = true,
				EncryptionKey = new byte[] { 9, 8, 7 }, ValidEndpoints = new List<ApiChannel.ServerEndpoint> { Endpoint("h1", 80), Endpoint("h2", 443) },
				APIEndpoints = new List<string> { "e1", "e2" }, ActivityLog = "log" },
			m => ((SolroTia.GetPayVaultBalanceResponse)m).ValidEndpoints[1].Address, "h2", "InstanceId"),
		["PlayerIOMessages"] = (() => new PlayerIOMessages.WatchForEventsMessage { Events = new List<PlayerIOMessages.Event> {
				new PlayerIOMessages.Event { EventType = "a", Value = 1 }, new PlayerIOMessages.Event { EventType = "b", Value = -2 } } },
			m => ((PlayerIOMessages.WatchForEventsMessage)m).Events[1].Value, -2, "Events"),
	};

	/// <summary>
	/// The same id object goes to CalculateSize and to Serialize. The assert checks that the size
	/// computed beforehand equals the bytes actually written, so a mismatch fails here rather than
	/// as a broken read later.
	/// </summary>
	static byte[] Write(IProtoMessage message) {
		object id = new object();
		int size = message.CalculateSize(id);
		var stream = new MemoryStream();
		message.Serialize(new ProtoStreamWriter(stream), id);
		Assert.Equal(size, (int)stream.Length);
		return stream.ToArray();
	}
	/// <summary>
	/// Deserializes into the given instance and returns it, so an instance made with
	/// Activator.CreateInstance can be filled in place.
	/// </summary>
	static T Read<T>(T message, byte[] bytes) where T : IProtoMessage {
		message.Deserialize(new ProtoStreamReader(new MemoryStream(bytes)));
		return message;
	}

	[Theory]
	[InlineData("ApiChannel")]
	[InlineData("Core.Internal.generated")]
	[InlineData("PlayerIO")]
	[InlineData("PlayerIOChannel")]
	[InlineData("PlayerIOChannel.Cluster")]
	[InlineData("PIOCalls")]
	[InlineData("SolroTia")]
	[InlineData("PlayerIOMessages")]
	public void EachFamily_RoundTrips_SkipsUnknownFields_AndRejectsWrongWireType(string family) {
		var sample = Samples[family];
		IProtoMessage original = sample.Make();
		Type type = original.GetType();
		byte[] bytes = Write(original);

		// Round trip: the copy writes the same bytes and holds the nested value.
		IProtoMessage copy = Read((IProtoMessage)Activator.CreateInstance(type), bytes);
		Assert.Equal(bytes, Write(copy));
		Assert.Equal(sample.Expected, sample.Nested(copy));

		// Unknown fields of each wire type, written between field 1 and the rest, are skipped.
		Assert.Equal(0x0A, bytes[0]);
		Assert.True(bytes[1] < 0x80);
		int split = 2 + bytes[1];
		var mixed = new MemoryStream();
		mixed.Write(bytes, 0, split);
		var w = new ProtoStreamWriter(mixed);
		// One field of each of the four wire types goes in at split, and the reader must skip each
		// one by its wire type alone.
		w.WriteTag(100, ProtoWireType.Varint); w.WriteInt64(-1);
		w.WriteTag(101, ProtoWireType.Fixed64); w.WriteDouble(3.5);
		w.WriteTag(102, ProtoWireType.LengthDelimited); w.WriteString("unknown");
		w.WriteTag(103, ProtoWireType.Fixed32); w.WriteFixed32(0xDEADBEEF);
		mixed.Write(bytes, split, bytes.Length - split);
		IProtoMessage skipped = Read((IProtoMessage)Activator.CreateInstance(type), mixed.ToArray());
		// Skipped fields are not kept, so writing the message again gives the original bytes.
		Assert.Equal(bytes, Write(skipped));
		Assert.Equal(sample.Expected, sample.Nested(skipped));

		// Field 1 arriving as Fixed32 instead of LengthDelimited is rejected, naming the field.
		var wrong = new MemoryStream();
		// Both writers append to the same stream: first tag 1 with the Fixed32 wire type, then a
		// four-byte value, where field 1 is expected to be length-delimited.
		new ProtoStreamWriter(wrong).WriteTag(1, ProtoWireType.Fixed32);
		new ProtoStreamWriter(wrong).WriteFixed32(1);
		// The exception carries the field number, and its message names both the number and the
		// field.
		var error = Assert.Throws<ProtoException.InvalidWireType>(() => Read((IProtoMessage)Activator.CreateInstance(type), wrong.ToArray()));
		Assert.Equal(1, error.Field);
		Assert.Contains("field 1", error.Message);
		Assert.Contains(sample.Field1, error.Message);
	}

	[Fact]
	public void EmittedCode_CompilesAgainstTheRuntime_AndRoundTrips() {
		// The schema covers an optional string, a required int32, a repeated field of its own
		// type, an enum and a double, numbered 1 to 5.
		var message = new Message("Sample")
			.Add(new ProtobufTypeField("Name", ProtoBufType.String, 1, Option.Optional))
			.Add(new ProtobufTypeField("Count", ProtoBufType.Int32, 2, Option.Required))
			.Add(new MessageField("Children", "Sample", 3, Option.Repeated))
			.Add(new EnumField("Kind", "Kind", 4, Option.Optional))
			.Add(new ProtobufTypeField("Ratio", ProtoBufType.Double, 5, Option.Optional));
		string code = new CSharpWriter().GetComplete("Generated", message, "");

		// The references are every assembly in the host's platform assembly list plus the runtime
		// assembly that holds IProtoMessage. Distinct drops that path if it is already listed.
		var references = ((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")).Split(Path.PathSeparator)
			.Append(typeof(IProtoMessage).Assembly.Location).Distinct().Select(p => MetadataReference.CreateFromFile(p));
		// Kind is declared in a second syntax tree so that the enum field's type resolves during
		// compilation.
		var compilation = CSharpCompilation.Create("Generated",
			new[] { CSharpSyntaxTree.ParseText(code), CSharpSyntaxTree.ParseText("namespace Generated { public enum Kind { None, First, Second } }") },
			references, new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
		var dll = new MemoryStream();
		var result = compilation.Emit(dll);
		// On failure, the assert message lists the diagnostics followed by the generated code.
		Assert.True(result.Success, string.Join("\n", result.Diagnostics) + "\n" + code);
		Assembly assembly = Assembly.Load(dll.ToArray());
		Type sampleType = assembly.GetType("Generated.Sample");

		// dynamic binds property access at run time, because Sample exists only in the assembly
		// loaded above.
		dynamic child = Activator.CreateInstance(sampleType);
		child.Name = "child";
		child.Count = 300;
		dynamic sample = Activator.CreateInstance(sampleType);
		sample.Name = "root";
		sample.Count = -1;
		// Enum.ToObject makes a Kind of value 2, and the cast to dynamic lets the assignment bind
		// to the generated property.
		sample.Kind = (dynamic)Enum.ToObject(assembly.GetType("Generated.Kind"), 2);
		sample.Ratio = 0.5;
		// The list is built as a List of the generated type so that it can be assigned to
		// Children.
		var children = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(sampleType));
		children.Add(child);
		// This child is left empty, but its required Count is still written, which gives the 1+1
		// body counted below.
		children.Add(Activator.CreateInstance(sampleType));
		sample.Children = (dynamic)children;

		// Count -1 takes ten bytes because a negative int32 is written as a 64-bit varint. The
		// child's 300 takes two bytes, so that child's body is Name 1+1+5 plus Count 1+2.
		byte[] bytes = Write((IProtoMessage)sample);
		// Name 1+1+4, Count -1 1+10, children 1+1+(7+3) and 1+1+(1+1) (required Count 0), Kind 1+1, Ratio 1+8.
		Assert.Equal(6 + 11 + 12 + 4 + 2 + 9, bytes.Length);
		dynamic copy = Read((IProtoMessage)Activator.CreateInstance(sampleType), bytes);
		Assert.Equal("root", (string)copy.Name);
		Assert.Equal(-1, (int)copy.Count);
		Assert.Equal(2, (int)copy.Kind);
		Assert.Equal(0.5, (double)copy.Ratio);
		Assert.Equal(2, (int)copy.Children.Count);
		Assert.Equal("child", (string)copy.Children[0].Name);
		Assert.Equal(300, (int)copy.Children[0].Count);
		// The parsed copy, children included, writes the same bytes again.
		Assert.Equal(bytes, Write((IProtoMessage)copy));
	}
}
