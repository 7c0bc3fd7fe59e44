/*
 * Declares the async contract for a local store of item categories, items, customers, invoices,
 * payment vouchers, report data and login info. Item categories, items and customers each get
 * single add, batch add, delete-all and reload members, plus get-all and lookup queries. Invoices
 * and vouchers instead get add, delete by id or by object, a lookup by Guid, a next-record getter
 * and a next-number getter. Every member returns a Task, so callers await each step. The interface
 * itself imposes no call order.
 */
using SYRENIA.Client.Common.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SYRENIA.Client.Common.Interfaces
{
    public interface IDatabase
    {
        Task Initiliaze(string dbPath);
        Task AddItemCategoryAsync(MobileItemCategory itemCategory);
        Task AddItemCategoriesAsync(List<MobileItemCategory> itemCategoriess);
        Task DeleteAllItemCategoriesAsync();
        Task ReloadAllItemCategoriesAsync(List<MobileItemCategory> itemCategories);
        Task<List<MobileItemCategory>> GetAllItemCategoriesAsync();
        Task AddItemAsync(MobileItem item);
        Task AddItemsAsync(List<MobileItem> items);
        Task DeleteAllItemsAsync();
        Task ReloadAllItemsAsync(List<MobileItem> items);
        Task<MobileItem> GetItemAsync(System.Guid id);
        /// <summary>
        /// The max default of int.MaxValue means there is no cap unless the caller passes one.
        /// </summary>
        Task<List<MobileItem>> GetAllItemsAsync(System.Guid categoryId, int max= int.MaxValue);
        Task<List<MobileItem>> GetAllItemsAsync();
        /// <summary>
        /// An int first argument binds to this overload rather than the Guid one. pageSize defaults
        /// to 10, and how pageNo is counted is left to the implementation.
        /// </summary>
        Task<List<MobileItem>> GetAllItemsAsync(int pageNo, int pageSize = 10);
        /// <summary>
        /// Returns a list, so a code may match no items or several.
        /// </summary>
        Task<List<MobileItem>> GetItemByCodeAsync(string code);
        Task<List<MobileItem>> GetItemByNameAsync(string name, int max = int.MaxValue);
        Task SaveLoginInfoAsync(LoginInfo info);
        Task<LoginInfo> GetLoginInfoAsync();
        Task AddCusomerAsync(MobileCustomer cusotmer);
        Task AddCusomersAsync(List<MobileCustomer> customers);
        Task DeleteAllCusomersAsync();
        Task ReloadAllCusomerAsync(List<MobileCustomer> customers);
        Task<MobileCustomer> GetCustomerAsync(System.Guid id);
        Task<List<MobileCustomer>> GetAllCustomersAsync();
        /// <summary>
        /// UpdateCounterAsync is overloaded for invoices and payment vouchers, and the argument's
        /// compile-time type picks the overload.
        /// </summary>
        Task UpdateCounterAsync(MobileInvoice invoice);
        Task AddInvoiceAsync(MobileInvoice invoice);
        Task DeleteInvoiceAsync(System.Guid id);
        Task DeleteInvoiceAsync(MobileInvoice invoice);
        Task<MobileInvoice> GetInvoicAsync(System.Guid id);
        Task<MobileInvoice> GetNextInvoice();
        /// <summary>
        /// Invoice numbers are int, while payment voucher numbers from NextPaymentVoucherNumber are
        /// long.
        /// </summary>
        Task<int> NextInvoiceNumber();
        Task<int> GetItemsCountAsync();
        Task<int> GetCustomerCountAsync();
        Task<int> GetSaleCountAsync();
        Task AddPaymentVoucherAsync(MobilPaymentVoucher pv);
        Task UpdateCounterAsync(MobilPaymentVoucher pv);
        Task DeletePaymentVoucherAsync(System.Guid id);
        Task DeletePaymentVoucherAsync(MobilPaymentVoucher pv);
        Task<MobilPaymentVoucher> GetPaymentVoucherAsync(System.Guid id);
        Task<MobilPaymentVoucher> GetNextPaymentVoucher();
        Task<long> NextPaymentVoucherNumber();
        /// <summary>
        /// Takes only a page number; unlike GetAllItemsAsync, this method has no page size
        /// parameter.
        /// </summary>
        Task<List<MobileInvoice>> GetMobileInvoiceListAsync(int pageNo);
        Task DeleteAllReportDataAsync();
        Task AddReportDataAsync(MobileReportData report);
        Task<MobileReportData> GetReportDataAsync(System.Guid repId);
        Task<List<MobileReportData>> GetReportsListAsync();
    }
}
