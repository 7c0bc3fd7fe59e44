/*
 * Declares no members; printing a value gives its number, since no name matches.
 */
namespace Core.Common.Enums
{
    public enum enPaymentProcessingType
    {
    }
}
