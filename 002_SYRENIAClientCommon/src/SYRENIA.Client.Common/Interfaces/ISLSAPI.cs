/*
 * Declares an asynchronous client contract built on an exposed HttpClient and a read-only
 * AuthenticationResponse. Two login methods take a LoginInfo and return an AuthenticationResponse.
 * The rest fetch or submit mobile items, categories, customers, invoices, payment vouchers and
 * reports. Item, customer and payment lists take a page number, while the invoice, return-invoice,
 * order and report lists take none.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Core.Common.Model.Security;
using SYRENIA.Client.Common.Models;
using SYRENIA.Client.Common.Services;

namespace SYRENIA.Client.Common.Interfaces
{
    public interface ISLSAPI
    {
        HttpClient Client { get; }
        AuthenticationResponse AuthData { get; }
        /// <summary>
        /// baseURL and baseVisURL have setters, unlike Client and AuthData, so callers can repoint
        /// them at run time; baseVisURL holds a visServerInfo, not a string.
        /// </summary>
        String baseURL {get;set;}
        visServerInfo baseVisURL {get;set;}

        Task SaveVisServerInfo(visServerInfo info);

        Task<AuthenticationResponse> LoginAsync(LoginInfo loginInfo);
        Task<AuthenticationResponse> LoginAsync2(LoginInfo loginInfo);

        Task<List<MobileItemCategory>> GetItemCategoriesDataAsync();

        Task<List<MobileItem>> GetItemsDataAsync(int pageNo);

        Task<List<MobileCustomer>> GetCustomersDataAsync(int pageNo);

        /// <summary>
        /// Adding an invoice or a payment voucher reports its outcome only as a bool; neither call
        /// returns the stored record.
        /// </summary>
        Task<bool> AddInvoiceAsync(MobileInvoice invoice);
        Task<bool> AddPaymentVoucherAsync(MobilPaymentVoucher pv);

        Task<List<MobileInvoice>> GetMobileInvoiceListAsync();
        Task<MobileInvoice> GetMobileInvoiceAsync(Guid Id);
        Task<List<MobilPaymentVoucher>> GetMobilePaymentListAsync(int pageNo);

        Task<List<MobileInvoice>> GetMobileRetInvoiceListAsync();
        Task<List<MobileInvoice>> GetMobileOrderListAsync();


        Task<List<GenReportOfflineDto>> GetReportDataListAsync();
        Task<GenReportOfflineDto> GetReportDataAsync(Guid Id);

        Task<bool> DeleteMobileInvoiceAsync(Guid Id);
        Task<bool> DeleteMobileVoucherAsync(Guid Id);

        /// <summary>
        /// The by-code lookup returns one MobileItem, but the by-name lookup returns an array, so a
        /// name may match several items; both also take trnCode.
        /// </summary>
        Task<MobileItem> GetItemsDataByCodeAsync(int trnCode, string code);

        Task<MobileItem[]> GetItemsDataByNameAsync(int trnCode, string name);

        Task<ItemStocksQuantity[]> GetItemStockListAsync(Guid itemId);
        Task<ItemPrices> GetItemPriceListAsync(Guid itemId);
        /// <summary>
        /// GetVisConnect is a settable int property, not a method, despite its Get prefix.
        /// </summary>
        int GetVisConnect { get; set; }
        VisLoginInfo visLoginInfo { get; }
    }
}
