/*
 * Lists person states 1 to 4 with English and Arabic labels. The labels differ from the names:
 * Posted reads On Hold and Trashed reads Cancelled.
 */
using Core.Common.Helpers;

namespace Core.Common.Enums
{
    public enum enPersonStatus
    {
        [CustomConstAttributes(("Active"), ("فعال"))]
        Active = 1,

        [CustomConstAttributes(("New"), ("جديد"))]
        New = 2,

        [CustomConstAttributes(("On Hold"), ("متوقف"))]
        Posted = 3,

        [CustomConstAttributes(("Cancelled"), ("ملغي"))]
        Trashed = 4
    }
}
