/*
 * Describes a field-of-view region by its center, slice and size, and reports the freshly
 * constructed all-zero state as invalid.
 */
namespace LorleNo
{
    public class FovRegion
    {
        public FovRegion ()
        {
            CenterX = 0;
            CenterY = 0;
            Size = 0;
        }

        public bool IsInvalide()
        {
            // CenterSlice is not checked, so Size 5 at center (0,0) is valid.
            if (CenterX == 0 && CenterY == 0 && Size == 0)
                return true;
            return false;
        }
        public int CenterX { get; set; }
        public int CenterY { get; set; }
        public int CenterSlice { get; set; }
        public int Size { get; set; }
    }
}
