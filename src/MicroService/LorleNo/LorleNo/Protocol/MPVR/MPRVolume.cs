namespace LorleNo.Protocol.MPVR
{
    /// <summary>
    /// Plain struct with no protobuf contract. Copies of the struct share the same VolumeData
    /// array.
    /// </summary>
    public struct MPRVolume
    {
        // The volume dimensions in pixels
        public int X;
        public int Y;
        public int Z;
        // The image dimensions in mm
        public float XSpacing;
        public float YSpacing;
        public float ZSpacing;
        // Volume data type
        public MPRDataType DataType;
        // The raw volume data
        public byte[] VolumeData;

        //FoVRegion
        public int LeftTopX;
        public int LeftTopY;
        public int Columns;
        public int Rows;
        public int SliceStart;
        public int SliceEnd;
    }

}
