/*
 * Talks to the ERP server over HTTP through one shared HttpClient, which has a 30-second timeout
 * and a JSON Accept header. Every call passes a relative path to SendAsync, which resolves it
 * against baseURL through MakeUri and sends a non-null body as Newtonsoft JSON. Reads go through
 * GetAsync, which deserializes the reply, while posts and deletes report only IsSuccessStatusCode.
 * baseURL has to be set before the first call, and LoginAsync has to succeed before the others,
 * because LoginAsync is where this class installs the Bearer token the other calls send. The vis
 * server settings are kept apart from all this and are mirrored into visModule.
 */
using Core.Common.Enums;
using Core.Common.Model.Security;
using Newtonsoft.Json;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace SYRENIA.Client.Common.Services
{
    // The REST API of the SYRENIA ERP server. Routes are under baseURL + "api/..."; the server pages
    // items by 10500 and customers and vouchers by 50, as MainService expects.
    public class SLSAPI : ISLSAPI
    {
        /// <summary>
        /// All requests share this client, so the Authorization header that LoginAsync sets on
        /// DefaultRequestHeaders goes with every later call; Client exposes this same instance.
        /// </summary>
        private readonly HttpClient client;
        private AuthenticationResponse authData;
        private visServerInfo visInfo;
        /// <summary>
        /// Holds the GetVisConnect value while visInfo is null; once visInfo is set, the getter
        /// reads visInfo instead. Example: setting GetVisConnect to 3 with no visInfo reads back 3;
        /// assigning a baseVisURL whose GetVisConnect is 1 then copies 1 here, and the getter
        /// returns 1.
        /// </summary>
        private int getVisConnect;

        public SLSAPI()
        {
            client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(30);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public HttpClient Client => client;

        public AuthenticationResponse AuthData => authData;

        public string baseURL { get; set; }

        public visServerInfo baseVisURL
        {
            get { return visInfo; }
            set
            {
                visInfo = value;
                visModule._visServerInfo = value;
                // A null value still clears visInfo and visModule._visServerInfo, but
                // getVisConnect keeps its last number, and the getter falls back to that number.
                if (value != null)
                {
                    getVisConnect = value.GetVisConnect;
                }
            }
        }

        public int GetVisConnect
        {
            get { return visInfo != null ? visInfo.GetVisConnect : getVisConnect; }
            set
            {
                // Both copies are written, so the value outlives a later null visInfo and matches
                // visInfo while one is set.
                getVisConnect = value;
                if (visInfo != null)
                {
                    visInfo.GetVisConnect = value;
                }
            }
        }

        public VisLoginInfo visLoginInfo => visModule.loginInfo;

        public Task SaveVisServerInfo(visServerInfo info)
        {
            // Only runs the baseVisURL setter and completes at once; nothing is awaited or stored
            // anywhere else here.
            baseVisURL = info;
            return Task.CompletedTask;
        }

        // null when the server refuses the user name or password
        public async Task<AuthenticationResponse> LoginAsync(LoginInfo loginInfo)
        {
            using (var response = await SendAsync(HttpMethod.Post, "api/auth/login", loginInfo))
            {
                // Refused credentials (401 or 403) give null; any other failing status throws
                // HttpRequestException from EnsureSuccessStatusCode, and a success reply without a
                // token also gives null.
                if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
                {
                    return null;
                }
                response.EnsureSuccessStatusCode();
                var auth = JsonConvert.DeserializeObject<AuthenticationResponse>(await response.Content.ReadAsStringAsync());
                if (auth == null || string.IsNullOrEmpty(auth.AuthToken))
                {
                    return null;
                }
                // On any null return above, authData and the client's Authorization header keep
                // whatever an earlier login left. IsLogin is set here whatever the server sent.
                auth.IsLogin = true;
                authData = auth;
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", auth.AuthToken);
                return auth;
            }
        }

        public async Task<AuthenticationResponse> LoginAsync2(LoginInfo loginInfo)
        {
            // Same request and same result as LoginAsync.
            return await LoginAsync(loginInfo);
        }

        public async Task<List<MobileItemCategory>> GetItemCategoriesDataAsync()
        {
            return await GetAsync<List<MobileItemCategory>>("api/categories");
        }

        public async Task<List<MobileItem>> GetItemsDataAsync(int pageNo)
        {
            // pageNo goes into the query unchanged, and the caller decides when to stop asking for
            // pages; a 404 yields a null list, not an empty one.
            return await GetAsync<List<MobileItem>>("api/items?page=" + pageNo);
        }

        public async Task<List<MobileCustomer>> GetCustomersDataAsync(int pageNo)
        {
            return await GetAsync<List<MobileCustomer>>("api/customers?page=" + pageNo);
        }

        public async Task<bool> AddInvoiceAsync(MobileInvoice invoice)
        {
            // Reports failure as false instead of throwing; network errors and the 30-second
            // timeout still throw out of client.SendAsync.
            using (var response = await SendAsync(HttpMethod.Post, "api/invoices", invoice))
            {
                return response.IsSuccessStatusCode;
            }
        }

        public async Task<bool> AddPaymentVoucherAsync(MobilPaymentVoucher pv)
        {
            using (var response = await SendAsync(HttpMethod.Post, "api/vouchers", pv))
            {
                return response.IsSuccessStatusCode;
            }
        }

        public async Task<List<MobileInvoice>> GetMobileInvoiceListAsync()
        {
            // The enum value cast to int is the server-side filter, so this, the return list and
            // the order list differ only in that number.
            return await GetAsync<List<MobileInvoice>>("api/invoices?type=" + (int)enInvTransactionType.POS_Form);
        }

        public async Task<MobileInvoice> GetMobileInvoiceAsync(Guid Id)
        {
            return await GetAsync<MobileInvoice>("api/invoices/" + Id);
        }

        public async Task<List<MobilPaymentVoucher>> GetMobilePaymentListAsync(int pageNo)
        {
            return await GetAsync<List<MobilPaymentVoucher>>("api/vouchers?page=" + pageNo);
        }

        public async Task<List<MobileInvoice>> GetMobileRetInvoiceListAsync()
        {
            return await GetAsync<List<MobileInvoice>>("api/invoices?type=" + (int)enInvTransactionType.POSRetInv);
        }

        public async Task<List<MobileInvoice>> GetMobileOrderListAsync()
        {
            return await GetAsync<List<MobileInvoice>>("api/invoices?type=" + (int)enInvTransactionType.POSOrder);
        }

        public async Task<List<GenReportOfflineDto>> GetReportDataListAsync()
        {
            return await GetAsync<List<GenReportOfflineDto>>("api/reports");
        }

        public async Task<GenReportOfflineDto> GetReportDataAsync(Guid Id)
        {
            return await GetAsync<GenReportOfflineDto>("api/reports/" + Id);
        }

        public async Task<bool> DeleteMobileInvoiceAsync(Guid Id)
        {
            // Sends no body; gives false for any non-success status, 404 included.
            using (var response = await SendAsync(HttpMethod.Delete, "api/invoices/" + Id, null))
            {
                return response.IsSuccessStatusCode;
            }
        }

        public async Task<bool> DeleteMobileVoucherAsync(Guid Id)
        {
            using (var response = await SendAsync(HttpMethod.Delete, "api/vouchers/" + Id, null))
            {
                return response.IsSuccessStatusCode;
            }
        }

        // the item whose code, code padded to 14 digits, or barcode is code; null when there is none
        public async Task<MobileItem> GetItemsDataByCodeAsync(int trnCode, string code)
        {
            // A null code or name is sent as an empty string. Escaping keeps spaces, '&' or '+'
            // from breaking the query; for example, name "A&B" goes out as name=A%26B.
            return await GetAsync<MobileItem>("api/items/bycode?code=" + Uri.EscapeDataString(code ?? "") + "&trn=" + trnCode);
        }

        public async Task<MobileItem[]> GetItemsDataByNameAsync(int trnCode, string name)
        {
            return await GetAsync<MobileItem[]>("api/items/byname?name=" + Uri.EscapeDataString(name ?? "") + "&trn=" + trnCode);
        }

        public async Task<ItemStocksQuantity[]> GetItemStockListAsync(Guid itemId)
        {
            return await GetAsync<ItemStocksQuantity[]>("api/items/" + itemId + "/stocks");
        }

        public async Task<ItemPrices> GetItemPriceListAsync(Guid itemId)
        {
            return await GetAsync<ItemPrices>("api/items/" + itemId + "/prices");
        }

        private Uri MakeUri(string path)
        {
            // Checked on every call, so a change to baseURL between calls takes effect at once.
            if (string.IsNullOrEmpty(baseURL))
            {
                throw new InvalidOperationException("The ERP server address is not set");
            }
            return new Uri(baseURL.TrimEnd('/') + "/" + path);
        }

        private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, object body)
        {
            var request = new HttpRequestMessage(method, MakeUri(path));
            if (body != null)
            {
                // Serialized with Newtonsoft's default settings and sent with Content-Type
                // application/json; charset=utf-8.
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            }
            // The request and its content are disposed once SendAsync returns. The response
            // belongs to the caller, and every caller here disposes it in a using block.
            using (request)
            {
                return await client.SendAsync(request);
            }
        }

        // null when the server has no such thing (404); other failures throw
        private async Task<T> GetAsync<T>(string path) where T : class
        {
            using (var response = await SendAsync(HttpMethod.Get, path, null))
            {
                // A 404 becomes null so lookups by id or code can test for null; callers of the
                // list methods get null in that case too.
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                response.EnsureSuccessStatusCode();
                // A reply body that is JSON null also yields null.
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
            }
        }
    }
}
