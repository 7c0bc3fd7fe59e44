/*
 * Declares no members; a variable of this enum defaults to 0, which has no name.
 */
namespace Core.Common.Enums
{
    public enum enAccEntryVoucherType
    {
    }
}
