/*
 * Lists sale request kinds 1 to 3, numbered the same as enPurchaseRequestType.
 */
namespace Core.Common.Enums
{
    public enum enSaleRequestType
    {
        InternalRequest = 1,
        SaleRequest = 2,

        Quotation = 3
    }
}
