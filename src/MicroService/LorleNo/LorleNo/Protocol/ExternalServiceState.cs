/*
 * Protobuf message reporting an external service's type, IP address, integer state code and a
 * free-text comment, under field numbers 1 to 4.
 */
using ProtoBuf;

namespace LorleNo.Protocol
{
    /// <summary>
    /// 外部程序状态
    /// </summary>
    [ProtoContract]
    public class ExternalServiceState
    {
        [ProtoMember(1)]
        public string ServiceType { get; set; }

        [ProtoMember(2)]
        public string ServiceIP { get; set; }

        [ProtoMember(3)]
        public int ServiceState { get; set; }

        [ProtoMember(4)]
        public string Comment { get; set; }
    }
}
