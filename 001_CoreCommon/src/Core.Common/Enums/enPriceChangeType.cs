/*
 * Lists sources of a price change, numbered 1 to 3; no member has 0.
 */
namespace Core.Common.Enums
{
    public enum enPriceChangeType
    { Item = 1, SaleInvoice = 2, PurchaseInvoice = 3 }
}
