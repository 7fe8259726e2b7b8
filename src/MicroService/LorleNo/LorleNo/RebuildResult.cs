/*
 * Protobuf reply to a rebuild request: status, channel key, the image as Base64 with its size,
 * slice range and count, pixel spacing, thickness values, reversal flag, series sections, window
 * and a comment.
 */
using ProtoBuf;

namespace LorleNo
{
    [ProtoContract]
    public class RebuildResult
    {
        public RebuildResult()
        {
            Comment = "This is a RebuildResult";
        }
        [ProtoMember(1)]
        public int Status { get; set; }

        [ProtoMember(2)]
        public string ChannelKey { get; set; }

        [ProtoMember(3)]
        public int ImageWidth { get; set; }

        [ProtoMember(4)]
        public int ImageHeight { get; set; }

        [ProtoMember(5)]
        public string ImageBase64 { get; set; }

        [ProtoMember(6)]
        public float MaxSliceLocation { get; set; }

        [ProtoMember(7)]
        public float MinSliceLocation { get; set; }

        [ProtoMember(8)]
        public int NumberOfSlice { get; set; }

        [ProtoMember(9)]
        public float PixelSpacingX { get; set; }

        [ProtoMember(10)]
        public float PixelSpacingY { get; set; }

        [ProtoMember(11)]
        public byte Reversal { get; set; }

        [ProtoMember(12)]
        public float Thickness { get; set; }
      
        /// <summary>
        /// Field number 13 is not assigned; numbering jumps from 12 to 14.
        /// </summary>
        [ProtoMember(14)]
        public string SeriesSections { get; set; }

        [ProtoMember(15)]
        public int WindowWidth { get; set; }

        [ProtoMember(16)]
        public int WindowCenter { get; set; }

        [ProtoMember(17)]
        public string Comment { get; set; }
        //ThicknessEx
        [ProtoMember(18)]
        public float ThicknessEx { get; set; }

        /// <summary>
        /// LeftTopX, LeftTopY and ImageKernalID have no ProtoMember, so protobuf-net leaves them
        /// out and they read back as 0 and null.
        /// </summary>
        public int LeftTopX { get; set; }
        public int LeftTopY { get; set; }

        public string ImageKernalID { get; set; }
    }
}
