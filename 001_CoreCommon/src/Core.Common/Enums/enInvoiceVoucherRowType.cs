/*
 * Lists voucher row kinds: 0 for a user entry and 1 to 5 for base kinds. Cash, visa and bank
 * triples follow for invoice (6–8), tax (9–11) and discount (12–14), with DISCOUNT_MAIN at 15.
 */
namespace Core.Common.Enums
{
    public enum enInvoiceVoucherRowType
    {
        UserEntry = 0,
        INVOICE = 1,
        INVOICE_COST = 2,
        TAX = 3,
        DISCOUNT = 4,
        ADDITIONAL = 5,
        INVOICE_CASH = 6,
        INVOICE_VISA = 7,
        INVOICE_BANK = 8,
        TAX_CASH = 9,
        TAX_VISA = 10,
        TAX_BANK = 11,
        DISCOUNT_CASH = 12,
        DISCOUNT_VISA = 13,
        DISCOUNT_BANK = 14,
        DISCOUNT_MAIN = 15,
    }
}
