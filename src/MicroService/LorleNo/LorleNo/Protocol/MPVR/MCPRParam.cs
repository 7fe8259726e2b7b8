/*
 * Protobuf MPR image request, subtype tag 11 of ExchangeMessage, filled by
 * ParamCreator.CreateMCPRParam from a RebuildQuery: image kinds, MPR kind, projection, distance,
 * window, key points, section, slice index and output size.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace LorleNo.Protocol.MPVR
{
    [ProtoContract]
    public class MCPRParam : ExchangeMessage
    {
        [ProtoMember(1)]
        public string SrcImgKind { get; set; }
        [ProtoMember(2)]
        public string DstImgKind { get; set; }
        [ProtoMember(3)]
        public string MPRKind { get; set; }
        [ProtoMember(4)]
        public string ProjectMode { get; set; }
        [ProtoMember(5)]
        public string DistanceInImg { get; set; }
        [ProtoMember(6)]
        public int WindowWidth { get; set; }

        [ProtoMember(7)]
        public int WindowCenter { get; set; }

        [ProtoMember(8)]
        public IList<FloatKeyPoint> KeyPoints { get; set; }

        [ProtoMember(9)]
        public int SectionNumber { get; set; }

        [ProtoMember(10)]
        public int CSImgIndex { get; set; }

        [ProtoMember(11)]
        public int Width { get; set; } 

        [ProtoMember(12)]
        public int Height { get; set; }
    }
}
