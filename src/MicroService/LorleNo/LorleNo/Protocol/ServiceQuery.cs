/*
 * Protobuf request naming the service type being asked about.
 */
using ProtoBuf;

namespace LorleNo.Protocol
{
    [ProtoContract]
    public class ServiceQuery
    {
        [ProtoMember(1)]
        public string ServiceType { get; set; }
    }
}
