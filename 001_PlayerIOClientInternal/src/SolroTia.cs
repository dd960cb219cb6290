/*
 * Encodes and decodes message classes in protocol buffers style: each set field is written as a
 * numbered tag plus wire type, and fields are read back by tag number. Two message classes share
 * one pattern. Serialize writes only non-default fields, in ascending field-number order.
 * Deserialize loops over headers and fills properties in place. CalculateSize adds up the same
 * fields under the same conditions and caches the total against a token supplied by the caller.
 * GetPayVaultBalance copies its public fields into a new request, sends it through ApiChannel.Call
 * and hands the response to the subclass's Convert.
 */
using IMessage = PlayerIOClient.Internal.IProtoMessage;
using IWriter = PlayerIOClient.Internal.ProtoStreamWriter;
using IReader = PlayerIOClient.Internal.ProtoStreamReader;
using WireType = PlayerIOClient.Internal.ProtoWireType;
using CodedWriter = PlayerIOClient.Internal.ProtoSizeCalculator;
using UnexpectedWireType = PlayerIOClient.Internal.ProtoException.InvalidWireType;
namespace PlayerIOClient.Internal {
    public abstract partial class SolroTia
    {
        public partial class GetPayVaultBalanceRequest : IMessage
        {
            /// <summary>
            /// Plain accessor for field 12, a length-delimited string; cpu and the uint accessors
            /// below wrap backing fields, and Serialize, Deserialize and CalculateSize all go
            /// through these properties rather than the fields.
            /// </summary>
            public string cpu
            {
                get { return this.cpu_; }
                set { this.cpu_ = value; }
            }
            /// <summary>
            /// cpuCores through ramSpeed are varint fields 13 to 18; a value of 0 is treated as
            /// unset and never reaches the wire.
            /// </summary>
            public uint cpuCores
            {
                get { return this.cpuCores_; }
                set { this.cpuCores_ = value; }
            }
            public uint cpuLogicalCores
            {
                get { return this.cpuLogicalCores_; }
                set { this.cpuLogicalCores_ = value; }
            }
            public uint cpuAddressWidth
            {
                get { return this.cpuAddressWidth_; }
                set { this.cpuAddressWidth_ = value; }
            }
            public uint cpuMaxClockSpeed
            {
                get { return this.cpuMaxClockSpeed_; }
                set { this.cpuMaxClockSpeed_ = value; }
            }
            public uint ramMegabytes
            {
                get { return this.ramMegabytes_; }
                set { this.ramMegabytes_ = value; }
            }
            public uint ramSpeed
            {
                get { return this.ramSpeed_; }
                set { this.ramSpeed_ = value; }
            }
            /// <summary>
            /// Writes each set field as a tag followed by its value, in ascending field-number
            /// order. The conditions here must match CalculateSize exactly, since that total is
            /// meant to equal the number of bytes this method writes. A field added to one method
            /// but not the other makes the two disagree.
            /// </summary>
            public void Serialize(IWriter writer, object sizeCacheId)
            {
                // Null strings are left out entirely. A non-null empty string is still written, as
                // a zero-length field, so on decode the property becomes empty rather than staying
                // null.
                if (this.ClusterAccessKey != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.ClusterAccessKey);
                }
                // Only true is written. false is the default and is omitted, so a reader that
                // never sees tag 2 leaves the property at whatever it already held.
                if (this.IsDevelopmentServer == true)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(this.IsDevelopmentServer);
                }
                // Each port is written as its own tag 3 varint, not as one packed block. For
                // example, Ports [80, 443] writes tag 3 then 80, then tag 3 then 443. Deserialize
                // relies on this, because it accepts field 3 only with the Varint wire type.
                if (this.Ports != null && this.Ports.Count > 0)
                {
                    foreach (int i in this.Ports)
                    {
                        writer.WriteTag(3, WireType.Varint);
                        writer.WriteInt32(i);
                    }

                }
                if (this.MachineName != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(this.MachineName);
                }
                if (this.Version != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(this.Version);
                }
                // Field numbers jump from 5 to 10 here; numbers 6 to 9 are never written by this
                // class, and if they arrive they fall to the default branch of Deserialize and are
                // skipped.
                if (this.MachineId != null)
                {
                    writer.WriteTag(10, WireType.LengthDelimited);
                    writer.WriteString(this.MachineId);
                }
                if (this.os != null)
                {
                    writer.WriteTag(11, WireType.LengthDelimited);
                    writer.WriteString(this.os);
                }
                if (this.cpu != null)
                {
                    writer.WriteTag(12, WireType.LengthDelimited);
                    writer.WriteString(this.cpu);
                }
                // Zero counts as unset. With cpuCores = 0 nothing is written, and a fresh instance
                // decoding the result still reads 0; with cpuCores = 8 the tag and the varint 8
                // are written.
                if (this.cpuCores != 0)
                {
                    writer.WriteTag(13, WireType.Varint);
                    writer.WriteUInt32(this.cpuCores);
                }
                if (this.cpuLogicalCores != 0)
                {
                    writer.WriteTag(14, WireType.Varint);
                    writer.WriteUInt32(this.cpuLogicalCores);
                }
                if (this.cpuAddressWidth != 0)
                {
                    writer.WriteTag(15, WireType.Varint);
                    writer.WriteUInt32(this.cpuAddressWidth);
                }
                if (this.cpuMaxClockSpeed != 0)
                {
                    // Field numbers from 16 upward still use the Varint wire type like 13 to 15;
                    // only the tag encoding is longer, which CalculateSize accounts for through
                    // GetTagSize.
                    writer.WriteTag(16, WireType.Varint);
                    writer.WriteUInt32(this.cpuMaxClockSpeed);
                }
                if (this.ramMegabytes != 0)
                {
                    writer.WriteTag(17, WireType.Varint);
                    writer.WriteUInt32(this.ramMegabytes);
                }
                if (this.ramSpeed != 0)
                {
                    writer.WriteTag(18, WireType.Varint);
                    writer.WriteUInt32(this.ramSpeed);
                }
            }

            /// <summary>
            /// Reads headers until ReadHeader returns false, dispatching on the field number. It
            /// fills this instance in place, so fields missing from the input keep their current
            /// values, and repeated fields append to any existing list. Fields may arrive in any
            /// order. A later occurrence of a scalar field overwrites an earlier one.
            /// </summary>
            public void Deserialize(IReader reader)
            {
                int key;
                WireType wt;
                while (reader.ReadHeader(out key, out wt))
                {
                    // Each known key checks the wire type before reading, so a value is never
                    // consumed with the wrong decoder.
                    switch(key)
                    {
                        case 1:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.ClusterAccessKey = reader.ReadString();
                            }
                            else
                            {
                                // A wire type mismatch aborts the whole decode by throwing;
                                // properties assigned from earlier fields in the same stream stay
                                // assigned on this instance.
                                throw new UnexpectedWireType(1, "ClusterAccessKey");
                            }
                            break;
                        case 2:
                            if (wt == WireType.Varint)
                            {
                                this.IsDevelopmentServer = reader.ReadBool();
                            }
                            else
                            {
                                throw new UnexpectedWireType(2, "IsDevelopmentServer");
                            }
                            break;
                        case 3:
                            if (wt == WireType.Varint)
                            {
                                // The list is created on the first port seen, so decoding a
                                // message with no field 3 leaves Ports as it was, possibly null;
                                // each occurrence adds one entry.
                                if (this.Ports == null)
                                {
                                    this.Ports = new System.Collections.Generic.List<int>();
                                }
                                this.Ports.Add(reader.ReadInt32());
                            }
                            else
                            {
                                // A packed encoding of the ports arrives as LengthDelimited and is
                                // rejected here rather than decoded.
                                throw new UnexpectedWireType(3, "Ports");
                            }
                            break;
                        case 4:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.MachineName = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(4, "MachineName");
                            }
                            break;
                        case 5:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.Version = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(5, "Version");
                            }
                            break;
                        case 10:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.MachineId = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(10, "MachineId");
                            }
                            break;
                        case 11:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.os = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(11, "os");
                            }
                            break;
                        case 12:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.cpu = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(12, "cpu");
                            }
                            break;
                        case 13:
                            if (wt == WireType.Varint)
                            {
                                this.cpuCores = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new UnexpectedWireType(13, "cpuCores");
                            }
                            break;
                        case 14:
                            if (wt == WireType.Varint)
                            {
                                this.cpuLogicalCores = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new UnexpectedWireType(14, "cpuLogicalCores");
                            }
                            break;
                        case 15:
                            if (wt == WireType.Varint)
                            {
                                this.cpuAddressWidth = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new UnexpectedWireType(15, "cpuAddressWidth");
                            }
                            break;
                        case 16:
                            if (wt == WireType.Varint)
                            {
                                this.cpuMaxClockSpeed = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new UnexpectedWireType(16, "cpuMaxClockSpeed");
                            }
                            break;
                        case 17:
                            if (wt == WireType.Varint)
                            {
                                this.ramMegabytes = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new UnexpectedWireType(17, "ramMegabytes");
                            }
                            break;
                        case 18:
                            if (wt == WireType.Varint)
                            {
                                this.ramSpeed = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new UnexpectedWireType(18, "ramSpeed");
                            }
                            break;
                        // Unknown field numbers, including 6 to 9, are passed to reader.Skip with
                        // their wire type so the rest of the stream can still be read.
                        default:
                            reader.Skip(key, wt);
                            break;
                    }
                } // :while
            }

            /// <summary>
            /// Returns the encoded byte count of the fields Serialize would write. The result is
            /// cached against sizeCacheId, compared by reference. Calling again with the same token
            /// returns the stored size without looking at the fields, even if they changed in
            /// between. A new token forces a full recount.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // object == object is a reference comparison, so only the very same token instance
                // hits the cache.
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int computedSize = 0;
                if (this.ClusterAccessKey != null)
                {
                    // Each present field costs its tag size plus its value size. Under protocol
                    // buffers encoding, a string "ab" in field 1 costs 1 byte of tag, 1 byte of
                    // length and 2 bytes of UTF-8, making 4.
                    computedSize += CodedWriter.GetTagSize(1) + CodedWriter.GetStringSize(this.ClusterAccessKey);
                }
                if (this.IsDevelopmentServer == true)
                {
                    computedSize += CodedWriter.GetTagSize(2) + CodedWriter.GetBoolSize(this.IsDevelopmentServer);
                }
                // Mirrors the unpacked writing in Serialize: one tag per port, so two ports add
                // two tag sizes plus each port's varint size.
                if (this.Ports != null && this.Ports.Count > 0)
                {
                    foreach (int i in this.Ports)
                    {
                        computedSize += CodedWriter.GetTagSize(3) + CodedWriter.GetInt32Size(i);
                    }
                }
                if (this.MachineName != null)
                {
                    computedSize += CodedWriter.GetTagSize(4) + CodedWriter.GetStringSize(this.MachineName);
                }
                if (this.Version != null)
                {
                    computedSize += CodedWriter.GetTagSize(5) + CodedWriter.GetStringSize(this.Version);
                }
                if (this.MachineId != null)
                {
                    computedSize += CodedWriter.GetTagSize(10) + CodedWriter.GetStringSize(this.MachineId);
                }
                if (this.os != null)
                {
                    computedSize += CodedWriter.GetTagSize(11) + CodedWriter.GetStringSize(this.os);
                }
                if (this.cpu != null)
                {
                    computedSize += CodedWriter.GetTagSize(12) + CodedWriter.GetStringSize(this.cpu);
                }
                if (this.cpuCores != 0)
                {
                    // Under protocol buffers varint rules, cpuCores = 8 in field 13 adds a
                    // one-byte tag and a one-byte value, 2 in total; values of 128 and above need
                    // more value bytes.
                    computedSize += CodedWriter.GetTagSize(13) + CodedWriter.GetUInt32Size(this.cpuCores);
                }
                if (this.cpuLogicalCores != 0)
                {
                    computedSize += CodedWriter.GetTagSize(14) + CodedWriter.GetUInt32Size(this.cpuLogicalCores);
                }
                if (this.cpuAddressWidth != 0)
                {
                    computedSize += CodedWriter.GetTagSize(15) + CodedWriter.GetUInt32Size(this.cpuAddressWidth);
                }
                if (this.cpuMaxClockSpeed != 0)
                {
                    // Tags for field numbers 16 and up take two bytes under protocol buffers
                    // encoding, because (16 << 3) is 128 and no longer fits one varint byte;
                    // GetTagSize is asked for each field number for that reason.
                    computedSize += CodedWriter.GetTagSize(16) + CodedWriter.GetUInt32Size(this.cpuMaxClockSpeed);
                }
                if (this.ramMegabytes != 0)
                {
                    computedSize += CodedWriter.GetTagSize(17) + CodedWriter.GetUInt32Size(this.ramMegabytes);
                }
                if (this.ramSpeed != 0)
                {
                    computedSize += CodedWriter.GetTagSize(18) + CodedWriter.GetUInt32Size(this.ramSpeed);
                }
                // The token and total are stored together so the next call with the same token can
                // return early.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = computedSize;
                return computedSize;
            }
        }
        /// <summary>
        /// Message decoded from the reply to GetPayVaultBalance. It follows the same write, read
        /// and size pattern as the request, with field numbers 1 to 17. Nested ServerEndpoint
        /// messages go in field 8 and repeated strings in field 13.
        /// </summary>
        public class GetPayVaultBalanceResponse : IMessage
        {
            /// <summary>
            /// Size cache pair for CalculateSize: the last token seen and the total computed for
            /// it.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string InstanceId_;
            public string InstanceId
            {
                get { return this.InstanceId_; }
                set { this.InstanceId_ = value; }
            }
            private string JoinedClusterName_;
            public string JoinedClusterName
            {
                get { return this.JoinedClusterName_; }
                set { this.JoinedClusterName_ = value; }
            }
            private uint MaxPlayersPerRoom_;
            public uint MaxPlayersPerRoom
            {
                get { return this.MaxPlayersPerRoom_; }
                set { this.MaxPlayersPerRoom_ = value; }
            }
            private uint MaxCPUWatchTime_;
            public uint MaxCPUWatchTime
            {
                get { return this.MaxCPUWatchTime_; }
                set { this.MaxCPUWatchTime_ = value; }
            }
            private uint MaxRoomMB_;
            public uint MaxRoomMB
            {
                get { return this.MaxRoomMB_; }
                set { this.MaxRoomMB_ = value; }
            }
            private bool CodescanGameCode_;
            public bool CodescanGameCode
            {
                get { return this.CodescanGameCode_; }
                set { this.CodescanGameCode_ = value; }
            }
            /// <summary>
            /// Stored and returned as the same array reference, so changes made through the
            /// getter's result show up in the message.
            /// </summary>
            private byte[] EncryptionKey_;
            public byte[] EncryptionKey
            {
                get { return this.EncryptionKey_; }
                set { this.EncryptionKey_ = value; }
            }
            /// <summary>
            /// Repeated nested messages, one field 8 entry per element; Deserialize creates a new
            /// ServerEndpoint for each occurrence.
            /// </summary>
            private System.Collections.Generic.List<global::PlayerIOClient.Internal.ApiChannel.ServerEndpoint> ValidEndpoints_;
            public System.Collections.Generic.List<global::PlayerIOClient.Internal.ApiChannel.ServerEndpoint> ValidEndpoints
            {
                get { return this.ValidEndpoints_; }
                set { this.ValidEndpoints_ = value; }
            }
            private string DevelopmentServerRequiredVersion_;
            public string DevelopmentServerRequiredVersion
            {
                get { return this.DevelopmentServerRequiredVersion_; }
                set { this.DevelopmentServerRequiredVersion_ = value; }
            }
            private string DevelopmentServerLatestVersion_;
            public string DevelopmentServerLatestVersion
            {
                get { return this.DevelopmentServerLatestVersion_; }
                set { this.DevelopmentServerLatestVersion_ = value; }
            }
            private string DevelopmentServerDownloadUrl_;
            public string DevelopmentServerDownloadUrl
            {
                get { return this.DevelopmentServerDownloadUrl_; }
                set { this.DevelopmentServerDownloadUrl_ = value; }
            }
            private string DevelopmentServerReleaseNotes_;
            public string DevelopmentServerReleaseNotes
            {
                get { return this.DevelopmentServerReleaseNotes_; }
                set { this.DevelopmentServerReleaseNotes_ = value; }
            }
            /// <summary>
            /// Repeated strings, one field 13 entry per element.
            /// </summary>
            private System.Collections.Generic.List<string> APIEndpoints_;
            public System.Collections.Generic.List<string> APIEndpoints
            {
                get { return this.APIEndpoints_; }
                set { this.APIEndpoints_ = value; }
            }
            private uint MaxRoomCloseAPIRequests_;
            public uint MaxRoomCloseAPIRequests
            {
                get { return this.MaxRoomCloseAPIRequests_; }
                set { this.MaxRoomCloseAPIRequests_ = value; }
            }
            private string ApiServerName_;
            public string ApiServerName
            {
                get { return this.ApiServerName_; }
                set { this.ApiServerName_ = value; }
            }
            private string ApiServerVersion_;
            public string ApiServerVersion
            {
                get { return this.ApiServerVersion_; }
                set { this.ApiServerVersion_ = value; }
            }
            private string ActivityLog_;
            public string ActivityLog
            {
                get { return this.ActivityLog_; }
                set { this.ActivityLog_ = value; }
            }
            /// <summary>
            /// Writes present fields 1 to 17 in order. The rules are the same as for the request:
            /// null and zero are omitted, and a bool is written only when true. Null elements
            /// inside the two lists are skipped here and in CalculateSize alike, so the byte count
            /// still matches.
            /// </summary>
            public void Serialize(IWriter writer, object sizeCacheId)
            {
                if (this.InstanceId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.InstanceId);
                }
                if (this.JoinedClusterName != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.JoinedClusterName);
                }
                if (this.MaxPlayersPerRoom != 0)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteUInt32(this.MaxPlayersPerRoom);
                }
                if (this.MaxCPUWatchTime != 0)
                {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteUInt32(this.MaxCPUWatchTime);
                }
                if (this.MaxRoomMB != 0)
                {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteUInt32(this.MaxRoomMB);
                }
                if (this.CodescanGameCode == true)
                {
                    writer.WriteTag(6, WireType.Varint);
                    writer.WriteBool(this.CodescanGameCode);
                }
                // A non-null empty array is written as a zero-length field, so on decode
                // EncryptionKey becomes an empty array rather than null.
                if (this.EncryptionKey != null)
                {
                    writer.WriteTag(7, WireType.LengthDelimited);
                    writer.WriteBytes(this.EncryptionKey);
                }
                // Each non-null endpoint is written as tag 8 and then the nested message through
                // WriteMessage, which also receives sizeCacheId. Null entries are dropped, so
                // decoding the output yields a list without them.
                if (this.ValidEndpoints != null && this.ValidEndpoints.Count > 0)
                {
                    foreach (global::PlayerIOClient.Internal.ApiChannel.ServerEndpoint m in this.ValidEndpoints)
                    {
                        if (m != null)
                        {
                            writer.WriteTag(8, WireType.LengthDelimited);
                            writer.WriteMessage(m, sizeCacheId);
                        }
                    }

                }
                if (this.DevelopmentServerRequiredVersion != null)
                {
                    writer.WriteTag(9, WireType.LengthDelimited);
                    writer.WriteString(this.DevelopmentServerRequiredVersion);
                }
                if (this.DevelopmentServerLatestVersion != null)
                {
                    writer.WriteTag(10, WireType.LengthDelimited);
                    writer.WriteString(this.DevelopmentServerLatestVersion);
                }
                if (this.DevelopmentServerDownloadUrl != null)
                {
                    writer.WriteTag(11, WireType.LengthDelimited);
                    writer.WriteString(this.DevelopmentServerDownloadUrl);
                }
                if (this.DevelopmentServerReleaseNotes != null)
                {
                    writer.WriteTag(12, WireType.LengthDelimited);
                    writer.WriteString(this.DevelopmentServerReleaseNotes);
                }
                // Null strings in the list are skipped, so a list of [a, null, b] is written, and
                // later read back, as two entries.
                if (this.APIEndpoints != null && this.APIEndpoints.Count > 0)
                {
                    foreach (string s in this.APIEndpoints)
                    {
                        if (s != null)
                        {
                            writer.WriteTag(13, WireType.LengthDelimited);
                            writer.WriteString(s);
                        }
                    }

                }
                if (this.MaxRoomCloseAPIRequests != 0)
                {
                    writer.WriteTag(14, WireType.Varint);
                    writer.WriteUInt32(this.MaxRoomCloseAPIRequests);
                }
                if (this.ApiServerName != null)
                {
                    writer.WriteTag(15, WireType.LengthDelimited);
                    writer.WriteString(this.ApiServerName);
                }
                if (this.ApiServerVersion != null)
                {
                    writer.WriteTag(16, WireType.LengthDelimited);
                    writer.WriteString(this.ApiServerVersion);
                }
                if (this.ActivityLog != null)
                {
                    writer.WriteTag(17, WireType.LengthDelimited);
                    writer.WriteString(this.ActivityLog);
                }
            }

            /// <summary>
            /// Same header loop as the request's Deserialize. It fills this instance in place,
            /// appends to lists that may already hold entries, and skips unknown field numbers.
            /// </summary>
            public void Deserialize(IReader reader)
            {
                int key;
                WireType wt;
                while (reader.ReadHeader(out key, out wt))
                {
                    switch(key)
                    {
                        case 1:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.InstanceId = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(1, "InstanceId");
                            }
                            break;
                        case 2:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.JoinedClusterName = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(2, "JoinedClusterName");
                            }
                            break;
                        case 3:
                            if (wt == WireType.Varint)
                            {
                                this.MaxPlayersPerRoom = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new UnexpectedWireType(3, "MaxPlayersPerRoom");
                            }
                            break;
                        case 4:
                            if (wt == WireType.Varint)
                            {
                                this.MaxCPUWatchTime = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new UnexpectedWireType(4, "MaxCPUWatchTime");
                            }
                            break;
                        case 5:
                            if (wt == WireType.Varint)
                            {
                                this.MaxRoomMB = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new UnexpectedWireType(5, "MaxRoomMB");
                            }
                            break;
                        case 6:
                            if (wt == WireType.Varint)
                            {
                                this.CodescanGameCode = reader.ReadBool();
                            }
                            else
                            {
                                throw new UnexpectedWireType(6, "CodescanGameCode");
                            }
                            break;
                        case 7:
                            if (wt == WireType.LengthDelimited)
                            {
                                // ReadBytes replaces any previous array rather than appending to
                                // it.
                                this.EncryptionKey = reader.ReadBytes();
                            }
                            else
                            {
                                throw new UnexpectedWireType(7, "EncryptionKey");
                            }
                            break;
                        case 8:
                            if (wt == WireType.LengthDelimited)
                            {
                                // Created on the first field 8 seen; messages without endpoints
                                // leave ValidEndpoints unchanged, possibly null.
                                if (this.ValidEndpoints == null)
                                {
                                    this.ValidEndpoints = new System.Collections.Generic.List<global::PlayerIOClient.Internal.ApiChannel.ServerEndpoint>();
                                }

                                // Each occurrence decodes into a fresh ServerEndpoint, so
                                // endpoints never share state with each other or with earlier
                                // entries.
                                this.ValidEndpoints.Add(reader.ReadMessage(new global::PlayerIOClient.Internal.ApiChannel.ServerEndpoint()));
                            }
                            else
                            {
                                throw new UnexpectedWireType(8, "ValidEndpoints");
                            }
                            break;
                        case 9:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.DevelopmentServerRequiredVersion = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(9, "DevelopmentServerRequiredVersion");
                            }
                            break;
                        case 10:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.DevelopmentServerLatestVersion = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(10, "DevelopmentServerLatestVersion");
                            }
                            break;
                        case 11:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.DevelopmentServerDownloadUrl = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(11, "DevelopmentServerDownloadUrl");
                            }
                            break;
                        case 12:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.DevelopmentServerReleaseNotes = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(12, "DevelopmentServerReleaseNotes");
                            }
                            break;
                        case 13:
                            if (wt == WireType.LengthDelimited)
                            {
                                // Created on the first field 13; every following occurrence
                                // appends one string.
                                if (this.APIEndpoints == null)
                                {
                                    this.APIEndpoints = new System.Collections.Generic.List<string>();
                                }

                                this.APIEndpoints.Add(reader.ReadString());
                            }
                            else
                            {
                                throw new UnexpectedWireType(13, "APIEndpoints");
                            }
                            break;
                        case 14:
                            if (wt == WireType.Varint)
                            {
                                this.MaxRoomCloseAPIRequests = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new UnexpectedWireType(14, "MaxRoomCloseAPIRequests");
                            }
                            break;
                        case 15:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.ApiServerName = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(15, "ApiServerName");
                            }
                            break;
                        case 16:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.ApiServerVersion = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(16, "ApiServerVersion");
                            }
                            break;
                        case 17:
                            if (wt == WireType.LengthDelimited)
                            {
                                this.ActivityLog = reader.ReadString();
                            }
                            else
                            {
                                throw new UnexpectedWireType(17, "ActivityLog");
                            }
                            break;
                        // Unknown field numbers are skipped with their wire type rather than
                        // treated as errors.
                        default:
                            reader.Skip(key, wt);
                            break;
                    }
                } // :while
            }

            /// <summary>
            /// Same cached summation as the request, over fields 1 to 17. The token is compared by
            /// reference, and a hit returns the stored total even if fields changed since.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int computedSize = 0;
                if (this.InstanceId != null)
                {
                    computedSize += CodedWriter.GetTagSize(1) + CodedWriter.GetStringSize(this.InstanceId);
                }
                if (this.JoinedClusterName != null)
                {
                    computedSize += CodedWriter.GetTagSize(2) + CodedWriter.GetStringSize(this.JoinedClusterName);
                }
                if (this.MaxPlayersPerRoom != 0)
                {
                    computedSize += CodedWriter.GetTagSize(3) + CodedWriter.GetUInt32Size(this.MaxPlayersPerRoom);
                }
                if (this.MaxCPUWatchTime != 0)
                {
                    computedSize += CodedWriter.GetTagSize(4) + CodedWriter.GetUInt32Size(this.MaxCPUWatchTime);
                }
                if (this.MaxRoomMB != 0)
                {
                    computedSize += CodedWriter.GetTagSize(5) + CodedWriter.GetUInt32Size(this.MaxRoomMB);
                }
                if (this.CodescanGameCode == true)
                {
                    computedSize += CodedWriter.GetTagSize(6) + CodedWriter.GetBoolSize(this.CodescanGameCode);
                }
                if (this.EncryptionKey != null)
                {
                    computedSize += CodedWriter.GetTagSize(7) + CodedWriter.GetBytesSize(this.EncryptionKey);
                }
                // Nested sizes are computed with the same token, so each endpoint's own cache is
                // keyed by it as well; null entries add nothing, matching Serialize.
                if (this.ValidEndpoints != null && this.ValidEndpoints.Count > 0)
                {
                    foreach (global::PlayerIOClient.Internal.ApiChannel.ServerEndpoint m in this.ValidEndpoints)
                    {
                        if (m != null)
                        {
                            computedSize += CodedWriter.GetTagSize(8) + CodedWriter.GetMessageSize(m, sizeCacheId);
                        }
                    }

                }
                if (this.DevelopmentServerRequiredVersion != null)
                {
                    computedSize += CodedWriter.GetTagSize(9) + CodedWriter.GetStringSize(this.DevelopmentServerRequiredVersion);
                }
                if (this.DevelopmentServerLatestVersion != null)
                {
                    computedSize += CodedWriter.GetTagSize(10) + CodedWriter.GetStringSize(this.DevelopmentServerLatestVersion);
                }
                if (this.DevelopmentServerDownloadUrl != null)
                {
                    computedSize += CodedWriter.GetTagSize(11) + CodedWriter.GetStringSize(this.DevelopmentServerDownloadUrl);
                }
                if (this.DevelopmentServerReleaseNotes != null)
                {
                    computedSize += CodedWriter.GetTagSize(12) + CodedWriter.GetStringSize(this.DevelopmentServerReleaseNotes);
                }
                // One tag plus string size per non-null entry, matching the loop in Serialize.
                if (this.APIEndpoints != null && this.APIEndpoints.Count > 0)
                {
                    foreach (string s in this.APIEndpoints)
                    {
                        if (s != null)
                        {
                            computedSize += CodedWriter.GetTagSize(13) + CodedWriter.GetStringSize(s);
                        }
                    }

                }
                if (this.MaxRoomCloseAPIRequests != 0)
                {
                    computedSize += CodedWriter.GetTagSize(14) + CodedWriter.GetUInt32Size(this.MaxRoomCloseAPIRequests);
                }
                if (this.ApiServerName != null)
                {
                    computedSize += CodedWriter.GetTagSize(15) + CodedWriter.GetStringSize(this.ApiServerName);
                }
                if (this.ApiServerVersion != null)
                {
                    computedSize += CodedWriter.GetTagSize(16) + CodedWriter.GetStringSize(this.ApiServerVersion);
                }
                if (this.ActivityLog != null)
                {
                    computedSize += CodedWriter.GetTagSize(17) + CodedWriter.GetStringSize(this.ActivityLog);
                }
                // The total is stored with the token before returning, so a repeated call with the
                // same token returns it directly.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = computedSize;
                return computedSize;
            }
        }
        /// <summary>
        /// Abstract caller for one remote operation. Public fields hold the request values, and
        /// Call or CallAsync copies them into a new GetPayVaultBalanceRequest. A subclass supplies
        /// Convert to turn the decoded response into OutputType_.
        /// </summary>
        public abstract class GetPayVaultBalance<OutputType_>
        {
            /// <summary>
            /// Must be set before Call or CallAsync; both methods dereference it directly.
            /// </summary>
            public global::PlayerIOClient.Internal.ApiChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and never cleared here, so an instance allows one
            /// asynchronous call; Call does not check or set it.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// Callback saved by CallAsync and read later by success; only one can be held at a
            /// time.
            /// </summary>
            private Callback<OutputType_> onSuccess;
            /// <summary>
            /// These fields map one to one onto the request properties and are copied into it on
            /// each call. Ports is copied by reference, so the request shares the same list.
            /// </summary>
            public string ClusterAccessKey;
            public bool IsDevelopmentServer;
            public System.Collections.Generic.List<int> Ports;
            public string MachineName;
            public string Version;
            public string MachineId;
            public string os;
            public string cpu;
            public uint cpuCores;
            public uint cpuLogicalCores;
            public uint cpuAddressWidth;
            public uint cpuMaxClockSpeed;
            public uint ramMegabytes;
            public uint ramSpeed;
            /// <summary>
            /// Implemented by subclasses; it receives the decoded response on both paths,
            /// synchronously from Call and from success after CallAsync.
            /// </summary>
            public abstract OutputType_ Convert(global::PlayerIOClient.Internal.SolroTia.GetPayVaultBalanceResponse output);
            /// <summary>
            /// Blocks on Channel.Call with the request, response and error types. It builds a new
            /// request from the current field values on every call and returns whatever Convert
            /// makes of the response.
            /// </summary>
            public OutputType_ Call()
            {
                // 504 is the first argument to Channel.Call and must stay the same in CallAsync so
                // both paths reach the same operation.
                return Convert(this.Channel.Call<global::PlayerIOClient.Internal.SolroTia.GetPayVaultBalanceRequest, global::PlayerIOClient.Internal.SolroTia.GetPayVaultBalanceResponse, PlayerIOError>(504, new global::PlayerIOClient.Internal.SolroTia.GetPayVaultBalanceRequest
                {
                    ClusterAccessKey = this.ClusterAccessKey,
                    IsDevelopmentServer = this.IsDevelopmentServer,
                    Ports = this.Ports,
                    MachineName = this.MachineName,
                    Version = this.Version,
                    MachineId = this.MachineId,
                    os = this.os,
                    cpu = this.cpu,
                    cpuCores = this.cpuCores,
                    cpuLogicalCores = this.cpuLogicalCores,
                    cpuAddressWidth = this.cpuAddressWidth,
                    cpuMaxClockSpeed = this.cpuMaxClockSpeed,
                    ramMegabytes = this.ramMegabytes,
                    ramSpeed = this.ramSpeed
                }));
            }
            /// <summary>
            /// The channel receives success, not the caller's callback, so Convert runs before
            /// onSuccess sees the result. Errors go from the channel straight to onError without
            /// passing through this class.
            /// </summary>
            public void CallAsync(Callback<OutputType_> onSuccess, Callback<PlayerIOError> onError)
            {
                // Each instance serves one asynchronous call, as every caller does: inUse is never
                // cleared, so a second call throws even after the first has finished. onSuccess is
                // a single field, so a second call would otherwise overwrite the callback the first
                // is waiting on.
                if (inUse)
                {
                    throw new System.Exception("Caller already in use");
                }
                // inUse is set before Channel.Call, so if that call throws, the instance stays
                // marked in use.
                this.inUse = true;
                this.onSuccess = onSuccess;
                // Same request construction and the same 504 as Call; the field values are read
                // now, not when the reply arrives.
                this.Channel.Call<global::PlayerIOClient.Internal.SolroTia.GetPayVaultBalanceRequest, global::PlayerIOClient.Internal.SolroTia.GetPayVaultBalanceResponse, PlayerIOError>(504, new global::PlayerIOClient.Internal.SolroTia.GetPayVaultBalanceRequest
                {
                    ClusterAccessKey = this.ClusterAccessKey,
                    IsDevelopmentServer = this.IsDevelopmentServer,
                    Ports = this.Ports,
                    MachineName = this.MachineName,
                    Version = this.Version,
                    MachineId = this.MachineId,
                    os = this.os,
                    cpu = this.cpu,
                    cpuCores = this.cpuCores,
                    cpuLogicalCores = this.cpuLogicalCores,
                    cpuAddressWidth = this.cpuAddressWidth,
                    cpuMaxClockSpeed = this.cpuMaxClockSpeed,
                    ramMegabytes = this.ramMegabytes,
                    ramSpeed = this.ramSpeed
                }, success, onError);
            }

            /// <summary>
            /// Completion handler handed to Channel.Call by CallAsync. It converts the response and
            /// forwards the result to the stored callback.
            /// </summary>
            private void success(global::PlayerIOClient.Internal.SolroTia.GetPayVaultBalanceResponse output)
            {
                // Convert runs even when onSuccess is null, so any exception it throws still
                // surfaces here; its result is then dropped.
                OutputType_ convertedOutput = Convert(output);
                if (this.onSuccess != null)
                {
                    this.onSuccess(convertedOutput);
                }
            }
        }
    }
    public abstract partial class ApiChannel
    {
        public partial class ServerHeartbeatRequest : IMessage
        {
            /// <summary>
            /// Token and total for a reference-compared size cache, as in
            /// GetPayVaultBalanceResponse.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string ServerId_;
            private int AppDomains_;
            private int ServerTypes_;
            private int MachineCPU_;
            private int ProcessCPU_;
            private int MemoryUsage_;
            private int AvaliableMemory_;
            private int FreeMemory_;
            /// <summary>
            /// Lists of nested ApiChannel message types.
            /// </summary>
            private System.Collections.Generic.List<global::PlayerIOClient.Internal.ApiChannel.RunningRoomSummary> RunningRooms_;
            private System.Collections.Generic.List<global::PlayerIOClient.Internal.ApiChannel.ResourceUsage> UsedResources_;
            /// <summary>
            /// Unsigned counters, unlike the signed ints above, so they cannot hold negative
            /// values.
            /// </summary>
            private uint APIRequests_;
            private uint APIRequestsError_;
            private uint APIRequestsFailed_;
            private uint APIRequestsExecuting_;
            private uint APIRequestsQueued_;
            private uint APIRequestsTime_;
            /// <summary>
            /// A 64-bit field, unlike the 32-bit values before it.
            /// </summary>
            private long ServerUnixTimeUtc_;
            public string ServerId
            {
                get { return this.ServerId_; }
                set { this.ServerId_ = value; }
            }
            /// <summary>
            /// The int accessors here wrap their backing fields unchanged, with no range checks, so
            /// negative values pass through.
            /// </summary>
            public int AppDomains
            {
                get { return this.AppDomains_; }
                set { this.AppDomains_ = value; }
            }
            public int ServerTypes
            {
                get { return this.ServerTypes_; }
                set { this.ServerTypes_ = value; }
            }
            public int MachineCPU
            {
                get { return this.MachineCPU_; }
                set { this.MachineCPU_ = value; }
            }
            public int ProcessCPU
            {
                get { return this.ProcessCPU_; }
                set { this.ProcessCPU_ = value; }
            }
            public int MemoryUsage
            {
                get { return this.MemoryUsage_; }
                set { this.MemoryUsage_ = value; }
            }
            public int AvaliableMemory
            {
                get { return this.AvaliableMemory_; }
                set { this.AvaliableMemory_ = value; }
            }
        }
    }
}
