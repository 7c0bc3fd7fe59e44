/*
 * Lists organization kinds numbered implicitly, so NotDefine is 0 and is also the default value.
 */
using Core.Common.Helpers;

namespace Core.Common.Enums
{
    public enum enOrganizationType
    {
        NotDefine,
        Bussines,
        Teacher,
        Educational,
    }
}
