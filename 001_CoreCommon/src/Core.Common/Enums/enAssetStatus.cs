/*
 * Lists asset states numbered implicitly from 0, so inserting a member renumbers every member
 * after it.
 */
namespace Core.Common.Enums
{
    public enum enAssetStatus
    {
        Active,
        Maintenance,
        InStock,
        Sold,
        Depreciated
    }
}
