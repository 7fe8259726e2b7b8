/*
 * Rebuild outcome codes, Success 0 through Disconnect 5 in declared order.
 */
namespace LorleNo
{
    public enum RebuildState
    { 
        Success,
        Pending,
        Downding,
        Noservice,
        Failed,
        Disconnect
    }
}
