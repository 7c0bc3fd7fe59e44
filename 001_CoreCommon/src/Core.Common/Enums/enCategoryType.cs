/*
 * Lists category kinds numbered 1 to 6, then Delegates at 100; no member has 0.
 */
namespace Core.Common.Enums
{
    public enum enCategoryType
    {
        Customers = 1,
        Suppliers = 2,
        CostCenters = 3,
        Items = 4,
        Stocks = 5,
        Assets = 6,
        Delegates = 100
    }
}
