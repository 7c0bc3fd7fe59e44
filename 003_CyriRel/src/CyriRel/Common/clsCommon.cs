using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using CyriRel.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Xamarin.Forms;

namespace CyriRel.Common
{
    public class clsCommon
    {
        /// <summary>
        /// Fixed font sizes in ascending order, from 12 to 20.
        /// </summary>
        public const double Font_Micro = 12;
        public const double Font_Small = 14;
        public const double Font_Medium = 18;
        public const double Font_Large = 20;
        /// <summary>
        /// Writable size that starts equal to Font_Large.
        /// </summary>
        public static double Font_Size = 20;

        /// <summary>
        /// Starts empty rather than null, so the Count check in LoadCustomersList works before the
        /// first load.
        /// </summary>
        public static ObservableCollection<MobileCustomer> CustomerList { get; set; } = new ObservableCollection<MobileCustomer>();
        public static double Page_Width;
        public static double Page_Height;
        /// <summary>
        /// rptList holds the visible item list, which may be filtered. Only LoadItemsList fills rpt
        /// with items; the search and category loaders leave rpt holding just the "Not selected"
        /// placeholder.
        /// </summary>
        public static ObservableCollection<MobileItem> rptList { get; set; }
        public static ObservableCollection<MobileItem> rpt { get; set; }
        public static MobileCustomer SelectedCustomer { get; set; }
        public static ObservableCollection<MobileTouchItem> TouchItemList { get; set; }

        public static Core.Common.Enums.enInvTransactionType TransactionTypeCode { get; set; }

        public static ObservableCollection<MobileItemCategory> CategoryList { get; set; } = new ObservableCollection<MobileItemCategory>();
        public static List<MobileItemCategory> cat_Items = new List<MobileItemCategory>();

        public static ObservableCollection<MobileReportData> ReportList { get; set; } = new ObservableCollection<MobileReportData>();

        /// <summary>
        /// The loaders do not read this flag; each computes its own local flag from the current
        /// culture.
        /// </summary>
        public static bool IsArabic { get; set; } = false;

        /// <summary>
        /// Overwritten with the current culture's two-letter name by every loader that runs.
        /// </summary>
        static string lang = "en";

        /// <summary>
        /// Most loaders resolve this again on every call; LoadReportsList resolves it only while it
        /// is still null.
        /// </summary>
        static IMainService appService;

        #region Customers
        /// <summary>
        /// Skips the service call when the list already has entries, unless forceLoad is set. A
        /// fetch that returned no customers still leaves the placeholder (Count 1), so later
        /// non-forced calls also return early.
        /// </summary>
        public static async System.Threading.Tasks.Task LoadCustomersList(bool forceLoad = false)
        {
            try
            {
                if (!forceLoad)
                    if (CustomerList != null && CustomerList.Count > 0)
                        return;
                appService = DependencyService.Get<IMainService>();
                var customers = await appService.GetCustomers();
                // Replaced only after GetCustomers succeeds, so a failed fetch keeps the previous
                // list.
                CustomerList = new ObservableCollection<MobileCustomer>();
                // Index 0 is always the Guid.Empty "Not selected" entry, so a real customer never
                // sits at position 0.
                CustomerList.Add(
                new MobileCustomer
                {
                    Id = Guid.Empty,
                    NameEnglish = "Not selected",
                    NameOther = "غير محدد",
                    Code = ""
                });
                foreach (var item in customers)
                {
                    CustomerList.Add(item);
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed here; callers cannot tell a failed load from a
                // successful one.
                await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        #endregion
        #region Item Category
        /// <summary>
        /// Builds the category list with an "All" entry first. For non-English cultures, each
        /// NameEnglish is replaced with the localized name.
        /// </summary>
        public static async System.Threading.Tasks.Task LoadCategoryList(bool forceLoad = false)
        {
            try
            {
                // The culture is read before the early-return check, so lang updates even when
                // nothing is reloaded.
                lang = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Any culture other than "en" counts as Arabic: "fr" gives true, and only "en"
                // gives false.
                bool IsArab = lang == "en" ? false : true;
                if (!forceLoad)
                    if (CategoryList != null && CategoryList.Count > 0)
                        return;
                appService = DependencyService.Get<IMainService>();
                var Categories = await appService.GetItemCategories();
                CategoryList = new ObservableCollection<MobileItemCategory>();
                // The "All" placeholder has Type 1 and Guid.Empty. Its NameEnglish is the Arabic
                // text when IsArab is true.
                CategoryList.Add(
                    new MobileItemCategory
                    {
                        Id = Guid.Empty,
                        Type = 1,
                        NameEnglish = IsArab == true ? "الكل" : "All",
                        NameOther = "الكل"
                    });
                MobileItemCategory item = new MobileItemCategory();
                foreach (var itm in Categories)
                {
                    // With IsArab true and NameOther "x", NameEnglish becomes "x". With NameOther
                    // empty, the English name is kept. NameOther is always copied unchanged.
                    item = new MobileItemCategory
                    {
                        Id = itm.Id,
                        NameEnglish = IsArab == true ? string.IsNullOrEmpty(itm.NameOther) == true ? itm.NameEnglish : itm.NameOther : itm.NameEnglish,
                        NameOther = itm.NameOther,
                        Type = itm.Type,
                        Image = itm.Image
                    };
                    CategoryList.Add(item);
                }

                // The toast appears only when a platform IToast implementation is registered;
                // otherwise it is skipped silently.
                IToast toast = DependencyService.Get<IToast>();
                if (toast != null)
                    toast.MakeToast("Load Categories Successful!");
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        #endregion

        #region Items List
        /// <summary>
        /// Always fetches the full item list and filters it on the client; there is no forceLoad
        /// guard.
        /// </summary>
        public static async System.Threading.Tasks.Task LoadItemsListFromSearch(string txtSearch)
        {
            // Recomputed for every item in the loop, so this starting value never decides
            // anything.
            bool IsSearch = true;
            try
            {

                lang = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                bool IsArab = lang == "en" ? false : true;
                // Both lists are rebuilt, and rpt holds only the placeholder afterwards.
                rptList = new ObservableCollection<MobileItem>();
                rpt = new ObservableCollection<MobileItem>();
                rpt.Add(
                    new MobileItem
                    {
                        Id = Guid.Empty,
                        NameEnglish = "Not selected",
                        NameOther = "غير محدد"
                    });
                appService = DependencyService.Get<IMainService>();
                var items = await appService.GetItems();
                foreach (var itm in items)
                {

                    // An item matches when either name contains the search text, compared
                    // case-insensitively, or when the lowercased search text equals ItemCode
                    // exactly. A null or empty search keeps every item.
                    if (!string.IsNullOrEmpty(txtSearch))
                    {
                        if ((itm.NameEnglish != null && itm.NameEnglish.ToLower().IndexOf(txtSearch.ToLower()) >= 0) ||
                            (itm.NameOther != null && itm.NameOther.ToLower().IndexOf(txtSearch.ToLower()) >= 0) ||
                            (txtSearch.ToLower() == itm.ItemCode))
                            IsSearch = true;
                        else
                            IsSearch = false;
                    }
                    else
                        IsSearch = true;
                    // Only rptList gets the match; the mapping localizes NameEnglish and
                    // UnitNameEnglish in the same way LoadCategoryList localizes names.
                    if (IsSearch)
                        rptList.Add(new MobileItem
                        {
                            Id = itm.Id,
                            ItemCode = itm.ItemCode,
                            NameEnglish = IsArab == true ? string.IsNullOrEmpty(itm.NameOther) == true ? itm.NameEnglish : itm.NameOther : itm.NameEnglish,
                            Price = itm.Price,
                            Tax = itm.Tax,
                            UnitNameEnglish = IsArab == true ? string.IsNullOrEmpty(itm.UnitNameOther) == true ? itm.UnitNameEnglish : itm.UnitNameOther : itm.UnitNameEnglish,
                            Image = itm.Image,
                            EditPriceOutputTransaction = itm.EditPriceOutputTransaction,
                            CategoryId = itm.CategoryId,
                            NameOther = itm.NameOther,
                            PriceIncludeTax = itm.PriceIncludeTax,
                            UnitNameOther = itm.UnitNameOther,
                            Description = itm.Description,
                            ConvertionRate = itm.ConvertionRate
                        });
                }
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Passes the category id and 50 to GetItems and adds every returned item to rptList
        /// without further filtering.
        /// </summary>
        public static async System.Threading.Tasks.Task LoadItemsListFromCategory(Guid cat)
        {
            try
            {

                lang = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                bool IsArab = lang == "en" ? false : true;
                rptList = new ObservableCollection<MobileItem>();
                rpt = new ObservableCollection<MobileItem>();
                rpt.Add(
                    new MobileItem
                    {
                        Id = Guid.Empty,
                        NameEnglish = "Not selected",
                        NameOther = "غير محدد"
                    });
                appService = DependencyService.Get<IMainService>();
                var items = await appService.GetItems(cat, 50);
                foreach (var itm in items)
                {
                    rptList.Add(new MobileItem
                    {
                        Id = itm.Id,
                        ItemCode = itm.ItemCode,
                        NameEnglish = IsArab == true ? string.IsNullOrEmpty(itm.NameOther) == true ? itm.NameEnglish : itm.NameOther : itm.NameEnglish,
                        Price = itm.Price,
                        Tax = itm.Tax,
                        UnitNameEnglish = IsArab == true ? string.IsNullOrEmpty(itm.UnitNameOther) == true ? itm.UnitNameEnglish : itm.UnitNameOther : itm.UnitNameEnglish,
                        Image = itm.Image,
                        EditPriceOutputTransaction = itm.EditPriceOutputTransaction,
                        CategoryId = itm.CategoryId,
                        NameOther = itm.NameOther,
                        PriceIncludeTax = itm.PriceIncludeTax,
                        UnitNameOther = itm.UnitNameOther,
                        Description = itm.Description,
                        ConvertionRate = itm.ConvertionRate
                    });
                }
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Reloads only when rptList is empty or forceLoad is set. After a search that matched
        /// something, a non-forced call returns at once and leaves the filtered rptList and a
        /// placeholder-only rpt.
        /// </summary>
        public static async System.Threading.Tasks.Task LoadItemsList(bool forceLoad = false)
        {
            try
            {
                if (!forceLoad)
                    if (rptList != null && rptList.Count > 0)
                        return;
                appService = DependencyService.Get<IMainService>();
                lang = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                bool IsArab = lang == "en" ? false : true;
                rptList = new ObservableCollection<MobileItem>();
                rpt = new ObservableCollection<MobileItem>();
                var item = new MobileItem();
                rpt.Add(
                    new MobileItem
                    {
                        Id = Guid.Empty,
                        NameEnglish = "Not selected",
                        NameOther = "غير محدد"
                    });
                // Fetches the full, unfiltered item list.
                var items = await appService.GetItems();
                foreach (var itm in items)
                {
                    item = new MobileItem
                    {
                        Id = itm.Id,
                        ItemCode = itm.ItemCode,
                        NameEnglish = IsArab == true ? string.IsNullOrEmpty(itm.NameOther) == true ? itm.NameEnglish : itm.NameOther : itm.NameEnglish,
                        Price = itm.Price,
                        Tax = itm.Tax,
                        UnitNameEnglish = IsArab == true ? string.IsNullOrEmpty(itm.UnitNameOther) == true ? itm.UnitNameEnglish : itm.UnitNameOther : itm.UnitNameEnglish,
                        Image = itm.Image,
                        EditPriceOutputTransaction = itm.EditPriceOutputTransaction,
                        CategoryId = itm.CategoryId,
                        NameOther = itm.NameOther,
                        PriceIncludeTax = itm.PriceIncludeTax,
                        UnitNameOther = itm.UnitNameOther,
                        Description = itm.Description,
                        ConvertionRate = itm.ConvertionRate

                    };
                    // Each mapped item goes to both lists. Because of the placeholder, rpt is
                    // shifted by one: rptList[0] corresponds to rpt[1].
                    rptList.Add(item);
                    rpt.Add(item);
                }

            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        #endregion
        #region Reports List
        /// <summary>
        /// Rebuilds ReportList on every call; forceLoad has no effect here. Report names are copied
        /// as they are, without culture-based swapping.
        /// </summary>
        public static async System.Threading.Tasks.Task LoadReportsList(bool forceLoad = false)
        {
            try
            {
                lang = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

                ReportList = new ObservableCollection<MobileReportData>();
                ReportList.Add(
                new MobileReportData
                {
                    Id = Guid.Empty,
                    nameEnglish = "Not selected",
                    nameOther = "غير محدد"
                });
                // Reuses the service a previous loader resolved, if one exists.
                if (appService == null)
                    appService = DependencyService.Get<IMainService>();
                var rpts = await appService.GetReportsListAsync();
                foreach (var itm in rpts)
                {

                    ReportList.Add(new MobileReportData
                    {
                        Id = itm.Id,
                        nameEnglish = itm.nameEnglish,
                        nameOther = itm.nameOther,
                        ColumnsTitle = itm.ColumnsTitle
                    });
                }
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        #endregion
        /// <summary>
        /// Converts any value to an int by way of its string and double forms. A bool becomes 1 or
        /// 0. Null or empty input gives 0, and so does any parse or overflow failure.
        /// </summary>
        public static Int32 ToInt32(Object value)
        {
            double dblValue = 0;
            string strVal = "";
            try
            {
                if (value is bool)
                {
                    if (Convert.ToBoolean(value))
                        value = 1;
                    if (!Convert.ToBoolean(value))
                        value = 0;
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                // Parsing uses the current culture, so "3,5" and "3.5" can read differently
                // depending on the device locale.
                strVal = Convert.ToString(value);
                if (string.IsNullOrEmpty(strVal))
                    dblValue = 0;
                else
                    dblValue = Convert.ToDouble(strVal);

                // Convert.ToInt32(double) rounds half to even: "2.5" gives 2, "3.5" gives 4 and
                // "3.7" gives 4.
                return Convert.ToInt32(dblValue);
            }
            catch
            {
                return 0;
            }

        }
        /// <summary>
        /// Same string-then-double path as ToInt32 but without rounding. Null, empty or unparsable
        /// input gives 0.
        /// </summary>
        public static double ToDouble(Object value)
        {
            double dblValue = 0;
            string strVal = "";
            try
            {

                strVal = Convert.ToString(value);
                if (string.IsNullOrEmpty(strVal))
                    dblValue = 0;
                else
                    dblValue = Convert.ToDouble(strVal);

                return dblValue;
            }
            catch
            {
                return 0;
            }

        }
    }
}
