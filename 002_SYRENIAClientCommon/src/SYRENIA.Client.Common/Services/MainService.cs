/*
 * Provides an abstract client service that sits between the UI, a remote API and local databases,
 * and decides on each call whether to read or write on the server or locally. Logins set
 * isConnectedToServer, and most reads check it together with IsOnLine, so data comes from the
 * server only after an online login and from the local store otherwise. Invoices and payment
 * vouchers go to the server when possible and are queued locally otherwise, to be pushed later by
 * the Send methods. A parallel family of Vis methods does the same against visDbase and
 * visDatabase, keeping loaded lists in static members of visModule as an in-memory cache.
 */
using Core.Common.Datasources;
using Core.Common.Model;
using Core.Common.Model.Security;
using SYRENIA.Client.Common.Helpers;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace SYRENIA.Client.Common.Services
{
    /// <summary>
    /// Abstract: a concrete subclass must supply Print and ShowAlert, and every catch block here
    /// reports through ShowAlert.
    /// </summary>
    public abstract class MainService : IMainService
    {
        /// <summary>
        /// Remote API client; Client and AuthData forward to it, and every non-Vis server call in
        /// this class goes through it.
        /// </summary>
        protected ISLSAPI api;
        /// <summary>
        /// Local store for login info, cached items, customers and reports, and the queue of
        /// invoices and payment vouchers waiting for the server.
        /// </summary>
        protected IDatabase database;
        /// <summary>
        /// Local store on the Vis side: read when offline, and reloaded with whatever visDbase
        /// returns when online.
        /// </summary>
        protected IVisDatabase visDatabase;
        /// <summary>
        /// Used on the online path of the Vis methods; LoginVisAsync warns and returns null when it
        /// is null.
        /// </summary>
        protected SYRENIA.Client.Common.Interfaces.IVisDbase visDbase;
        protected ISettings settings;
        /// <summary>
        /// Only successful online logins in this class change it, always to true; nothing here sets
        /// it back to false, so once true, reads keep going to the server for as long as IsOnLine
        /// holds.
        /// </summary>
        protected bool isConnectedToServer = false;

        /// <summary>
        /// Windows wininet entry point; the out parameter receives connection flags that
        /// IsConnectedToInternet discards.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// Implemented by the subclass; nothing in this class calls it.
        /// </summary>
        public abstract Task<int> Print();

        /// <summary>
        /// Both properties read straight through to api, so they reflect the state of the API
        /// client, including what its last login stored.
        /// </summary>
        public HttpClient Client => api.Client;

        public AuthenticationResponse AuthData => api.AuthData;

        /// <summary>
        /// Read-only view of the flag that the login methods set.
        /// </summary>
        public bool IsConnectedToServer => isConnectedToServer;

        /// <summary>
        /// Returns the connection state as the operating system reports it through wininet; a true
        /// result does not show that the API server can be reached.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            int desc;
            return InternetGetConnectedState(out desc, 0);
        }

        /// <summary>
        /// Virtual so a subclass can replace the check; every online or offline choice in this
        /// class goes through this method, so overriding it changes all of them at once.
        /// </summary>
        public virtual bool IsOnLine()
        {
            return IsConnectedToInternet();
        }

        /// <summary>
        /// Tries the server when IsOnLine is true or forceLoginToServer is set, and otherwise
        /// checks the credentials against the login stored in the local database. Success returns
        /// an AuthenticationResponse with IsLogin true. A server rejection, a failed offline match
        /// or any exception returns null, and an exception also raises an alert.
        /// SendInvoicesToServer and SendPaymentVouchersToServer call this with the stored
        /// credentials and forceLoginToServer true.
        /// </summary>
        public async Task<AuthenticationResponse> LoginAsync(string userName, string password, bool rememberMe, bool forceLoginToServer = false)
        {
            try
            {
                // An empty stored language falls back to "en" in the same way as a missing one.
                string lang = settings.Get(SYRENIA.Client.Common.Helpers.enAppSettings.Language, "en");
                lang = string.IsNullOrEmpty(lang) ? "en" : lang;
                SYRENIA.Client.Common.Models.LoginInfo loginInfo = new SYRENIA.Client.Common.Models.LoginInfo()
                {
                    UserName = userName,
                    Password = password,
                    Language = lang,
                    LoginDate = DateTime.Now
                };


                // The response stays null and loginSuccessful stays false unless one of the two
                // branches below succeeds.
                bool loginSuccessful = false;
                AuthenticationResponse uAuth = null;
                // The single | evaluates both operands, so IsOnLine runs even when the login is
                // forced.
                if (IsOnLine() | forceLoginToServer)
                {
                    uAuth = await api.LoginAsync2(loginInfo);
                    if (uAuth != null)
                    {
                        uAuth.IsLogin = true;
                        // Copies the book category ids and Grant/Revoke from the server response
                        // into the record saved locally, which the offline branch later rebuilds a
                        // response from.
                        loginInfo.OrderBookCategoryId = uAuth.OrderBookCategoryId;
                        loginInfo.PaymentBookCategoryId = uAuth.PaymentBookCategoryId;
                        loginInfo.PurchaseBookCategoryId = uAuth.PurchaseBookCategoryId;
                        loginInfo.RetSaleBookCategoryId = uAuth.RetSaleBookCategoryId;
                        loginInfo.SaleBookCategoryId = uAuth.SaleBookCategoryId;
                        loginInfo.Grant = uAuth.Grant;
                        loginInfo.Revoke = uAuth.Revoke;
                        loginInfo.IsLogin = true;
                        await database.SaveLoginInfoAsync(loginInfo);
                        loginSuccessful = true;
                        // Set before the upload thread starts, so the Send methods see a live
                        // connection and skip their own re-login through this method.
                        isConnectedToServer = true;
                        // Starts the upload of queued invoices and then queued payment vouchers
                        // without awaiting it; this method can return while the upload is still
                        // running, so the upload's alerts may appear after login has finished.
                        new Thread(async () => { await this.SendInvoicesToServer(); await this.SendPaymentVouchersToServer(); }).Start();
                    }
                }
                else
                {
                    // Offline path: success requires an exact, case-sensitive match of both user
                    // name and password with the stored login. isConnectedToServer is left as it
                    // was, so later reads use the local database unless a connection already
                    // exists.
                    var li = await database.GetLoginInfoAsync();
                    if (loginInfo.UserName == li.UserName && loginInfo.Password == li.Password)
                    {
                        uAuth = new AuthenticationResponse()
                        {
                            UserName = li.UserName,
                            OrderBookCategoryId = li.OrderBookCategoryId,
                            PaymentBookCategoryId = li.PaymentBookCategoryId,
                            PurchaseBookCategoryId = li.PurchaseBookCategoryId,
                            RetSaleBookCategoryId = li.RetSaleBookCategoryId,
                            SaleBookCategoryId = li.SaleBookCategoryId,
                            Grant = li.Grant,
                            Revoke = li.Revoke,
                            IsLogin = true
                        };
                        // Writes the stored record back unchanged; the new LoginDate built above
                        // is not part of it.
                        await database.SaveLoginInfoAsync(li);
                        loginSuccessful = true;
                    }
                }
                // rememberMe acts only after a successful login; a failed attempt leaves the saved
                // settings untouched.
                if (loginSuccessful)
                {
                    if (rememberMe)
                    {
                        settings.SaveLoginInfo(userName, password, rememberMe);
                    }
                    else
                    {
                        settings.ClearLoginInfo();
                    }
                }

                // Null here means the credentials were refused, either by the server or by the
                // offline comparison.
                return uAuth;
            }
            catch (Exception ex)
            {
                // Any failure, including one from the database or settings calls, is shown to the
                // user and reported as null, the same as a refusal.
                ShowAlert("Error", "Error executing Login: " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Runs the same steps as LoginAsync: a server login when online or forced, a
        /// stored-credential check otherwise, then the rememberMe handling. The background upload
        /// it starts uses the Send methods, which log in again through LoginAsync, not this method,
        /// when not connected.
        /// </summary>
        public async Task<AuthenticationResponse> LoginAsync2(string userName, string password, bool rememberMe, bool forceLoginToServer = false)
        {
            try
            {
                string lang = settings.Get(SYRENIA.Client.Common.Helpers.enAppSettings.Language, "en");
                lang = string.IsNullOrEmpty(lang) ? "en" : lang;
                SYRENIA.Client.Common.Models.LoginInfo loginInfo = new SYRENIA.Client.Common.Models.LoginInfo()
                {
                    UserName = userName,
                    Password = password,
                    Language = lang,
                    LoginDate = DateTime.Now
                };


                bool loginSuccessful = false;
                AuthenticationResponse uAuth = null;
                if (IsOnLine() | forceLoginToServer)
                {
                    uAuth = await api.LoginAsync2(loginInfo);
                    if (uAuth != null)
                    {
                        uAuth.IsLogin = true;
                        loginInfo.OrderBookCategoryId = uAuth.OrderBookCategoryId;
                        loginInfo.PaymentBookCategoryId = uAuth.PaymentBookCategoryId;
                        loginInfo.PurchaseBookCategoryId = uAuth.PurchaseBookCategoryId;
                        loginInfo.RetSaleBookCategoryId = uAuth.RetSaleBookCategoryId;
                        loginInfo.SaleBookCategoryId = uAuth.SaleBookCategoryId;
                        loginInfo.Grant = uAuth.Grant;
                        loginInfo.Revoke = uAuth.Revoke;
                        loginInfo.IsLogin = true;
                        await database.SaveLoginInfoAsync(loginInfo);
                        loginSuccessful = true;
                        isConnectedToServer = true;
                        // The same unawaited upload as in LoginAsync, started only after a server
                        // login succeeds.
                        new Thread(async () => { await this.SendInvoicesToServer(); await this.SendPaymentVouchersToServer(); }).Start();
                    }
                }
                else
                {
                    var li = await database.GetLoginInfoAsync();
                    if (loginInfo.UserName == li.UserName && loginInfo.Password == li.Password)
                    {
                        uAuth = new AuthenticationResponse()
                        {
                            UserName = li.UserName,
                            OrderBookCategoryId = li.OrderBookCategoryId,
                            PaymentBookCategoryId = li.PaymentBookCategoryId,
                            PurchaseBookCategoryId = li.PurchaseBookCategoryId,
                            RetSaleBookCategoryId = li.RetSaleBookCategoryId,
                            SaleBookCategoryId = li.SaleBookCategoryId,
                            Grant = li.Grant,
                            Revoke = li.Revoke,
                            IsLogin = true
                        };
                        await database.SaveLoginInfoAsync(li);
                        loginSuccessful = true;
                    }
                }
                if (loginSuccessful)
                {
                    if (rememberMe)
                    {
                        settings.SaveLoginInfo(userName, password, rememberMe);
                    }
                    else
                    {
                        settings.ClearLoginInfo();
                    }
                }

                return uAuth;
            }
            catch (Exception ex)
            {
                ShowAlert("Error", "Error executing Login: " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Checks the credentials against the user list from visDbase and, on a match, fills the
        /// static visModule state and returns its new loginInfo. Returns null when visDbase is
        /// missing, when offline and not forced (there is no local check on this path), when no
        /// user matches, and on any exception; exceptions here raise no alert.
        /// </summary>
        public async Task<SYRENIA.Client.Common.Models.VisLoginInfo> LoginVisAsync(string userName, string password, bool rememberMe, bool forceLoginToServer = false)
        {
            SYRENIA.Client.Common.Models.VisLoginInfo vAuth = null;
            try
            {

                // Checked first, so a missing connection to visual data is reported even when
                // offline.
                if (this.visDbase == null)
                {
                    ShowAlert("Warning", "There is no connection to visual data !", "OK");
                    return null;
                }

                if (IsOnLine() | forceLoginToServer)
                {
                    // The loaded list stays in visModule.UserList even when no user matches.
                    SYRENIA.Client.Common.Models.visModule.UserList = await visDbase.LoadUsers(userName, password);
                    if (SYRENIA.Client.Common.Models.visModule.UserList != null)
                    {
                        for (int i = 0; i < SYRENIA.Client.Common.Models.visModule.UserList.Count; i++)
                        {
                            // The user name may match either ANa or ENa, ignoring case through
                            // ToLower, while the password must match exactly; the break below
                            // makes the first user that satisfies both win. A null ANa or ENa
                            // throws, and the catch turns that into null.
                            if (SYRENIA.Client.Common.Models.visModule.UserList[i].ANa.ToLower() == userName.ToLower()
                                || SYRENIA.Client.Common.Models.visModule.UserList[i].ENa.ToLower() == userName.ToLower()
                                                                                   )
                                if (SYRENIA.Client.Common.Models.visModule.UserList[i].Password == password)
                                {
                                    // These static flags and values belong to the whole process,
                                    // so other code that reads visModule sees this user as logged
                                    // in.
                                    SYRENIA.Client.Common.Models.visModule.Db_IsConnection = true;
                                    SYRENIA.Client.Common.Models.visModule.UserIsLogin = true;
                                    SYRENIA.Client.Common.Models.visModule.ServerInterface.GetDbIsConnect = true;
                                    SYRENIA.Client.Common.Models.visModule.GetUserName = userName;
                                    SYRENIA.Client.Common.Models.visModule.GetUID = SYRENIA.Client.Common.Models.visModule.UserList[i].UID;
                                    SYRENIA.Client.Common.Models.visModule.GetIsMain = SYRENIA.Client.Common.Models.visModule.UserList[i].IsMain;

                                    // A new VisLoginInfo replaces any earlier one, and its five
                                    // property ids start at 0.
                                    SYRENIA.Client.Common.Models.visModule.loginInfo = new SYRENIA.Client.Common.Models.VisLoginInfo();
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.UID = SYRENIA.Client.Common.Models.visModule.UserList[i].UID;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.ANa = SYRENIA.Client.Common.Models.visModule.UserList[i].ANa;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.ENa = SYRENIA.Client.Common.Models.visModule.UserList[i].ENa;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.Password = SYRENIA.Client.Common.Models.visModule.UserList[i].Password;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.LoginDate = System.DateTime.Now;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.Opt1 = SYRENIA.Client.Common.Models.visModule.UserList[i].Opt1;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.Opt2 = SYRENIA.Client.Common.Models.visModule.UserList[i].Opt2;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.Opt3 = SYRENIA.Client.Common.Models.visModule.UserList[i].Opt3;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.Opt4 = SYRENIA.Client.Common.Models.visModule.UserList[i].Opt4;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.IsMain = SYRENIA.Client.Common.Models.visModule.UserList[i].IsMain;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.IsLogin = true;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.SalePropId = 0;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.RetSalePropId = 0;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.OrderPropId = 0;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.ReceivePropId = 0;
                                    SYRENIA.Client.Common.Models.visModule.loginInfo.PaymentPropId = 0;

                                    vAuth = SYRENIA.Client.Common.Models.visModule.loginInfo;
                                    // Saves the login locally; isConnectedToServer is then set so
                                    // later Vis reads go to visDbase.
                                    await visDatabase.SaveLoginInfoAsync(SYRENIA.Client.Common.Models.visModule.loginInfo);
                                    isConnectedToServer = true;
                                    break;
                                }
                        }
                    }
                }

                return vAuth;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces the local item and category cache with server data when online; when offline it
        /// returns false and leaves the cache untouched. The local data is deleted before anything
        /// is fetched, so if the category call returns null the cache stays empty, yet the method
        /// still returns true.
        /// </summary>
        public async Task<bool> RefreshItemCacheAsync()
        {
            int page = 0;
            // Page length expected from the server: a shorter page is treated as the last.
            // Example: 21000 items arrive as pages 0 and 1 of 10500 each, then page 2 is requested
            // and its count of 0 ends the loop.
            int rSize = 10500;
            if (IsOnLine())
            {
                await database.DeleteAllItemsAsync();
                await database.DeleteAllItemCategoriesAsync();
                var itemCategories = await api.GetItemCategoriesDataAsync();
                if (itemCategories != null)
                {
                    // Items are requested only after categories have loaded; a null category list
                    // skips the item pages entirely.
                    await database.AddItemCategoriesAsync(itemCategories);
                    while (true)
                    {
                        var items = await api.GetItemsDataAsync(page);
                        // A null page also ends the loop, and the pages already added stay in
                        // place.
                        if (items == null) break;
                        await database.AddItemsAsync(items);
                        if (items.Count < rSize)
                            break;
                        page++;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same delete-then-page pattern as the item refresh, with 50 as the page length.
        /// 120 customers arrive as 50, 50 and 20, so three calls are made; exactly 100 needs a
        /// third call that returns fewer than 50 or null.
        /// </summary>
        public async Task<bool> RefreshCustomerCacheAsync()
        {
            if (IsOnLine())
            {
                await database.DeleteAllCusomersAsync();
                int page = 0;

                while (true)
                {
                    var customers = await api.GetCustomersDataAsync(page);
                    if (customers == null) break;
                    await database.AddCusomersAsync(customers);
                    if (customers.Count < 50)
                        break;
                    page++;
                }


                return true;
            }

            return false;
        }

        /// <summary>
        /// Rebuilds the local report store from the server: deletes all local report data, fetches
        /// the report list, then loads each report and flattens it into a MobileReportData.
        /// Exceptions are not caught here; they reach the caller, possibly after some reports have
        /// already been written.
        /// </summary>
        public async Task<bool> RefreshReportCasheAsync()
        {
            if (IsOnLine())
            {
                await database.DeleteAllReportDataAsync();
                var repList = await api.GetReportDataListAsync();
                foreach (var r in repList)
                {
                    // One server call per listed report, made in sequence, after the list call.
                    var rep = await api.GetReportDataAsync(r.Id);
                    MobileReportData rd = new MobileReportData();
                    rd.Id = rep.Id;
                    rd.nameEnglish = rep.NameEnglish;
                    rd.nameOther = rep.NameOther;
                    rd.HeaderImage = rep.MHead1;
                    rd.FooterImage = rep.Footer5;
                    // Each non-empty part is appended followed by "~" and empty parts are skipped,
                    // so LHead1 "A", an empty LHead2 and LHead3 "B" give "A~B~". The left and
                    // right headers take five parts each and the center footer four; Footer5 goes
                    // to FooterImage instead.
                    rd.HeaderLeft = rep.LHead1 + (string.IsNullOrEmpty(rep.LHead1) ? "" : "~");
                    rd.HeaderLeft += rep.LHead2 + (string.IsNullOrEmpty(rep.LHead2) ? "" : "~");
                    rd.HeaderLeft += rep.LHead3 + (string.IsNullOrEmpty(rep.LHead3) ? "" : "~");
                    rd.HeaderLeft += rep.LHead4 + (string.IsNullOrEmpty(rep.LHead4) ? "" : "~");
                    rd.HeaderLeft += rep.LHead5 + (string.IsNullOrEmpty(rep.LHead5) ? "" : "~");
                    rd.HeaderRight = rep.RHead1 + (string.IsNullOrEmpty(rep.RHead1) ? "" : "~");
                    rd.HeaderRight += rep.RHead2 + (string.IsNullOrEmpty(rep.RHead2) ? "" : "~");
                    rd.HeaderRight += rep.RHead3 + (string.IsNullOrEmpty(rep.RHead3) ? "" : "~");
                    rd.HeaderRight += rep.RHead4 + (string.IsNullOrEmpty(rep.RHead4) ? "" : "~");
                    rd.HeaderRight += rep.RHead5 + (string.IsNullOrEmpty(rep.RHead5) ? "" : "~");
                    rd.FooterCenter = rep.Footer1 + (string.IsNullOrEmpty(rep.Footer1) ? "" : "~");
                    rd.FooterCenter += rep.Footer2 + (string.IsNullOrEmpty(rep.Footer2) ? "" : "~");
                    rd.FooterCenter += rep.Footer3 + (string.IsNullOrEmpty(rep.Footer3) ? "" : "~");
                    rd.FooterCenter += rep.Footer4 + (string.IsNullOrEmpty(rep.Footer4) ? "" : "~");
                    // The column flags from GetDetailsOption occupy bits 1 to 6. The steps below
                    // copy bits 1 to 7 of Rpt_Options1 up to bits 10 to 16, so the two sets never
                    // overlap.
                    var detailsOption = GetDetailsOption(new List<GenReportOfflineDetailDto>(rep.Details));
                    // Example: Rpt_Options1 = 6 (bits 1 and 2 set) adds 1024 | 2048 = 3072 to the
                    // column flags.
                    if (Convert.ToBoolean(rep.Rpt_Options1 & Convert.ToInt64(Math.Pow(2, 1))))
                        detailsOption = detailsOption | Convert.ToInt64(Math.Pow(2, 10));
                    if (Convert.ToBoolean(rep.Rpt_Options1 & Convert.ToInt64(Math.Pow(2, 2))))
                        detailsOption = detailsOption | Convert.ToInt64(Math.Pow(2, 11));
                    if (Convert.ToBoolean(rep.Rpt_Options1 & Convert.ToInt64(Math.Pow(2, 3))))
                        detailsOption = detailsOption | Convert.ToInt64(Math.Pow(2, 12));
                    if (Convert.ToBoolean(rep.Rpt_Options1 & Convert.ToInt64(Math.Pow(2, 4))))
                        detailsOption = detailsOption | Convert.ToInt64(Math.Pow(2, 13));
                    if (Convert.ToBoolean(rep.Rpt_Options1 & Convert.ToInt64(Math.Pow(2, 5))))
                        detailsOption = detailsOption | Convert.ToInt64(Math.Pow(2, 14));
                    if (Convert.ToBoolean(rep.Rpt_Options1 & Convert.ToInt64(Math.Pow(2, 6))))
                        detailsOption = detailsOption | Convert.ToInt64(Math.Pow(2, 15));
                    if (Convert.ToBoolean(rep.Rpt_Options1 & Convert.ToInt64(Math.Pow(2, 7))))
                        detailsOption = detailsOption | Convert.ToInt64(Math.Pow(2, 16));

                    rd.ReportOptions = detailsOption;

                    // A fixed six-slot header string; GetGridColumns describes its layout.
                    rd.ColumnsTitle = GetGridColumns(new List<GenReportOfflineDetailDto>(rep.Details));

                    await database.AddReportDataAsync(rd);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a bit mask from which of six known column names appear among the report details:
        /// code sets 2, itemName 4, quantity 8, itemUnitId 16, price 32 and total 64, and bit 0 is
        /// never set. Example: details with code and price columns give 2 | 32 = 34. An empty list
        /// yields 0, and an exception returns the bits set so far.
        /// </summary>
        private long GetDetailsOption(List<GenReportOfflineDetailDto> Details)
        {
            long result = 0;
            try
            {
                if (Details.Count > 0)
                {
                    // ColName matching is exact and case-sensitive; among duplicates, Find returns
                    // the first.
                    var codeCol = Details.Find(o => o.ColName == "code");
                    var nameCol = Details.Find(o => o.ColName == "itemName");
                    var quantityCol = Details.Find(o => o.ColName == "quantity");
                    var unitCol = Details.Find(o => o.ColName == "itemUnitId");
                    var priceCol = Details.Find(o => o.ColName == "price");
                    var totalCol = Details.Find(o => o.ColName == "total");

                    if (codeCol != null) result = result | Convert.ToInt64(Math.Pow(2, 1));
                    if (nameCol != null) result = result | Convert.ToInt64(Math.Pow(2, 2));
                    if (quantityCol != null) result = result | Convert.ToInt64(Math.Pow(2, 3));
                    if (unitCol != null) result = result | Convert.ToInt64(Math.Pow(2, 4));
                    if (priceCol != null) result = result | Convert.ToInt64(Math.Pow(2, 5));
                    if (totalCol != null) result = result | Convert.ToInt64(Math.Pow(2, 6));
                }

                return result;
            }
            catch (Exception ex)
            {
                return result;
            }
        }

        /// <summary>
        /// Returns six column headers in the fixed order code, itemName, quantity, itemUnitId,
        /// price, total, each preceded by "~" and left empty when that column is absent. Example:
        /// only code with header "Code" and total with header "Total" give "~Code~~~~~Total". Empty
        /// details return an empty string rather than six empty slots, and an exception returns the
        /// text built so far.
        /// </summary>
        private string GetGridColumns(List<GenReportOfflineDetailDto> Details)
        {
            string result = "";
            try
            {
                if (Details.Count > 0)
                {
                    var codeCol = Details.Find(o => o.ColName == "code");
                    var nameCol = Details.Find(o => o.ColName == "itemName");
                    var quantityCol = Details.Find(o => o.ColName == "quantity");
                    var unitCol = Details.Find(o => o.ColName == "itemUnitId");
                    var priceCol = Details.Find(o => o.ColName == "price");
                    var totalCol = Details.Find(o => o.ColName == "total");

                    // The first slot uses = to start the string; every later slot appends, which
                    // keeps the slot order fixed.
                    if (codeCol != null) result = "~" + codeCol.ColHeader;
                    else result = "~";
                    if (nameCol != null) result += "~" + nameCol.ColHeader;
                    else result += "~";
                    if (quantityCol != null) result += "~" + quantityCol.ColHeader;
                    else result += "~";
                    if (unitCol != null) result += "~" + unitCol.ColHeader;
                    else result += "~";
                    if (priceCol != null) result += "~" + priceCol.ColHeader;
                    else result += "~";
                    if (totalCol != null) result += "~" + totalCol.ColHeader;
                    else result += "~";
                }

                return result;
            }
            catch (Exception ex)
            {
                return result;
            }
        }

        /// <summary>
        /// Reads the local cache unless both IsOnLine and a successful online login hold; the
        /// server path returns fresh categories and does not write them to the cache.
        /// </summary>
        public async Task<List<MobileItemCategory>> GetItemCategories()
        {
            List<MobileItemCategory> result = new List<MobileItemCategory>();
            // The same two-part test decides the source in the GetItems overloads below.
            if (!IsOnLine() || !IsConnectedToServer)
            {
                result = await database.GetAllItemCategoriesAsync();
            }
            else
            {
                result = await api.GetItemCategoriesDataAsync();
            }
            return result;
        }

        /// <summary>
        /// The local path applies categoryId and max in its query. The server path loads only page
        /// 0 and filters by CategoryId in memory, so max has no effect there and items on later
        /// server pages are not included.
        /// </summary>
        public async Task<List<MobileItem>> GetItems(Guid categoryId, int max = int.MaxValue)
        {
            List<MobileItem> result = new List<MobileItem>();
            if (!IsOnLine() || !IsConnectedToServer)
            {
                result = await database.GetAllItemsAsync(categoryId, max: max);
            }
            else
            {
                result = (await api.GetItemsDataAsync(0)).FindAll(i => i.CategoryId == categoryId);
            }
            return result;
        }

        /// <summary>
        /// Always reads the local cache, whatever the connection state.
        /// </summary>
        public async Task<List<MobileItem>> GetItemsLoc()
        {
            List<MobileItem> result = new List<MobileItem>();
            result = await database.GetAllItemsAsync();
            return result;
        }

        /// <summary>
        /// The server path returns page 0 only, while the local path returns every cached item.
        /// </summary>
        public async Task<List<MobileItem>> GetItems()
        {
            List<MobileItem> result = new List<MobileItem>();
            if (!IsOnLine() || !IsConnectedToServer)
            {
                result = await database.GetAllItemsAsync();
            }
            else
            {
                result = await api.GetItemsDataAsync(0);
            }
            return result;
        }

        /// <summary>
        /// pageSize reaches only the local query; the server path sends just pageNo.
        /// </summary>
        public async Task<List<MobileItem>> GetItems(int pageNo, int pageSize = 10)
        {
            List<MobileItem> result = new List<MobileItem>();
            if (!IsOnLine() || !IsConnectedToServer)
            {
                result = await database.GetAllItemsAsync(pageNo, pageSize);
            }
            else
            {
                result = await api.GetItemsDataAsync(pageNo);
            }
            return result;
        }

        /// <summary>
        /// Lookups by code and by name read only the local cache, which RefreshItemCacheAsync
        /// fills.
        /// </summary>
        public async Task<List<MobileItem>> GetItemByCodeAsync(string code)
        {
            return await database.GetItemByCodeAsync(code);
        }

        public async Task<List<MobileItem>> GetItemByNameAsync(string name, int max = Int32.MaxValue)
        {
            return await database.GetItemByNameAsync(name, max);
        }

        /// <summary>
        /// Customers come only from the local cache, which RefreshCustomerCacheAsync fills.
        /// </summary>
        public async Task<List<MobileCustomer>> GetCustomers()
        {
            return await database.GetAllCustomersAsync();
        }

        /// <summary>
        /// Returns the record saved by the last successful login; the Send methods use its
        /// credentials to log in again.
        /// </summary>
        public async Task<LoginInfo> GetLoginInfo()
        {
            return await database.GetLoginInfoAsync();
        }

        /// <summary>
        /// Updates the local counter first, then sends the invoice when online and connected. If
        /// the send is skipped or the server returns false, the invoice is stored locally for
        /// SendInvoicesToServer, and true is returned in both cases. An exception from any step,
        /// including the server call, raises an alert and returns false, and the invoice is then
        /// not queued locally.
        /// </summary>
        public async Task<bool> AddInvoice(MobileInvoice inv)
        {
            try
            {
                await database.UpdateCounterAsync(inv);
                bool saved = false;
                // Without a prior online login the invoice goes straight to the local queue even
                // when the internet is up.
                if (IsOnLine() && IsConnectedToServer)
                {
                    saved = await api.AddInvoiceAsync(inv);
                }
                if (!saved)
                {
                    await database.AddInvoiceAsync(inv);
                }
                return true;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error Saving invoices , " + ex.Message, "OK");
                return false;
            }
        }

        /// <summary>
        /// Same flow as AddInvoice, for payment vouchers; queued vouchers are sent later by
        /// SendPaymentVouchersToServer. The alert text on failure mentions invoices.
        /// </summary>
        public async Task<bool> AddPaymentVoucher(MobilPaymentVoucher pv)
        {
            try
            {
                await database.UpdateCounterAsync(pv);
                bool saved = false;
                if (IsOnLine() && IsConnectedToServer)
                {
                    saved = await api.AddPaymentVoucherAsync(pv);
                }
                if (!saved)
                {
                    await database.AddPaymentVoucherAsync(pv);
                }
                return true;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error Saving invoices , " + ex.Message, "OK");
                return false;
            }
        }

        /// <summary>
        /// Sends the local invoice queue to the server one invoice at a time. Requires IsOnLine,
        /// and when no connection exists yet it first logs in again with the stored credentials.
        /// Returns true once the queue is empty, including when it was empty from the start, in
        /// which case no Done alert is shown.
        /// </summary>
        public async Task<bool> SendInvoicesToServer()
        {
            try
            {
                if (!IsOnLine())
                {
                    ShowAlert("Warrning", "Internet Conenction is Required!", "OK");
                    return false;
                }
                if (!isConnectedToServer)
                {
                    // The re-login forces the server path and passes rememberMe true, so the
                    // stored credentials are also saved to the settings.
                    var savedLogin = await this.GetLoginInfo();
                    var auth = await LoginAsync(savedLogin.UserName, savedLogin.Password, true, true);
                    if (auth == null || !auth.IsLogin)
                    {
                        ShowAlert("Warning", "Unable to Login to the Server now!", "OK");
                        return false;
                    }
                }
                MobileInvoice invoice = await database.GetNextInvoice();
                if (invoice != null)
                {
                    // Each invoice is deleted locally only after the server accepts it; at the
                    // first refusal the loop stops and the refused invoice and everything after it
                    // stay queued. Example: with three invoices queued and the second refused, the
                    // first is removed and two remain.
                    do
                    {
                        var saved = await api.AddInvoiceAsync(invoice);
                        if (saved)
                        {
                            await database.DeleteInvoiceAsync(invoice.Id);
                        }
                        else
                        {
                            ShowAlert("Warning", "Error Sending invoices to the Server , invoice " + invoice.InvoiceNumber + " was refused", "OK");
                            return false;
                        }
                        invoice = await database.GetNextInvoice();
                    } while (invoice != null);
                    // Shown only when at least one invoice was sent and all of them were accepted.
                    ShowAlert("Done", "All Invoices has been sent to the Server", "OK");
                }
                return true;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error Sending invoices to the Server , " + ex.Message, "OK");
                return false;
            }
        }

        /// <summary>
        /// Same queue loop as SendInvoicesToServer, applied to payment vouchers through
        /// GetNextPaymentVoucher and DeletePaymentVoucherAsync, including the re-login with the
        /// stored credentials.
        /// </summary>
        public async Task<bool> SendPaymentVouchersToServer()
        {
            try
            {
                if (!IsOnLine())
                {
                    ShowAlert("Warrning", "Internet Conenction is Required!", "OK");
                    return false;
                }
                if (!isConnectedToServer)
                {
                    var savedLogin = await this.GetLoginInfo();
                    var auth = await LoginAsync(savedLogin.UserName, savedLogin.Password, true, true);
                    if (auth == null || !auth.IsLogin)
                    {
                        ShowAlert("Warning", "Unable to Login to the Server now!", "OK");
                        return false;
                    }
                }
                MobilPaymentVoucher pv = await database.GetNextPaymentVoucher();
                if (pv != null)
                {
                    do
                    {
                        var saved = await api.AddPaymentVoucherAsync(pv);
                        if (saved)
                        {
                            await database.DeletePaymentVoucherAsync(pv.Id);
                        }
                        else
                        {
                            ShowAlert("Warning", "Error Sending Payments to the Server , payment " + pv.Number + " was refused", "OK");
                            return false;
                        }
                        pv = await database.GetNextPaymentVoucher();
                    } while (pv != null);
                    ShowAlert("Done", "All Payments has been sent to the Server", "OK");
                }
                return true;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error Sending Payments to the Server , " + ex.Message, "OK");
                return false;
            }
        }

        /// <summary>
        /// These counts come only from the local database.
        /// </summary>
        public async Task<int> GetItemsCountAsync()
        {
            return await database.GetItemsCountAsync();
        }

        public async Task<int> GetCustomerCountAsync()
        {
            return await database.GetCustomerCountAsync();
        }

        public async Task<int> GetSaleCountAsync()
        {
            return await database.GetSaleCountAsync();
        }

        /// <summary>
        /// Chooses where the number comes from: the local database when api.baseVisURL is null or
        /// its GetVisConnect is 0, otherwise the Vis side. Offline or without a connection, the
        /// local Vis store's GetMaxNumVoucher(22) is used. Online, the invoice property whose ZPRID
        /// equals GetSalePropId supplies the book for visDbase.NextInvoiceNumber, and if no
        /// property matches the result stays 1.
        /// </summary>
        public async Task<int> NextInvoiceNumber()
        {
            int result = 1;
            int isVisConnect = 0;

            if (api.baseVisURL != null)
                isVisConnect = api.baseVisURL.GetVisConnect;

            if (isVisConnect == 0)
            {
                result = await database.NextInvoiceNumber();
            }
            else
            {
                string res;

                if (!IsOnLine() || !IsConnectedToServer)
                {
                    res = await visDatabase.GetMaxNumVoucher(22);
                    // Convert.ToInt32 turns a null string into 0 and throws on non-numeric text;
                    // nothing in this method catches that.
                    result = Convert.ToInt32(res);
                }
                else
                {
                    // Loads the invoice property list on first use; GetAllPropInvoices also stores
                    // it in visModule.
                    if (SYRENIA.Client.Common.Models.visModule.InvoicePropertyList == null || SYRENIA.Client.Common.Models.visModule.InvoicePropertyList.Count == 0)
                        SYRENIA.Client.Common.Models.visModule.InvoicePropertyList = await GetAllPropInvoices();

                    var invRec = SYRENIA.Client.Common.Models.visModule.InvoicePropertyList.Find(p => p.ZPRID == this.api.baseVisURL.GetSalePropId);
                    if (invRec != null)
                    {
                        // Passes the matched property's book, type 22, the sale property id and
                        // "1" as the starting number.
                        res = await visDbase.NextInvoiceNumber(invRec.Book, 22, this.api.baseVisURL.GetSalePropId, "1");
                        result = Convert.ToInt32(res);
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Offline, only GetTp reaches the local store; online, visDbase receives the book, type,
        /// property id and FNum. The online test here looks only at IsOnLine, not at
        /// IsConnectedToServer. If either call throws, FNum is returned unchanged.
        /// </summary>
        public async Task<string> GetVisInvoiceNumber(string Book, int GetTp, int GetPropId, string FNum)
        {
            string result = FNum;
            try
            {

                if (!IsOnLine())
                {
                    result = await visDatabase.GetMaxNumVoucher(GetTp);
                }
                else
                {
                    result = await visDbase.GetMaxNumVoucher(Book, GetTp, GetPropId, FNum);
                }

                return result;
            }
            catch (Exception ex)
            {
                string ms = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Payment voucher numbers always come from the local database.
        /// </summary>
        public async Task<long> NextPaymentVoucherNumber()
        {
            return await database.NextPaymentVoucherNumber();
        }

        /// <summary>
        /// Server-only list: offline it returns an empty list, not cached data.
        /// </summary>
        public async Task<List<MobileInvoice>> GetMobileInvoiceListAsync()
        {
            List<MobileInvoice> result = new List<MobileInvoice>();
            if (IsOnLine())
            {
                result = await api.GetMobileInvoiceListAsync();
            }
            return result;
        }

        /// <summary>
        /// Always goes to the server, with no connection check.
        /// </summary>
        public async Task<MobileInvoice> GetMobileInvoiceAsync(System.Guid Id)
        {
            return await api.GetMobileInvoiceAsync(Id);
        }

        /// <summary>
        /// Collects every page from page 0 onward into one list, treating a null page or one
        /// shorter than 50 as the last. Offline it returns an empty list.
        /// </summary>
        public async Task<List<MobilPaymentVoucher>> GetMobilePaymentListAsync(int pageNo)
        {
            List<MobilPaymentVoucher> payList = new List<MobilPaymentVoucher>();
            if (IsOnLine())
            {
                int page = 0;
                while (true)
                {
                    var p = await api.GetMobilePaymentListAsync(page);
                    if (p == null) break;
                    payList.AddRange(p);
                    if (p.Count < 50)
                        break;
                    page++;
                }
            }
            return payList;
        }

        /// <summary>
        /// Server-only, like GetMobileInvoiceListAsync: an empty list when offline.
        /// </summary>
        public async Task<List<MobileInvoice>> GetMobileRetInvoiceListAsync()
        {
            List<MobileInvoice> result = new List<MobileInvoice>();
            if (IsOnLine())
            {
                result = await api.GetMobileRetInvoiceListAsync();
            }
            return result;
        }


        /// <summary>
        /// Server-only as well; offline it returns an empty list.
        /// </summary>
        public async Task<List<MobileInvoice>> GetMobileOrderListAsync()
        {
            List<MobileInvoice> result = new List<MobileInvoice>();
            if (IsOnLine())
            {
                result = await api.GetMobileOrderListAsync();
            }
            return result;
        }

        /// <summary>
        /// Report data is read from and written to the local store only; RefreshReportCasheAsync
        /// fills it.
        /// </summary>
        public async Task<MobileReportData> GetReportDataAsync(Guid repId)
        {
            return await database.GetReportDataAsync(repId);
        }

        /// <summary>
        /// Errors raise an alert and return false instead of propagating.
        /// </summary>
        public async Task<bool> AddReportDataAsync(MobileReportData rpt)
        {
            try
            {
                await database.AddReportDataAsync(rpt);
                return true;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error Saving report data , " + ex.Message, "OK");
                return false;
            }
        }

        public async Task<List<MobileReportData>> GetReportsListAsync()
        {
            return await database.GetReportsListAsync();
        }

        /// <summary>
        /// Deletes on the server only, and only when online; returns true whether or not the delete
        /// ran.
        /// </summary>
        public async Task<bool> DeleteInvoiceDataAsync(Guid Id)
        {
            if (IsOnLine())
            {
                await api.DeleteMobileInvoiceAsync(Id);
            }
            return true;
        }

        /// <summary>
        /// Same as DeleteInvoiceDataAsync, for payment vouchers.
        /// </summary>
        public async Task<bool> DeletePaymentDataAsync(Guid Id)
        {
            if (IsOnLine())
            {
                await api.DeleteMobileVoucherAsync(Id);
            }
            return true;
        }


        /// <summary>
        /// These four lookups go straight to the server, with no connection check and no local
        /// fallback.
        /// </summary>
        public async Task<MobileItem> GetMobileItemByCode(int trnCode, string code)
        {
            return await api.GetItemsDataByCodeAsync(trnCode, code);
        }

        public async Task<MobileItem[]> GetMobileItemByName(int trnCode, string name)
        {
            return await api.GetItemsDataByNameAsync(trnCode, name);
        }

        public async Task<ItemStocksQuantity[]> GetItemStockList(Guid itemId)
        {
            return await api.GetItemStockListAsync(itemId);
        }

        public async Task<ItemPrices> GetItemPriceList(Guid itemId)
        {
            return await api.GetItemPriceListAsync(itemId);
        }

        /// <summary>
        /// When online and connected, fetches from visDbase and replaces the local Vis copy with
        /// the result; otherwise reads that local copy. Errors raise an alert and return null.
        /// </summary>
        public async Task<List<VisMobileItemCategory>> GetVisItemCategories()
        {
            try
            {
                List<VisMobileItemCategory> result = new List<VisMobileItemCategory>();
                if (!IsOnLine() || !IsConnectedToServer)
                {
                    result = await visDatabase.GetItemCategories();
                }
                else
                {
                    result = await visDbase.GetItemCategories();
                    // Reloading after each online fetch keeps the local copy current for the
                    // offline path above.
                    await visDatabase.ReloadAllItemCategoriesAsync(result);
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Uses the same source choice and local reload as GetVisItemCategories, but an error
        /// returns the list held so far, without an alert: empty if the fetch failed, the fetched
        /// items if the reload failed.
        /// </summary>
        public async Task<List<VisMobileItem>> LoadVisItemsList()
        {
            List<VisMobileItem> result = new List<VisMobileItem>();
            try
            {


                if (!IsOnLine() || !IsConnectedToServer)
                {
                    result = await visDatabase.GetAllItemsAsync();
                }
                else
                {
                    result = await visDbase.LoadItemsList();
                    await visDatabase.ReloadAllItemsAsync(result);
                }
                return result;
            }
            catch (Exception ex)
            {
                string ms = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Customer counterpart of LoadVisItemsList, with the same source choice, reload and silent
        /// error handling.
        /// </summary>
        public async Task<List<VisMobileCustomer>> LoadCustomersList()
        {
            List<VisMobileCustomer> result = new List<VisMobileCustomer>();
            try
            {


                if (!IsOnLine() || !IsConnectedToServer)
                {
                    result = await visDatabase.GetAllCustomersAsync();
                }
                else
                {
                    result = await visDbase.LoadCustomersList();
                    await visDatabase.ReloadAllCusomerAsync(result);
                }
                return result;
            }
            catch (Exception ex)
            {
                string ms = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Uses visModule.InvoicePropertyList as a session cache: a non-null, non-empty list is
        /// returned as it is; otherwise the list is loaded from the local Vis store or from
        /// visDbase and stored there. An empty load leaves the cache empty, so the next call loads
        /// again. Unlike GetSettingsPropInvoices, this method does not write to visDatabase.
        /// </summary>
        public async Task<List<VisPropInvoiceList>> GetAllPropInvoices()
        {
            try
            {
                List<VisPropInvoiceList> result = new List<VisPropInvoiceList>();
                if (SYRENIA.Client.Common.Models.visModule.InvoicePropertyList == null || SYRENIA.Client.Common.Models.visModule.InvoicePropertyList.Count == 0)
                {
                    if (!IsOnLine() || !IsConnectedToServer)
                    {
                        result = await visDatabase.GetAllPropInvoiceListAsync();
                    }
                    else
                    {
                        result = await visDbase.GetAllPropInvoiceListAsync();
                    }
                    // The returned list and the cached list are the same object, so changes the
                    // caller makes to it show up in later calls.
                    SYRENIA.Client.Common.Models.visModule.InvoicePropertyList = result;
                }
                else
                {
                    result = SYRENIA.Client.Common.Models.visModule.InvoicePropertyList;
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Same caching as GetAllPropInvoices, for OrderPropertyList; the server load passes 36 to
        /// LoadOrderPropertyList.
        /// </summary>
        public async Task<List<VisPropertyInfo>> GetAllPropOrders()
        {
            try
            {
                List<VisPropertyInfo> result = new List<VisPropertyInfo>();
                if (SYRENIA.Client.Common.Models.visModule.OrderPropertyList == null || SYRENIA.Client.Common.Models.visModule.OrderPropertyList.Count == 0)
                {
                    if (!IsOnLine() || !IsConnectedToServer)
                    {
                        result = await visDatabase.GetAllPropOrderListAsync();
                    }
                    else
                    {
                        result = await visDbase.LoadOrderPropertyList(36);
                    }
                    SYRENIA.Client.Common.Models.visModule.OrderPropertyList = result;
                }
                else
                {
                    result = SYRENIA.Client.Common.Models.visModule.OrderPropertyList;
                }

                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Same caching pattern for EntryPropertyList, loaded through LoadAllVoucherProperty when
        /// online.
        /// </summary>
        public async Task<List<VisPropVoucherList>> GetAllPropEntry()
        {
            try
            {
                List<VisPropVoucherList> result = new List<VisPropVoucherList>();
                if (SYRENIA.Client.Common.Models.visModule.EntryPropertyList == null || SYRENIA.Client.Common.Models.visModule.EntryPropertyList.Count == 0)
                {
                    if (!IsOnLine() || !IsConnectedToServer)
                    {
                        result = await visDatabase.GetAllPropVoucherListAsync();
                    }
                    else
                    {
                        result = await visDbase.LoadAllVoucherProperty();
                    }
                    SYRENIA.Client.Common.Models.visModule.EntryPropertyList = result;
                }
                else
                {
                    result = SYRENIA.Client.Common.Models.visModule.EntryPropertyList;
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Shares the visModule cache with GetAllPropInvoices, so whichever runs first fills it and
        /// the other returns it. It differs in two ways: the source choice checks only IsOnLine,
        /// not IsConnectedToServer, and a fresh load is also written to the local Vis store so it
        /// is available offline.
        /// </summary>
        public async Task<List<VisPropInvoiceList>> GetSettingsPropInvoices()
        {
            try
            {
                List<VisPropInvoiceList> result = new List<VisPropInvoiceList>();
                if (SYRENIA.Client.Common.Models.visModule.InvoicePropertyList == null || SYRENIA.Client.Common.Models.visModule.InvoicePropertyList.Count == 0)
                {
                    if (!IsOnLine())
                    {
                        result = await visDatabase.GetAllPropInvoiceListAsync();
                    }
                    else
                    {
                        result = await visDbase.GetAllPropInvoiceListAsync();
                    }
                    SYRENIA.Client.Common.Models.visModule.InvoicePropertyList = result;
                    // Runs only after a fresh load; a cache hit in the else branch does not write
                    // anything locally.
                    await visDatabase.ReloadAllInvoicePropertiesAsync(SYRENIA.Client.Common.Models.visModule.InvoicePropertyList);
                }
                else
                {
                    result = SYRENIA.Client.Common.Models.visModule.InvoicePropertyList;
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Settings counterpart of GetAllPropOrders, with the same two differences: source chosen
        /// by IsOnLine alone, and a fresh load persisted locally.
        /// </summary>
        public async Task<List<VisPropertyInfo>> GetSettingsPropOrders()
        {
            try
            {
                List<VisPropertyInfo> result = new List<VisPropertyInfo>();
                if (SYRENIA.Client.Common.Models.visModule.OrderPropertyList == null || SYRENIA.Client.Common.Models.visModule.OrderPropertyList.Count == 0)
                {
                    if (!IsOnLine())
                    {
                        result = await visDatabase.GetAllPropOrderListAsync();
                    }
                    else
                    {
                        result = await visDbase.LoadOrderPropertyList(36);
                    }
                    SYRENIA.Client.Common.Models.visModule.OrderPropertyList = result;
                    await visDatabase.ReloadLoadOrderPropertyList(SYRENIA.Client.Common.Models.visModule.OrderPropertyList);
                }
                else
                {
                    result = SYRENIA.Client.Common.Models.visModule.OrderPropertyList;
                }

                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Settings counterpart of GetAllPropEntry, also persisting a freshly loaded list in the
        /// local Vis store.
        /// </summary>
        public async Task<List<VisPropVoucherList>> GetSettingsPropEntry()
        {
            try
            {
                List<VisPropVoucherList> result = new List<VisPropVoucherList>();
                if (SYRENIA.Client.Common.Models.visModule.EntryPropertyList == null || SYRENIA.Client.Common.Models.visModule.EntryPropertyList.Count == 0)
                {
                    if (!IsOnLine())
                    {
                        result = await visDatabase.GetAllPropVoucherListAsync();
                    }
                    else
                    {
                        result = await visDbase.LoadAllVoucherProperty();
                    }
                    SYRENIA.Client.Common.Models.visModule.EntryPropertyList = result;
                    await visDatabase.ReloadAllEntryPropertiesAsync(SYRENIA.Client.Common.Models.visModule.EntryPropertyList);
                }
                else
                {
                    result = SYRENIA.Client.Common.Models.visModule.EntryPropertyList;
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Currency, account definition, account and item unit lists all follow the settings
        /// pattern: reuse a non-empty visModule list, otherwise load by IsOnLine alone, cache the
        /// result in visModule and reload it into the local Vis store. Errors raise an alert and
        /// return null.
        /// </summary>
        public async Task<List<VisCurrencyInfo>> LoadCurrencyList()
        {
            try
            {
                List<VisCurrencyInfo> result = new List<VisCurrencyInfo>();
                if (SYRENIA.Client.Common.Models.visModule.CurrencyList == null || SYRENIA.Client.Common.Models.visModule.CurrencyList.Count == 0)
                {
                    if (!IsOnLine())
                    {
                        result = await visDatabase.GetAllCurrenciesAsync();
                    }
                    else
                    {
                        result = await visDbase.LoadCurrencyList();
                    }
                    SYRENIA.Client.Common.Models.visModule.CurrencyList = result;
                    await visDatabase.ReloadAllCurrenciesAsync(SYRENIA.Client.Common.Models.visModule.CurrencyList);
                }
                else
                {
                    result = SYRENIA.Client.Common.Models.visModule.CurrencyList;
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Account definitions, cached in visModule.AccountDefList.
        /// </summary>
        public async Task<List<VisAccountDef>> LoadAccountDefList()
        {
            try
            {
                List<VisAccountDef> result = new List<VisAccountDef>();
                if (SYRENIA.Client.Common.Models.visModule.AccountDefList == null || SYRENIA.Client.Common.Models.visModule.AccountDefList.Count == 0)
                {
                    if (!IsOnLine())
                    {
                        result = await visDatabase.GetAccountDefAsync();
                    }
                    else
                    {
                        result = await visDbase.LoadAccountDefList();
                    }
                    SYRENIA.Client.Common.Models.visModule.AccountDefList = result;
                    await visDatabase.ReloadAccountDefAsync(SYRENIA.Client.Common.Models.visModule.AccountDefList);
                }
                else
                {
                    result = SYRENIA.Client.Common.Models.visModule.AccountDefList;
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Accounts, cached in visModule.AccountsList.
        /// </summary>
        public async Task<List<VisAccounts>> LoadAccountsList()
        {
            try
            {
                List<VisAccounts> result = new List<VisAccounts>();
                if (SYRENIA.Client.Common.Models.visModule.AccountsList == null || SYRENIA.Client.Common.Models.visModule.AccountsList.Count == 0)
                {
                    if (!IsOnLine())
                    {
                        result = await visDatabase.GetAccountsAsync();
                    }
                    else
                    {
                        result = await visDbase.LoadAccountsList();
                    }
                    SYRENIA.Client.Common.Models.visModule.AccountsList = result;
                    await visDatabase.ReloadAccountsAsync(SYRENIA.Client.Common.Models.visModule.AccountsList);
                }
                else
                {
                    result = SYRENIA.Client.Common.Models.visModule.AccountsList;
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Item units, cached in visModule.ItemUnitsList.
        /// </summary>
        public async Task<List<VisMatUnits>> LoadItemUnitsList()
        {
            try
            {
                List<VisMatUnits> result = new List<VisMatUnits>();
                if (SYRENIA.Client.Common.Models.visModule.ItemUnitsList == null || SYRENIA.Client.Common.Models.visModule.ItemUnitsList.Count == 0)
                {
                    if (!IsOnLine())
                    {
                        result = await visDatabase.GetItemUnitsAsync();
                    }
                    else
                    {
                        result = await visDbase.LoadItemUnitsList();
                    }
                    SYRENIA.Client.Common.Models.visModule.ItemUnitsList = result;
                    await visDatabase.ReloadAllItemUnitsAsync(SYRENIA.Client.Common.Models.visModule.ItemUnitsList);
                }
                else
                {
                    result = SYRENIA.Client.Common.Models.visModule.ItemUnitsList;
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Writes the invoice to visDbase when online and to the local Vis store otherwise. Unlike
        /// AddInvoice, a failed online write does not fall back to local storage; exceptions raise
        /// an alert and return false.
        /// </summary>
        public async Task<bool> AddVisInvoice(VisInvoiceInfo inv)
        {
            try
            {

                if (!IsOnLine())
                {
                    await visDatabase.AddInvoiceAsync(inv);
                }
                else
                {
                    await visDbase.AddInvoiceAsync(inv);
                }
                return true;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error Saving invoices , " + ex.Message, "OK");
                return false;
            }
        }

        /// <summary>
        /// Looks up by code in the local Vis store when offline and in visDbase otherwise, without
        /// checking IsConnectedToServer; errors raise an alert and return null.
        /// </summary>
        public async Task<List<VisMobileItem>> GetVisItemByCode(int trnCode, string code)
        {
            try
            {
                List<VisMobileItem> result = new List<VisMobileItem>();
                if (!IsOnLine())
                {
                    result = await visDatabase.GetItemByCodeAsync(code);
                }
                else
                {
                    result = await visDbase.GetItemByCodeAsync(code);
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Name lookup with the same source choice and error handling as GetVisItemByCode.
        /// </summary>
        public async Task<List<VisMobileItem>> GetVisItemByName(int trnCode, string name)
        {
            try
            {
                List<VisMobileItem> result = new List<VisMobileItem>();
                if (!IsOnLine())
                {
                    result = await visDatabase.GetItemByNameAsync(name);
                }
                else
                {
                    result = await visDbase.GetItemByNameAsync(name);
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowAlert("Warning", "Error , " + ex.Message, "OK");
                return null;
            }
        }

        /// <summary>
        /// Implemented by the platform subclass; every caught error in this class reports through
        /// it with a caption, a message and a button label.
        /// </summary>
        public abstract void ShowAlert(string caption, string message, string buttton);

        /// <summary>
        /// WebClient whose GetWebRequest override sets WebRequest.Timeout, in milliseconds, on
        /// every request this client creates, so a request that gets no answer fails with an error
        /// instead of waiting for the default timeout.
        /// </summary>
        public class WebClientWithShortTimeout : WebClient
        {
            protected override WebRequest GetWebRequest(Uri uri)
            {
                WebRequest w = base.GetWebRequest(uri);
                w.Timeout = 5 * 1000; // 5 seconds
                return w;
            }
        }
    }
}
