/*
 * Gives indexes 0 to 8, with no gaps, to lookup entities whose names start with a Const prefix.
 */
namespace Core.Common.Enums
{
    public enum enEnumLookupEntities
    {
        ConstCustomerSupplierClassifications = 0,
        ConstInvoiceBillingTypes = 1,
        ConstLanguages = 2,
        ConstCustomerSupplierStatuses = 3,
        ConstAccountStatuses = 4,
        ConstAccTransactionTypes = 5,
        ConstAccountTypes = 6,
        ConstAccEntryVoucherTypes = 7,
        ConstInvTransactionTypes = 8
    }
}
