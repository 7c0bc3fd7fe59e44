/*
 * Declares database queries that return Vis-prefixed models. They load users by user name and
 * password, and items in full, by category, by search text, by code or by name. They also load
 * customers, currencies, account definitions, accounts, units and invoice, voucher and order
 * property lists. Two inserts return Task<int>, and the numbering methods take book, type and
 * property-id arguments.
 */
using SYRENIA.Client.Common.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SYRENIA.Client.Common.Interfaces
{
    public interface IVisDbase
    {
        Task<List<VisMobileItemCategory>> GetItemCategories();

        /// <summary>
        /// Returning a list lets a name-and-password lookup report zero, one or several matching
        /// users.
        /// </summary>
        Task<List<VisUser>> LoadUsers(String UserName, String Password);
        Task<List<VisPropInvoiceList>> GetAllPropInvoiceListAsync();

        /// <summary>
        /// Num and FNum are passed as strings, and the next invoice number also comes back as a
        /// string.
        /// </summary>
        Task<String> NextInvoiceNumber(String Book, int GetTp, int GetPropId, String Num);
        Task<List<VisMobileItem>> LoadItemsList();
        Task<List<VisMobileItem>> LoadItemsListFromCategory(int categoryId);
        Task<List<VisMobileItem>> LoadItemsListFromSearch(string txtSearch);
        Task<List<VisMobileCustomer>> LoadCustomersList();
        Task<List<VisCurrencyInfo>> LoadCurrencyList();
        Task<List<VisAccountDef>> LoadAccountDefList();

        Task<List<VisPropVoucherList>> LoadAllVoucherProperty();
        Task<string> GetMaxNumVoucher(String Book, int GetTp, int GetPropId, String FNum);

        Task<List<VisPropertyInfo>> LoadOrderPropertyList(int tp);

        /// <summary>
        /// Both inserts return an int whose meaning the implementation decides.
        /// </summary>
        Task<int> AddInvoiceAsync(VisInvoiceInfo invoice);
        Task<int> AddVoucherAsync(VisTakePaymentInfo voucher);
        Task<List<VisAccounts>> LoadAccountsList();
        Task<List<VisMatUnits>> LoadItemUnitsList();
        Task<List<VisMobileItem>> GetItemByCodeAsync(string code);
        Task<List<VisMobileItem>> GetItemByNameAsync(string name);

    }
}
