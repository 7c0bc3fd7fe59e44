/*
 * Names the account statuses with explicit integer values, each tagged with an English and an
 * Arabic label through CustomConstAttributes. Group accounts take a multiple of ten and the
 * single-account form adds one, as with Customers 10 and Customer 11 or Assets 60 and Asset 61.
 */
using Core.Common.Helpers;

namespace Core.Common.Enums
{ 
    public enum enAccountStatus
    {
        [CustomConstAttributes(("Final"), ("ختامي"))]
        Final = -1,

        [CustomConstAttributes(("Main"), ("رئيسي"))]
        Main = 0,

        /// <summary>
        /// The member is named Leafe but its labels say Sub.
        /// </summary>
        [CustomConstAttributes(("Sub"), ("فرعي"))]
        Leafe = 1,
        [CustomConstAttributes(("Main2"), ("رئيسي2"))]
        Main2 = 2,

        [CustomConstAttributes(("Customers"), ("زبائن"))]
        Customers = 10,

        [CustomConstAttributes(("Suppliers"), ("موردين"))]
        Suppliers = 20,

        [CustomConstAttributes(("Employees"), ("موظفين"))]
        Employees = 30,

        [CustomConstAttributes(("Customer"), ("زبون"))]
        Customer = 11,

        [CustomConstAttributes(("Supplier"), ("مورد"))]
        Supplier = 21,

        [CustomConstAttributes(("Employee"), ("موظف"))]
        Employee = 31,


        [CustomConstAttributes(("Assets"), ("أصول"))]
        Assets = 60,

        [CustomConstAttributes(("Asset"), ("أصل"))]
        Asset = 61,


    }
}
