/*
 * Service availability: Normal is 0 and NoService is 1.
 */
namespace LorleNo.Protocol
{
    public enum ServiceState
    {
        Normal,
        NoService
    }
}
