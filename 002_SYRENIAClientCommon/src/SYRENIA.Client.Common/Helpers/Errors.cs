/*
 * Error codes pinned to explicit numbers, 1000 and 5000.
 */
namespace SYRENIA.Client.Common.Helpers
{
    public enum Errors
    {
        // Common
        InvalidLoginInformation = 1000,
        ErrorCommunicatingWithTheServer = 5000
    }

}
