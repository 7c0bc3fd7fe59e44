/*
 * Declares a local store, opened through Initiliaze with a database path, for Vis-prefixed models:
 * login info, item categories, items, customers, currencies, account definitions, accounts, units,
 * property lists, invoices and vouchers. Several of these lists come with an Add, a Reload and a
 * Get method. Invoices and vouchers also get next-record, delete and count methods.
 */
using SYRENIA.Client.Common.Models;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;


namespace SYRENIA.Client.Common.Interfaces
{
    public interface IVisDatabase
    {
        /// <summary>
        /// Initiliaze, spelled as declared, is the only member that takes a database path.
        /// </summary>
        Task Initiliaze(string dbPath);

        // VIS FUNCTIONS GO HERE

        #region LoginHandling
        Task SaveLoginInfoAsync(VisLoginInfo info);

        Task<VisLoginInfo> GetLoginInfoAsync();

        #endregion LoginHandling

        #region ItemCategories
        Task AddItemCategoryAsync(VisMobileItemCategory itemCategory);
        Task DeleteAllItemCategoriesAsync();
        Task ReloadAllItemCategoriesAsync(List<VisMobileItemCategory> itemCategories);
        Task AddItemCategoriesAsync(List<VisMobileItemCategory> itemCategoriess);
        Task<List<VisMobileItemCategory>> GetItemCategories();
        #endregion ItemCategories

        #region Items
        Task AddItemAsync(VisMobileItem item);
        Task AddItemsAsync(List<VisMobileItem> items);
        Task DeleteAllItemsAsync();
        Task ReloadAllItemsAsync(List<VisMobileItem> items);
        Task<VisMobileItem> GetItemAsync(int id);
        /// <summary>
        /// With the default max of int.MaxValue the result is effectively uncapped. Defaults
        /// declared on an interface apply only to calls made through IVisDatabase; calls through
        /// the implementing class use that class's own defaults.
        /// </summary>
        Task<List<VisMobileItem>> GetAllItemsAsync(int categoryId, int max = int.MaxValue);
        Task<List<VisMobileItem>> GetAllItemsAsync();
        /// <summary>
        /// pageSize defaults to 10 items per page; whether pageNo counts from 0 or 1 is up to the
        /// implementation.
        /// </summary>
        Task<List<VisMobileItem>> GetAllItemsPageAsync(int pageNo, int pageSize = 10);
        /// <summary>
        /// Here a code lookup returns a list, not a single item as in
        /// ISLSAPI.GetItemsDataByCodeAsync.
        /// </summary>
        Task<List<VisMobileItem>> GetItemByCodeAsync(string code);

        Task<List<VisMobileItem>> GetItemByNameAsync(String name, int max = int.MaxValue);
        #endregion Items

        #region Customers

        Task AddCusomerAsync(VisMobileCustomer cusotmer);
        Task AddCusomersAsync(List<VisMobileCustomer> customers);
        Task DeleteAllCusomersAsync();
        Task ReloadAllCusomerAsync(List<VisMobileCustomer> customers);
        Task<VisMobileCustomer> GetCustomerAsync(int id);
        Task<List<VisMobileCustomer>> GetAllCustomersAsync();

        #endregion Customers

        #region TakePayment
        Task AddPaymentVoucherAsync(VisTakePaymentInfo pv);
        Task DeletePaymentVoucherAsync(int id);
        /// <summary>
        /// A payment voucher can be deleted either by its int id or by passing the
        /// VisTakePaymentInfo itself.
        /// </summary>
        Task DeletePaymentVoucherAsync(VisTakePaymentInfo pv);
        Task<VisTakePaymentInfo> GetPaymentVoucherAsync(int id);
        Task<VisTakePaymentInfo> GetNextPaymentVoucher();

        #endregion  TakePayment

        Task ReloadAllInvoicePropertiesAsync(List<VisPropInvoiceList> items);
        Task ReloadAllEntryPropertiesAsync(List<VisPropVoucherList> items);
        Task<List<VisPropInvoiceList>> GetAllPropInvoiceListAsync();

        Task<List<VisPropVoucherList>> GetAllPropVoucherListAsync();
        /// <summary>
        /// Both next-number methods take no arguments here, unlike IVisDbase.NextInvoiceNumber,
        /// which needs a book, type, property id and number.
        /// </summary>
        Task<String> NextInvoiceNumber();
        Task<int> NextInvoiceId();
        Task ReloadAllCurrenciesAsync(List<VisCurrencyInfo> curr);
        Task<List<VisCurrencyInfo>> GetAllCurrenciesAsync();

        Task AddCurrenciesAsync(List<VisCurrencyInfo> curr);

        Task ReloadAccountDefAsync(List<VisAccountDef> accountDefs);
        Task<List<VisAccountDef>> GetAccountDefAsync();

        Task AddAccountDefAsync(List<VisAccountDef> accountDefs);


        Task<VisInvoiceInfo> GetInvoiceGuidAsync(Guid id);

        /// <summary>
        /// The tp and Tp parameters here and below are plain ints rather than an enum, so the
        /// implementation decides which values are valid.
        /// </summary>
        Task<string> GetMaxNumVoucher(int tp);

        Task<VisInvoiceInfo> GetNextInvoice();

        Task DeleteInvoiceAsync(VisInvoiceInfo invoice);
        Task<List<VisInvoiceInfo>> GetAllInvoicesAsync();

        Task ReloadLoadOrderPropertyList(List<VisPropertyInfo> items);
        Task<List<VisPropertyInfo>> GetAllPropOrderListAsync();

        /// <summary>
        /// These adds return a plain Task, while the methods of the same name on IVisDbase return
        /// Task&lt;int&gt;.
        /// </summary>
        Task AddInvoiceAsync(VisInvoiceInfo invoice);
        Task AddVoucherAsync(VisTakePaymentInfo voucher);

        Task DeleteAllInvoiceAsync();

        Task ReloadAccountsAsync(List<VisAccounts> accounts);
        Task<List<VisAccounts>> GetAccountsAsync();
        Task AddAccountsAsync(List<VisAccounts> accounts);

        Task<List<VisTakePaymentInfo>> GetAllVouchersAsync(int Tp);
        Task DeleteVoucherAsync(VisTakePaymentInfo entry);
        Task DeleteAllVouchersAsync();

        Task<int> GetCountVouchersAsync(int Tp);
        Task<int> GetCountInvoicesAsync(int Tp);

        Task ReloadAllItemUnitsAsync(List<VisMatUnits> itemUnits);
        Task<List<VisMatUnits>> GetItemUnitsAsync();
        Task AddItemUnitsAsync(List<VisMatUnits> itemUnits);

        /// <summary>
        /// ReloadUsersList has no Async suffix, and this interface declares no matching getter for
        /// users.
        /// </summary>
        Task ReloadUsersList(List<VisUser> users);
    }
}
