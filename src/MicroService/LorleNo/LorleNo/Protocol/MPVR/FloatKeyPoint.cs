/*
 * Float 2-D point sent as MPR key points and VR clip points.
 */
using ProtoBuf;

namespace LorleNo.Protocol.MPVR
{
    [ProtoContract]
    public class FloatKeyPoint
    {
        [ProtoMember(1)]
        public float X { get; set; }
        [ProtoMember(2)]
        public float Y { get; set; }
    }
}
