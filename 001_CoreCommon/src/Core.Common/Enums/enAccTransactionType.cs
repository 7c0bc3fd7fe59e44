/*
 * An enum with no members, so any value it holds needs an explicit cast from int.
 */
namespace Core.Common.Enums
{
    public enum enAccTransactionType
    {
    }
}
