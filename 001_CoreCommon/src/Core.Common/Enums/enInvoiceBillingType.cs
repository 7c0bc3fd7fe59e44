/*
 * Lists invoice billing types from 1 to 11 with no gaps, each tagged with English and Arabic
 * labels. Values 1 to 9 match enPurchaseRequestBillingType name for name, so a cast between the
 * two keeps the meaning for those values. ReceiveOrder (10) and MarketOrder (11) exist only here.
 */
using Core.Common.Helpers;

namespace Core.Common.Enums
{
    public enum enInvoiceBillingType
    {
        [CustomConstAttributes(("Cash"), ("نقدا"))]
        Cash = 1,
        [CustomConstAttributes(("On Credit"), ("على الحساب"))]
        OnCredit = 2,
        [CustomConstAttributes(("Chaque"), ("شيك"))]
        Chaque = 3,
        [CustomConstAttributes(("Order"), ("طلب"))]
        Order = 4,
        [CustomConstAttributes(("Insstallment"), ("قسط"))]
        Insstallment = 5,
        [CustomConstAttributes(("Without Voucher"), ("بدون قيد"))]
        WithoutVoucher = 6,
        [CustomConstAttributes(("Delivery Order"), ("أمر تسليم"))]
        DeliveryOrder = 7,
        [CustomConstAttributes(("Trip"), ("نقل"))]
        Trip = 8,
        [CustomConstAttributes(("Consignment"), ("أمانة"))]
        Consignment = 9,
        [CustomConstAttributes(("Receive Order"), ("طلب إستلام"))]
        ReceiveOrder = 10,

        [CustomConstAttributes(("Market Order"),("طلب سوق"))]
        MarketOrder = 11,
        

    }
}
