/*
 * Lists tax kinds: PurchaseTax (1) and SaleTax (2); no member has 0.
 */
namespace Core.Common.Enums
{
    public enum enTaxType
    {
        PurchaseTax = 1, SaleTax = 2,
    }
}
