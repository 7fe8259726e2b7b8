/*
 * A 2-D image result: pixel size, spacing, sample format and raw bytes.
 */
namespace LorleNo.Protocol.MPVR
{
    public struct MPRVolumeImage
    {
        public int Width;
        public int Height;
        public float XSpacing;
        public float YSpacing;
        public MPRDataType DataType;
        public byte[] ImageData; 
    }
}
