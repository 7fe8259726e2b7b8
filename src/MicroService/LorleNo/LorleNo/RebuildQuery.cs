/*
 * Gathers every request parameter for a rebuild: series identity and type, a channel key, MPR
 * settings, VR interaction values, field-of-view options, a kernel id and JPEG quality.
 * ParamCreator copies the MPR part into an MCPRParam; the class itself is not a protobuf contract.
 */
using System;

namespace LorleNo
{
    public class RebuildQuery
    {
        public string StudyUniqueId { get; set; }
        public string SeriesInstanceUID { get; set; }
        public string Type { get; set; }

        public string ChannelKey { get; set; }

        //MPR Volume
        public string SrcImgKind { get; set; }
        public string DstImgKind { get; set; }
        public string MPRKind { get; set; }
        public string ProjectMode { get; set; }
        public string DistanceInImg { get; set; }
        public int WindowWidth { get; set; }
        public int WindowCenter { get; set; }
        /// <summary>
        /// Pipe-separated "x,y" pairs parsed by ParamCreator; empty or "undefined" means no points.
        /// </summary>
        public string KeyPoint { get; set; }
        public int SectionNumber { get; set; }

        public int CSImgIndex { get; set; }

        public int Width { get; set; }
        public int Height { get; set; }


        //VR
        public int VolumePosition { get; set; }
        public string VolumeLutName { get; set; }
        public byte ClipValue { get; set; }
        public int ClickX { get; set; }
        public int ClickY { get; set; }
        public int MoveX { get; set; }
        public int MoveY { get; set; }        

        //FOV VR MPR
        public bool IsFovRegion { get; set; }
        public int FovCenterX { get; set; }
        public int FovCenterY { get; set; }
        public int FovCenterSlice { get; set; }
        public int FovSize { get; set; }

        //Kernal Control
        public string ImageKernalID { get; set; }

        public int JpegQuality { get; set; }
    }
}
