/*
 * Lists account types from 1 to 6 with English and Arabic labels: three credit and debit kinds,
 * then Active, OnHold and Cancelled. No member has 0, so default(enAccountType) has no label.
 */
using Core.Common.Helpers;

namespace Core.Common.Enums
{
    public enum enAccountType
    {
        [CustomConstAttributes(("Credit/Debit"), ("مدين/دائن"))]
        CreditDebit = 1,

        [CustomConstAttributes(("Credit"), ("دائن"))]
        Credit = 2,

        [CustomConstAttributes(("Debit"), ("مدين"))]
        Debit = 3,

        [CustomConstAttributes(("Active"), ("فعال"))]
        Active = 4,

        [CustomConstAttributes(("On Hold"), ("مجمد"))]
        OnHold = 5,

        [CustomConstAttributes(("Cancelled"), ("متوقف"))]
        Cancelled = 6,



    }
}
