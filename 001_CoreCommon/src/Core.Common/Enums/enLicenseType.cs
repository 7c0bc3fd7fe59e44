/*
 * Lists license kinds Seat (1) and User (2); 0, the default value, has no name.
 */
namespace Core.Common.Enums
{
    public enum enLicenseType
    {
        Seat = 1, User = 2,
    }
}
