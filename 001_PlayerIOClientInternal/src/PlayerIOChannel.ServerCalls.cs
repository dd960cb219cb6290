/*
 * Maps three ApiChannel call names onto PlayerIOChannel message types by empty subclasses, and
 * gives RelocationOutput its protobuf reading and sizing. The using aliases point this message
 * family's own names at the library's one protobuf runtime. The reader walks field headers until
 * the message ends, and CalculateSize gives the encoded length that a writer puts before the
 * message. CalculateSize caches its result per size-cache id, so the serializer's first pass fills
 * the cache and the write pass reuses it.
 */
using ICodedInputStream = PlayerIOClient.Internal.ProtoStreamReader;
using WireType = PlayerIOClient.Internal.ProtoWireType;
using CodedOutputStream = PlayerIOClient.Internal.ProtoSizeCalculator;
using InvalidMessageException = PlayerIOClient.Internal.ProtoException.InvalidWireType;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class ApiChannel
    {
        public class DevServerLoginArgs : PlayerIOChannel.AuthenticateDownloadInput
        {
        }
        public class DevServerLoginOutput : PlayerIOChannel.AuthenticateDownloadOutput
        {
        }
        public class WebserviceOnlineTestArgs : PlayerIOChannel.ListServersInput
        {
        }
        public class WebserviceOnlineTestOutput : PlayerIOChannel.ListServersOutput
        {
        }
        public class GetServerInfoArgs : PlayerIOChannel.ListPortsForMachineInput
        {
        }
        public class GetServerInfoOutput : PlayerIOChannel.ListPortsForMachineOutput
        {
        }
    }
    public abstract partial class PlayerIOChannel
    {
        public partial class RelocationOutput
        {
            public void Deserialize(ICodedInputStream reader)
            {
                int tag;
                WireType wireType;
                // ReadHeader returns false at the end of the current message, which for a nested
                // read is the limit ReadMessage set, so this loop stops there.
                while (reader.ReadHeader(out tag, out wireType))
                {
                    switch (tag)
                    {
                        case 1:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                // Destination is a single field; if it appears twice, the later
                                // value replaces the earlier one.
                                Destination = reader.ReadMessage(new ApiChannel.ServerEndpoint());
                            }
                            else
                            {
                                throw new InvalidMessageException(1, "Destination");
                            }
                            break;
                        }
                        case 2:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                // The repeated lists are created with their first element, so a
                                // reply without the field leaves them null rather than empty.
                                if (additionalChoices_ == null)
                                {
                                    additionalChoices_ = new List<ApiChannel.ServerEndpoint>();
                                }
                                additionalChoices_.Add(reader.ReadMessage(new ApiChannel.ServerEndpoint()));
                            }
                            else
                            {
                                throw new InvalidMessageException(2, "AdditionalChoices");
                            }
                            break;
                        }
                        case 3:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                if (relocatedRoomIds_ == null)
                                {
                                    relocatedRoomIds_ = new List<string>();
                                }
                                relocatedRoomIds_.Add(reader.ReadString());
                            }
                            else
                            {
                                throw new InvalidMessageException(3, "RelocatedRoomIds");
                            }
                            break;
                        }
                        default:
                        {
                            // Unknown fields are skipped by their wire type, so a reply carrying
                            // extra fields still reads.
                            reader.Skip(tag, wireType);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// The size is the encoded body without its own length prefix; GetMessageSize and
            /// WriteMessage add that prefix.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // A match means this message was already sized in the same serialize pass; the
                // message must not change between that pass and the write.
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (Destination != null)
                {
                    size += CodedOutputStream.GetTagSize(1) + CodedOutputStream.GetMessageSize(Destination, sizeCacheId);
                }
                if (additionalChoices_ != null && additionalChoices_.Count > 0)
                {
                    foreach (ApiChannel.ServerEndpoint element in additionalChoices_)
                    {
                        // Null elements are skipped and add no bytes, in both lists.
                        if (element != null)
                        {
                            size += CodedOutputStream.GetTagSize(2) + CodedOutputStream.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                if (relocatedRoomIds_ != null && relocatedRoomIds_.Count > 0)
                {
                    foreach (string element in relocatedRoomIds_)
                    {
                        if (element != null)
                        {
                            // Each room id costs a tag byte plus its length varint and UTF-8
                            // bytes, so "ab" adds 1 + 1 + 2 = 4.
                            size += CodedOutputStream.GetTagSize(3) + CodedOutputStream.GetStringSize(element);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
