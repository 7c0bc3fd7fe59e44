/*
 * Gives the client its SQL Server data access, value-conversion helpers and the async entry points
 * of IVisDbase, most of which hand off to methods elsewhere in this partial class. Connection
 * state is shared through static visModule members: DB_SQLConn, mySqlTrans and the connection and
 * login flags. Db_Connect must open DB_SQLConn before the helpers that reuse it
 * (GetAnyDataTable(sql), GetAnyDataTable2 and SaveAnyDataTable), and those two statement runners
 * also enlist in mySqlTrans. GetAnyDataTable(constr, sql) and GetData instead open and dispose a
 * connection of their own. Failures are mostly turned into null, 0, "" or an empty list;
 * SaveAnyDataTable is the one that rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using Core.Common.Model.Security;
using System.Security.Cryptography;
using Microsoft.IdentityModel.Tokens;
using System.Data.SqlClient;
using System.Data;
using System.Threading;
using System.Globalization;

namespace SYRENIA.Client.Common.Services
{
    public partial class visDbase : IVisDbase
    {
        /// <summary>
        /// Holds no instance state; every connection setting and flag it touches lives in static
        /// visModule members.
        /// </summary>
        public visDbase()
        {
        }


        /// <summary>
        /// Does nothing unless ServerInterface reports a connection, so calling it twice is
        /// harmless. When it does act it also clears the login flag and the user name, so a later
        /// session must log in again after reconnecting.
        /// </summary>
        public void Db_Close()
        {
            if (visModule.ServerInterface.GetDbIsConnect == true)
            {

                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    visModule.DB_SQLConn.Close();
                }
                visModule.ServerInterface.GetDbIsConnect = false;
                visModule.ServerInterface.GetUserIsLogin = false;
                visModule.ServerInterface.GetUsr = "";
            }
        }


        /// <summary>
        /// Returns true only once DB_SQLConn is usable. A closed connection is replaced by a new
        /// one built from constr and opened. Any other state (for example already Open) counts as
        /// connected, and in that case constr is not looked at.
        /// </summary>
        public static bool Db_Connect(string constr)
        {
            try
            {
                // The flag is cleared first, so an exception from the constructor or from Open
                // leaves it false and the catch returns false.
                visModule.Db_IsConnection = false;

                if (visModule.DB_SQLConn.State == ConnectionState.Closed)
                {
                    visModule.DB_SQLConn = new SqlConnection(constr);
                    visModule.DB_SQLConn.Open();
                    visModule.Db_IsConnection = true;
                }
                else
                {
                    visModule.Db_IsConnection = true;
                }

                return visModule.Db_IsConnection;
            }
            catch (Exception )
            {
                return visModule.Db_IsConnection;
            }

        }


        /// <summary>
        /// Works only through the shared DB_SQLConn, and only when it is already Open; otherwise it
        /// returns null. An empty statement also returns null.
        /// </summary>
        public static DataTable GetAnyDataTable2(string constr0, string sql0)
        {
            DataTable dt = null;

            if (sql0 == "")
            {
                return null;
            }

            try
            {
                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand(sql0, visModule.DB_SQLConn))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.ExecuteNonQuery();
                        using (SqlDataAdapter adap = new SqlDataAdapter(cmd))
                        {
                            using (DataTable mdt = new DataTable())
                            {
                                adap.Fill(mdt);
                                dt = mdt;
                            }
                        }
                    }
                }
                return dt;
            }
            catch (Exception )
            {
                return dt;
            }
        }

        /// <summary>
        /// Opens a private connection from constr that the using block disposes, so DB_SQLConn and
        /// the shared transaction are untouched.
        /// </summary>
        public static DataTable GetAnyDataTable(string constr, string sql0)
        {
            DataTable dt = null;

            if (sql0 == "")
            {
                return null;
            }

            try
            {
                using (SqlConnection connection = new SqlConnection(constr))
                {

                    connection.Open();
                    SqlCommand command = new SqlCommand(sql0, connection);
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = command;
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    // A statement that yields no result set leaves the DataSet with no tables;
                    // indexing it throws and the catch returns null.
                    dt = ds.Tables[0];
                }
                return dt;
            }
            catch (Exception )
            {
                return dt;
            }
        }

        /// <summary>
        /// Runs on the shared connection inside visModule.mySqlTrans, so it sees rows written
        /// earlier in that transaction. Returns null for an empty statement or any failure.
        /// </summary>
        public static DataTable GetAnyDataTable(string sql0)
        {
            if (sql0 == "")
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SqlCommand cmd = new SqlCommand(sql0, visModule.DB_SQLConn, visModule.mySqlTrans);
                // A timeout of 0 lets the command wait without limit.
                cmd.CommandTimeout = 0;
                SqlDataReader reader = cmd.ExecuteReader();
                dataTable.Load(reader);
                return dataTable;
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Never returns null. On a failure the caller gets the table as it stood, which may be
        /// empty or partly filled, so callers cannot tell an error from an empty result.
        /// </summary>
        public static DataTable GetData(string conn, string sql)
        {
            DataTable dataTable = new DataTable();

            try
            {
                using (var connection = new SqlConnection(conn))
                {
                    connection.Open();
                    SqlDataAdapter da = new SqlDataAdapter(sql, connection);
                    da.Fill(dataTable);
                    connection.Close();
                }
            }
            catch (Exception )
            {
                return dataTable;
            }
            return dataTable;
        }

        /// <summary>
        /// Executes a write on the shared connection within mySqlTrans. An empty statement is a
        /// silent no-op.
        /// </summary>
        public static void SaveAnyDataTable(string sql0)
        {
            if (sql0 == "")
            {
                return;
            }

            try
            {
                SqlCommand cmd = new SqlCommand(sql0, visModule.DB_SQLConn, visModule.mySqlTrans);
                cmd.ExecuteNonQuery();

            }
            catch (Exception )
            {
                // Unlike the read helpers, errors propagate so the caller learns that the write
                // failed.
                throw;
            }

        }

        /// <summary>
        /// Goes through the string form, so null or an empty value gives 0. Parsing follows the
        /// current culture, and anything unparsable gives 0 rather than an exception.
        /// </summary>
        private static double ToDouble(object value)
        {
            double retVal = 0;
            string num = "";

            try
            {

                num = Convert.ToString(value);

                if (string.IsNullOrEmpty(num))
                {
                    retVal = 0;
                }
                else
                {
                    retVal = Convert.ToDouble(num);
                }
                return retVal;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Booleans are first mapped to 1 or 0 because their string form ("True"/"False") would not
        /// parse as a number.
        /// </summary>
        private static int ToInt32(object value)
        {
            double retVal = 0;
            string num = "";

            try
            {
                if (value is bool)
                {
                    if (Convert.ToBoolean(value)) { value = 1; }
                    // After the line above has set value to 1, this check sees true and leaves the
                    // 1 in place.
                    if (!Convert.ToBoolean(value)) { value = 0; }
                }
            }
            catch (Exception )
            {
            }


            try
            {

                num = Convert.ToString(value);

                if (string.IsNullOrEmpty(num))
                {
                    retVal = 0;
                }
                else
                {
                    retVal = Convert.ToDouble(num);
                }
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // one: "7.6" gives 8, "2.5" gives 2 and "3.5" gives 4. Values outside the int
                // range throw, and the catch turns that into 0.
                return Convert.ToInt32(retVal);
            }
            catch
            {
                return 0;
            }
        }

        private static long ToInt64(object value)
        {
            try
            {
                // Rounds the double the same way ToInt32 does; a value beyond the long range gives
                // 0.
                return Convert.ToInt64(ToDouble(value));
            }
            catch
            {
                return 0;
            }
        }

        private static byte ToByte(object value)
        {
            try
            {
                // Only 0 to 255 fit in a byte. For example 300 or -1 throws an overflow, and the
                // catch turns that into 0.
                return Convert.ToByte(ToInt32(value));
            }
            catch
            {
                return 0;
            }
        }

        private static DateTime ToDate(object value)
        {
            try
            {
                // A null value yields DateTime.MinValue here as well, so MinValue is the marker
                // for "no date".
                return Convert.ToDateTime(value);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Maps null and empty alike to "", so callers never receive null.
        /// </summary>
        private static string ToString(object value)
        {
            string retVal = "";
            string num = "";

            try
            {

                num = Convert.ToString(value);

                if (string.IsNullOrEmpty(num))
                {
                    retVal = "";
                }
                else
                {
                    retVal = num;
                }
                return retVal;
            }
            catch
            {
                return "";
            }
        }

        private static bool IsNumeric(object obj)
        {
            try
            {
                string S1 = obj.ToString();

                // The exact text "0" or "0.0" is accepted up front because the non-zero test below
                // would reject zero. Other spellings of zero such as "0.00" parse to 0 and return
                // false.
                if (S1 == "0.0" || S1 == "0")
                {
                    return true;
                }
                if (double.Parse(S1) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Trims the input first and then takes the last numbercharcters characters: " abc " with 2
        /// gives "bc". A count larger than the trimmed length, a negative count or a null input
        /// throws, and the catch returns "".
        /// </summary>
        private static string Right(string original, int numbercharcters)
        {
            try
            {
                original = original.Trim();
                return original.Substring(original.Length - numbercharcters);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Trims the input first and clamps the count to its length, so "ab" with 5 gives "ab". A
        /// count below 1 gives "", and null falls into the catch and returns "".
        /// </summary>
        private static string Left(string str, int count)
        {
            try
            {
                str = str.Trim();
                if (string.IsNullOrEmpty(str) || count < 1)
                    return String.Empty;
                else
                    return str.Substring(0, Math.Min(count, str.Length));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Parses with the current culture and rejects the two extreme dates, so text that parses
        /// to DateTime.MinValue or DateTime.MaxValue counts as not a date.
        /// </summary>
        private static bool IsDate(object obj)
        {
            try
            {
                DateTime date = DateTime.Parse(obj.ToString());

                if (date != DateTime.MinValue && date != DateTime.MaxValue)
                {
                    return true;
                }

                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reverses MyDateToNum: 921040 / 455 = 2024 with 120 left over, 120 / 35 = 3, and the
        /// remaining 15 is the day, giving 15 March 2024. The result is formatted as text with the
        /// current culture.
        /// </summary>
        private static string MyNumToDate(int vnum)
        {

            try
            {
                // Zero or a negative input gives "", the same value MyDateToNum produces for a
                // non-date.
                if (vnum <= 0)
                {
                    return "";
                }

                int vday, vmonth, vyear;

                vyear = vnum / 455;
                vmonth = (vnum - vyear * 455) / 35;
                vday = vnum - vyear * 455 - vmonth * 35;

                // A number that decodes to an impossible month or day (for example month 0) makes
                // the DateTime constructor throw, and the catch returns "".
                return Convert.ToString(new DateTime(vyear, vmonth, vday));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Packs a date into one int as year*455 + month*35 + day. For 15 March 2024 that is 920920
        /// + 105 + 15 = 921040. Since a day is below 35 and month*35+day stays below 455, the
        /// packing reverses exactly. Text that is not a date gives 0.
        /// </summary>
        private static int MyDateToNum(string S2)
        {
            try
            {
                if (!IsDate(S2))
                    return 0;

                int vyear = Convert.ToDateTime(S2).Year;
                int vmonth = Convert.ToDateTime(S2).Month;
                int vday = Convert.ToDateTime(S2).Day;

                int vnum = vyear * 455 + vmonth * 35 + vday;

                return vnum;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Thin async wrappers from here on pass straight through to the matching query methods of
        /// this partial class.
        /// </summary>
        public async Task<List<VisUser>> LoadUsers(string UserName, string Password)
        {
            return await Login(UserName, Password);
        }


        public async Task<List<VisMobileItemCategory>> GetItemCategories()
        {
            return await MobileItemsCategory();
        }

        public async Task<List<VisPropInvoiceList>> GetAllPropInvoiceListAsync()
        {
            return await LoadPropInvoice();
        }

        public async Task<List<VisMobileItem>> GetItemByCodeAsync(string code)
        {
            return await GetItems(code);
        }

        public async Task<List<VisMobileItem>> GetItemByNameAsync(string name)
        {
            return await GetItems(name, 0);
        }


        /// <summary>
        /// The arguments are passed on in a different order (property id, type, number). Book is
        /// not passed on.
        /// </summary>
        public async Task<string> NextInvoiceNumber(string Book, int GetTp, int GetPropId, string FNum)
        {
            return await FindInvoiceNoAsync(GetPropId, GetTp, FNum);
        }

        public async Task<List<VisMatUnits>> LoadItemUnitsList()
        {
            return await GetMatUnits();
        }

        public async Task<List<VisMobileItem>> LoadItemsList()
        {
            return await GetMobileItems();
        }

        public async Task<List<VisMobileItem>> LoadItemsListFromCategory(int categoryId)
        {
            return await GetAllItemsWithCategoryId(categoryId);
        }

        /// <summary>
        /// Filters the full item list by txtSearch and returns copies that carry display names in
        /// the current language. An empty search keeps every item.
        /// </summary>
        public async Task<List<VisMobileItem>> LoadItemsListFromSearch(string txtSearch)
        {
            bool ItemIsOk = true;
            List<VisMobileItem> ItemList = new List<VisMobileItem>();
            try
            {
                // Stores the language in the shared lang field. Any language other than "en" takes
                // the alternate-name branch below.
                lang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                var IsArab = lang == "en" ? false : true;
                var allItems = await LoadItemsList();                
                foreach (var item in allItems)
                {
                    if (!string.IsNullOrEmpty(txtSearch))
                    {

                            // The match is case-insensitive: txtSearch may appear anywhere in
                            // either name, but it must equal the item code in full.
                            if((item.NameEnglish.ToLower().IndexOf(txtSearch.ToLower()) >= 0) || (item.NameOther.ToLower().IndexOf(txtSearch.ToLower()) >= 0) || (txtSearch.ToLower() == item.ItemCode.ToLower()))
                        {
                            ItemIsOk = true;
                        }
                            else { ItemIsOk = false; }
                    }
                    else { ItemIsOk = true; }
                    
                    if (ItemIsOk)
                    {
                        // In the copy, NameEnglish and UnitNameEnglish hold the name to display.
                        // For a non-"en" culture that is the other-language name, falling back to
                        // English when it is empty. NameOther and UnitNameOther are copied
                        // unchanged.
                        ItemList.Add(
                            new VisMobileItem
                            {
                                Id = item.Id,
                                ItemCode = item.ItemCode,
                                NameEnglish = IsArab ? string.IsNullOrEmpty(item.NameOther) ? item.NameEnglish : item.NameOther : item.NameEnglish,
                                Price = item.Price,
                                Tax = item.Tax,
                                UnitNameEnglish = IsArab ? string.IsNullOrEmpty(item.UnitNameOther) ? item.UnitNameEnglish : item.UnitNameOther : item.UnitNameEnglish,
                                Image = item.Image,
                                EditPriceOutputTransaction = item.EditPriceOutputTransaction,
                                CategoryId = item.CategoryId,
                                NameOther = item.NameOther,
                                PriceIncludeTax = item.PriceIncludeTax,
                                UnitNameOther = item.UnitNameOther,
                                Description = item.Description,
                                ConvertionRate = item.ConvertionRate,
                                TblMatsOpt1 = item.TblMatsOpt1,
                                TblMatsOpt2 = item.TblMatsOpt2,
                                GetCh = item.GetCh,
                                Price1 = item.Price1,
                                Price2 = item.Price2,
                                Price3 = item.Price3,
                                Price4 = item.Price4,
                                Price5 = item.Price5,
                                Price6 = item.Price6,
                                Price7 = item.Price7,
                                Price8 = item.Price8,
                                Price9 = item.Price9,
                                Price10 = item.Price10,
                                Price11 = item.Price11,
                                Price12 = item.Price12,
                                UID = item.UID,
                                UID2 = item.UID2,
                                UnitId = item.UnitId,
                                TaxKind = item.TaxKind,
                                TaxKind2 = item.TaxKind2,
                                TaxRate = item.TaxRate,
                                TaxRate2 = item.TaxRate2,
                                TblMatClassOpt = item.TblMatClassOpt,
                                TblMatClassOpt2 = item.TblMatClassOpt2,
                                GetCu = item.GetCu,
                                GetWIDin = item.GetWIDin,
                                GetWIDout = item.GetWIDout,
                                GetSaleDis = item.GetSaleDis,
                                MatClass = item.MatClass
                            });

                    }
                }
                return ItemList;
            }
            catch (Exception)
            {
                // A failure part-way, such as an item whose NameEnglish is null, returns the items
                // matched up to that point rather than an error.
                return ItemList;
            }



        }


        public async Task<List<VisMobileCustomer>> LoadCustomersList()
        {
            return await GetAllCustomers();
        }


        public async Task<List<VisCurrencyInfo>> LoadCurrencyList()
        {
            return await GetAllCurreny();
        }


        public async Task<List<VisAccountDef>> LoadAccountDefList()
        {
            return await GetAllAccDefinitions();
        }

        public async Task<List<VisAccounts>> LoadAccountsList()
        {
            return await GetAllAccounts();
        }


        public async Task<List<VisPropVoucherList>> LoadAllVoucherProperty()
        {
            return await GetPropVoucherList();
        }


        /// <summary>
        /// Same argument reordering as NextInvoiceNumber; Book is not passed on.
        /// </summary>
        public async Task<string> GetMaxNumVoucher(string Book, int GetTp, int GetPropId, string FNum)
        {
            return await GetInvoiceNumberAsync(GetPropId, GetTp, FNum);
        }

        public async Task<List<VisPropertyInfo>> LoadOrderPropertyList(int tp)
        {
            return await GetPropOrdersIDAServer(tp);
        }


        /// <summary>
        /// Counts the sale invoices stored under the given Guid, so a result above 0 means it
        /// already exists. Returns 0 when the server cannot be reached or the query fails.
        /// </summary>
        private int GetInvoiceFromGuid(Guid gid)
        {
            string conn = "";
            string srvip = "";
            string ddbnm = "";
            string duser = "";
            string dpasw = "";

            string sql = "";

            int count = 0;

            visServerInfo ServerInformation;
            ServerInformation = visModule._visServerInfo;

            srvip = ServerInformation.IPadderss;
            ddbnm = ServerInformation.Dbase;
            duser = ServerInformation.User;
            dpasw = ServerInformation.Password;

            var IsWinAuth = "0" == "1" ? ";Integrated Security=True" : "";
            try
            {
                // The connection string is assembled from the shared visModule._visServerInfo,
                // with tOut as the connect timeout.
                conn = "Data Source=" + srvip + ";" + "Initial Catalog = " + ddbnm + ";" + "User Id =" + duser + ";" + "Password =" + dpasw + ";" + "Connection Timeout=" + tOut + IsWinAuth;
                Db_Connect(conn);

                // The shared connection serves only as a reachability check. The count itself runs
                // through GetData on a separate connection built from the same string.
                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    sql = "SELECT COUNT(IId) as Cnt FROM tblSaleInvoice WHERE [Guid] = '" + gid.ToString() + "'";

                    var _rs = GetData(conn, sql);
                    if (_rs != null)
                    {
                        // GetData never returns null, but an empty table makes Rows[0] throw, and
                        // the catch then returns 0.
                        if (_rs.Rows[0]["Cnt"] != DBNull.Value) { count = ToInt32(_rs.Rows[0]["Cnt"]); }
                    }
                }
                return count;
            }
            catch (Exception )
            {
                return count;
            }
        }
        public async Task<int> AddInvoiceAsync(VisInvoiceInfo invoice)
        {
            return await SaveInvoiceAsync(invoice);
        }

        /// <summary>
        /// Sets the caller's ref values from the type code. Codes 38, 20, 42, 23, 32 and 34 take
        /// the Credit account with Gr 1 and Mode 1. Codes 21, 22, 39, 43 and 33 take Debt with Gr
        /// -1 and Mode 10. IsLastPrice is true only for 20 and 42, and IsMinPrice is true only for
        /// 20, 42 and 21.
        /// </summary>
        private void GetItemsInfo(int ITp, int Debt, int Credit, ref int Acc, ref int Gr, ref bool IsLastPrice, ref bool IsMinPrice, ref int Mode)
        {
            switch (ITp)
            {
                case 38://حواله انبار به انبار
                    Acc = Credit;
                    Gr = 1;
                    IsLastPrice = false;
                    IsMinPrice = false;
                    Mode = 1;
                    break;
                case 20://خرید 
                case 42://عقد پیش خرید 
                    Acc = Credit;
                    Gr = 1;
                    IsLastPrice = true;
                    IsMinPrice = true;
                    Mode = 1;
                    break;
                case 21://برگشت از خرید
                    Acc = Debt;
                    Gr = -1;
                    IsLastPrice = false;
                    IsMinPrice = true;
                    Mode = 10;
                    break;
                case 22://فروش
                case 39://عقد پیش فروش
                case 43://تبدیل پیش فاکتور به فاکتور فروش
                    Acc = Debt;
                    Gr = -1;
                    IsLastPrice = false;
                    IsMinPrice = false;
                    Mode = 10;
                    break;
                case 23://برگشت از فروش
                    Acc = Credit;
                    Gr = 1;
                    IsLastPrice = false;
                    IsMinPrice = false;
                    Mode = 1;
                    break;
                case 33://رسید از تولید
                    Acc = Debt;
                    Gr = -1;
                    IsLastPrice = false;
                    IsMinPrice = false;
                    Mode = 10;
                    break;
                case 32://مجوز خروج از انبار
                    Acc = Credit;
                    Gr = 1;
                    IsLastPrice = false;
                    IsMinPrice = false;
                    Mode = 1;
                    break;
                case 34://صدرودائی سند
                    Acc = Credit;
                    Gr = 1;
                    IsLastPrice = false;
                    IsMinPrice = false;
                    Mode = 1;
                    break;
                // These codes, and any code not listed, leave all ref arguments exactly as the
                // caller passed them in.
                case 35://ویرایش یا ثبت قبض انبار
                case 36://برگشت صدرو دایی سند
                case 37://صدور ویرایش یا ثبت قبض انبار
                case 40://آزاد کردن موجودی کالا
                case 41://گرفتن ایتم سند به سند
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the highest IID in the table chosen by the type code, or 0.
        /// </summary>
        private int Get_IID_Invoice(int Itp)
        {
            int IID = 0;
            string sql = "";

            // Codes outside these two groups leave sql empty. GetAnyDataTable then returns null,
            // reading Rows throws, and the catch returns 0.
            if((Itp == 20) || (Itp == 21) ||(Itp == 42))
            {
                //خرید، برگشت از خرید و عقد پیش خرید
                sql = "Select  max(IID)as MAX_ID from tblBayInvoice;";
            }
            else if((Itp == 22) || (Itp == 23) || (Itp == 43))
            {
                //فروش، برگشت از فروش و تبدیل پیش فاکتور فروش به فاکتور فروش
                sql = "Select  max(IID)as MAX_ID from tblSaleInvoice;";
            }

            try
            {
                // Runs on the shared connection and transaction, so it sees invoices inserted
                // earlier in that transaction.
                var _rs = GetAnyDataTable(sql);
                if (_rs.Rows.Count >=1)
                {
                    // MAX over an empty table yields one row holding NULL; ToInt32 turns that
                    // DBNull into 0.
                    IID = ToInt32(_rs.Rows[0]["MAX_ID"]);
                }
            }
            catch (Exception)
            {
                return 0;
            }

            return IID;
        }

        /// <summary>
        /// Looks up an invoice's IID by its Guid. An empty Guid or no matching row gives 0.
        /// </summary>
        private int Get_Invoice_IID(Guid Gid, int iTP)
        {
            if(Gid == Guid.Empty) { return 0; }

            string sql = "";
            int IID = 0;

            // Only type 20 reads tblBayInvoice; every other code, 21 and 42 included, reads
            // tblSaleInvoice.
            sql = "Select IID From " + ((iTP == 20) ? "tblBayInvoice" : "tblSaleInvoice")  + " Where (GUID ='" + Gid.ToString() + "')";

            try
            {
                var _rs = GetAnyDataTable(sql);
                if (_rs.Rows.Count>=1)
                {
                    // When more than one row matches, the first returned row's IID is used.
                    IID = ToInt32(_rs.Rows[0]["IID"]);
                }

                return IID;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        



    }
}
