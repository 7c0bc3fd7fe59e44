/*
 * Lists book kinds with implicit numbers, so NotDefined is 0 and is also the default value.
 */
namespace Core.Common.Enums
{
    public enum enBookType
    {
        NotDefined,
        Accounting,
        Inventory
    }
}
