/*
 * Lists payment method kinds 1 to 4, used as the type of IPaymentVoucher.PaymentType; no member
 * has 0.
 */
namespace Core.Common.Enums
{
    public enum enumPaymentMethodType
    {
        CREDIT = 1,
        EMAIL = 2,
        BANK_TRANSFER = 3,
        CASH = 4
    }
}
