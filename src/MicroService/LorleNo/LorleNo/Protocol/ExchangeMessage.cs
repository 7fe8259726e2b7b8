/*
 * Base protobuf message carrying a unique key and a message-type string; LoadSeriesParam,
 * MCPRParam and VolumeParam are registered as subtypes under tags 10 to 12, so a message
 * serialized as ExchangeMessage keeps its concrete type.
 */
using LorleNo.Protocol.MPVR;
using ProtoBuf;
using System;

namespace LorleNo.Protocol
{
    [ProtoContract]
    [ProtoInclude(10, typeof(LoadSeriesParam))]
    [ProtoInclude(11, typeof(MCPRParam))]
    [ProtoInclude(12, typeof(VolumeParam))]
    public class ExchangeMessage
    {
        public ExchangeMessage()
        {
            UniqueKey = Guid.NewGuid().ToString();
        }

        public ExchangeMessage(string key)
        {
            UniqueKey = key;
        }

        [ProtoMember(1)]
        public string UniqueKey { get; set; }

        [ProtoMember(2)]
        public string MessageType { get; set; }
    }
}
