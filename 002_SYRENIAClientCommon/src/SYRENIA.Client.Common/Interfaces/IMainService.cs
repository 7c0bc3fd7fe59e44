/*
 * Declares the client service contract. It exposes an HttpClient and the current
 * AuthenticationResponse, online and server-connection checks, and login. It also covers
 * refreshing the item, customer and report caches, lookups that mirror IDatabase's item queries,
 * and adding invoices and payment vouchers and sending them to the server. Most operations are
 * async and either report success as bool or return data; ShowAlert is synchronous.
 */
using Core.Common.Model.Security;
using SYRENIA.Client.Common.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SYRENIA.Client.Common.Interfaces
{

    public interface IMainService
    {
        HttpClient Client { get; } 
        AuthenticationResponse AuthData { get; }
        bool IsOnLine();
        bool IsConnectedToServer { get; }
        /// <summary>
        /// forceLoginToServer is optional and is false when omitted.
        /// </summary>
        Task<AuthenticationResponse> LoginAsync(string userName, string password, bool rememberMe, bool forceLoginToServer = false);
        Task<bool> RefreshItemCacheAsync();
        Task<bool> RefreshCustomerCacheAsync();
        Task<bool> RefreshReportCasheAsync();
        Task<List<MobileItemCategory>> GetItemCategories();
        /// <summary>
        /// These three overloads repeat the parameters and defaults of IDatabase.GetAllItemsAsync:
        /// max is int.MaxValue and pageSize is 10.
        /// </summary>
        Task<List<MobileItem>> GetItems(Guid categoryId, int max= int.MaxValue);
        Task<List<MobileItem>> GetItems();
        Task<List<MobileItem>> GetItems(int pageNo, int pageSize = 10);
        Task<List<MobileItem>> GetItemByCodeAsync(string code);
        Task<List<MobileItem>> GetItemByNameAsync(string name, int max = int.MaxValue);
        Task<List<MobileCustomer>> GetCustomers();
        Task<LoginInfo> GetLoginInfo();
        Task<bool> AddInvoice(MobileInvoice inv);
        Task<bool> AddPaymentVoucher(MobilPaymentVoucher pv);
        Task<bool> SendInvoicesToServer();
        Task<bool> SendPaymentVouchersToServer();
        Task<int> GetItemsCountAsync();
        Task<int> GetCustomerCountAsync();
        Task<int> GetSaleCountAsync();
        Task<int> NextInvoiceNumber();
        Task<long> NextPaymentVoucherNumber();
        Task<int> Print();
        void ShowAlert(string caption, string message, string buttton);
        Task<MobileReportData> GetReportDataAsync(Guid repId);
        Task<List<MobileReportData>> GetReportsListAsync();
    }
}
