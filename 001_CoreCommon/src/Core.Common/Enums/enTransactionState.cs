/*
 * Lists transaction states numbered 0 to 5 in order, with NEW at 0 as the default value.
 */
namespace Core.Common.Enums
{
    public enum enTransactionState
    {

        NEW = 0,
        DRAFT = 1,
        SAVED = 2,
        POSTED = 3,
        TRASHED = 4,
        DELETED = 5
    }
}
