/*
 * Numbers two generic lookup entities as 0 and 1.
 */
namespace Core.Common.Enums
{
    public enum enGenricLookupEntities
    {
        GenOrganizations = 0,
        GenCountries = 1
    }

}
