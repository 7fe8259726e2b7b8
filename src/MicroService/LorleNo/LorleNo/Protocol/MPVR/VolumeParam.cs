/*
 * Protobuf volume-rendering request, subtype tag 12 of ExchangeMessage, holding viewer size,
 * position, window, click and move offsets, clip points with a clip value, a LUT file name and
 * JPEG quality.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace LorleNo.Protocol.MPVR
{
    [ProtoContract]
    public class VolumeParam : ExchangeMessage
    {
        [ProtoMember(1)]
        public int ViewerWidth { get; set; }

        [ProtoMember(2)]
        public int ViewerHeight { get; set; }

        [ProtoMember(3)]
        public int Position { get; set; }

        [ProtoMember(4)]
        public int VolumeWW { get; set; }


        [ProtoMember(5)]
        public int VolumeWL { get; set; }

        [ProtoMember(6)]
        public int ClickX { get; set; }
        [ProtoMember(7)]
        public int ClickY { get; set; }
        [ProtoMember(8)]
        public int MoveX { get; set; }
        [ProtoMember(9)]
        public int MoveY { get; set; }

        [ProtoMember(10)]
        public IList<FloatKeyPoint> ClipPoints { get; set; }
        [ProtoMember(11)]
        public byte ClipValue { get; set; }
        [ProtoMember(12)]
        public string LutFileName { get; set; }
        /// <summary>
        /// Declared long, whereas RebuildQuery.JpegQuality is int; an int value assigns here
        /// implicitly.
        /// </summary>
        [ProtoMember(13)]
        public long JpegQuality { get; set; }

    }
}
