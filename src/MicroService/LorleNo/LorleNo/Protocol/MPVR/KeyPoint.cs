/*
 * Integer-coordinate 2-D point serialized with protobuf fields 1 and 2.
 */
using ProtoBuf;

namespace LorleNo.Protocol.MPVR
{
    [ProtoContract]
    public class KeyPoint
    {
        [ProtoMember(1)]
        public int X { get; set; }
        [ProtoMember(2)]
        public int Y { get; set; }
    }
}
