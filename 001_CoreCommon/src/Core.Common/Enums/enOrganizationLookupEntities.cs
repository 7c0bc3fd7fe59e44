/*
 * Numbers organization lookup entities 0 to 17 with no gaps. Apart from GenBanks at 0, equal
 * numbers here and in enOrganizationAccountLookupEntities name different entities; for example, 1
 * is Markets here but GenCreditCards there.
 */
using Core.Common.Helpers;
namespace Core.Common.Enums
{
    public enum enOrganizationLookupEntities
    {
        GenBanks = 0,
        Markets = 1,
        GenCurrencies = 2,
        GenCompanies = 3,
        GenInsuranceCompanies = 4,
        GenDiscounts = 5,
        GenTaxTerms = 6,
        GenDelegateses = 7,
        GenFinancialYears = 8,
        GenReportsOffline = 9,
        GenPlans = 10,
        InvStocks = 11,
        InvItemClasses = 12,
        InvUnits = 13,
        GenAgents = 14,
        GenBooks=15,
        WorkFlowTemplates = 16,
        WorkFlows=17
       
    }
}
