/*
 * Lists purchase request kinds 1 to 3; no member has 0.
 */
namespace Core.Common.Enums
{
    public enum enPurchaseRequestType
    {
        InternalRequest = 1,
        PurchaseRequest = 2,

        Quotation = 3
    }
}
