/*
 * Lists languages numbered 1 to 3 with English and Arabic labels. French is the member Frnech, and
 * no member has 0.
 */
using Core.Common.Helpers;

namespace Core.Common.Enums
{
    public enum enLanguage
    {

        [CustomConstAttributes(("Arabic"), ("العربية"))]
        Arabic = 1,

        [CustomConstAttributes(("English"), ("الانكليزية"))]
        English = 2,

        [CustomConstAttributes(("French"), ("الفرنسية"))]
        Frnech = 3

    }
}
