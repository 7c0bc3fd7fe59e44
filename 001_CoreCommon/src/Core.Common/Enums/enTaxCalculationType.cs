/*
 * Lists tax calculation kinds: Percentage (1) or Fixed (2); no member has 0.
 */
namespace Core.Common.Enums
{
    public enum enTaxCalculationType
    {
        Percentage = 1, Fixed = 2,
    }
}
