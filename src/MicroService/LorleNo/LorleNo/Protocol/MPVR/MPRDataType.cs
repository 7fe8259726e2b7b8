/*
 * Describes a sample format: float or integer, signedness and bit width.
 */
namespace LorleNo.Protocol.MPVR
{
    public struct MPRDataType
    {
        public bool Float;
        public bool Signed;
        public int BitsPerSample;
    }
}
