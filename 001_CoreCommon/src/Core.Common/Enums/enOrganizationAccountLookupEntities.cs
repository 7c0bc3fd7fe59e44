/*
 * Numbers account lookup entities 0 to 2; GenBanks is 0 here, as it is in
 * enOrganizationLookupEntities.
 */
using Core.Common.Helpers;
namespace Core.Common.Enums
{
    public enum enOrganizationAccountLookupEntities
    {
        GenBanks = 0,
        GenCreditCards = 1,
        GenCashBoxes =2
    }
}
