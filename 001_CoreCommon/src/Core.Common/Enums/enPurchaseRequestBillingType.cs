/*
 * Lists purchase request billing types 1 to 9 without labels, matching the first nine values of
 * enInvoiceBillingType.
 */
namespace Core.Common.Enums
{
    public enum enPurchaseRequestBillingType
    {
        Cash = 1,
        OnCredit = 2,
        Chaque = 3,
        Order = 4,
        Insstallment = 5,
        WithoutVoucher = 6,
        DeliveryOrder = 7,
        Trip = 8,
        Consignment = 9,
    }
}
