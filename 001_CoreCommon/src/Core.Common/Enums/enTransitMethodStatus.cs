/*
 * Lists transit states 1 to 4, from Requested to Cancelled; no member has 0.
 */
namespace Core.Common.Enums
{
    public enum enTransitMethodStatus
    {
        Requested = 1,
        InTransit = 2,
        Completed = 3,
        Cancelled = 4
    }
}
