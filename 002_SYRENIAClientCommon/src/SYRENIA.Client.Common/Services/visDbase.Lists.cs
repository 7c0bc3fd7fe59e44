using Core.Common.Model.Common;
using Core.Common.Model.Security;
using Newtonsoft.Json;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace SYRENIA.Client.Common.Services
{
    public partial class visDbase : IVisDbase
    {
        /// <summary>
        /// Returns the items whose CATID equals categoryId, each with one chosen Price. It first
        /// reads the price type from the sale invoice property named by conNow.GetSalePropId, then
        /// runs the item query, so the lookup has to finish before the row loop that uses
        /// priceTypeId.
        /// </summary>
        public async Task<List<VisMobileItem>> GetAllItemsWithCategoryId(int categoryId)
        {
            string cNa, cAdd, cSer, cDb, cUser, cPwd, dbConvertName, SQL;
            // priceTypeId starts at 0, which selects the Price column; it changes only if the
            // property lookup below succeeds.
            cSer = ""; cAdd = ""; cDb = ""; cUser = ""; cPwd = ""; cNa = ""; SQL = ""; int priceTypeId = 0, salePropId = 0; 

            cNa = ";Integrated Security=";
            // conNow supplies all four connection values here and the sale property id later, so
            // the shared server info must be set before this method runs.
            var conNow = visModule._visServerInfo;

            cSer = conNow.IPadderss;
            cDb = conNow.Dbase;
            cUser = conNow.User;
            cPwd = conNow.Password;

            string cWin;
            if (cNa == "1")
                cWin = ";Integrated Security=True";
            else
                cWin = "";
            // Created before the try, so both return paths hand back this same list object.
            List<VisMobileItem> ls = new List<VisMobileItem>();
            try
            {
                // Connection Timeout comes from the class field tOut; this one string is passed to
                // Db_Connect and to every GetData call below.
                cNa = "Data Source=" + cSer + ";Initial Catalog = " + cDb + ";User Id =" + cUser + ";Password =" + cPwd + ";Connection Timeout=" + tOut + cWin;
                // Db_Connect has to run first; the queries run only if the shared connection is
                // Open afterwards, otherwise the empty list is returned.
                Db_Connect(cNa); if (SYRENIA.Client.Common.Models.visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    try
                    {
                        // A sale property id of 0 or less skips the lookup, leaving every item
                        // priced from the Price column.
                        salePropId = conNow.GetSalePropId;
                        if (salePropId > 0)
                        {
                            // Opt2 of the tblPropInvoice row whose ZPRID matches the sale property
                            // holds the price type number that the switch below turns into a price
                            // column.
                            var propSql = "SELECT TOP(1) Opt2 FROM  tblPropInvoice WHERE ZPRID =" + salePropId;
                            DataTable dtPropInv = GetData(cNa, propSql);
                            if (dtPropInv != null)
                            {
                                // Only the first row is read. If the table has no rows, Rows[0]
                                // throws, the inner catch takes the exception, priceTypeId stays 0
                                // and the item query still runs.
                                priceTypeId = ToInt32(dtPropInv.Rows[0]["Opt2"]);
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                    // The Price alias is p.Price4, so the fallback price is the same value as
                    // Price4. All three joins are inner joins, so an item with no matching price
                    // row, unit or class is left out, and an item with several price rows appears
                    // once per row.
                    SQL = "SELECT i.Mid as Id, i.ANa as NameOther, i.ENa as NameEnglish, i.Note as Description, i.Code as ItemCode, i.CATID as CategoryId, p.Price4 as Price, i.UID as UnitId, u.ANa as UnitNameOther, u.ENa as UnitNameEnglish, i.TaxRate as Tax, i.Opt1 as TblMatsOpt1, i.Opt2 as TblMatsOpt2, p.Price1 as Price1, p.Price2 as Price2, p.Price3 as Price3, p.Price4 as Price4, p.Price5 as Price5, p.Price6 as Price6, p.Price7 as Price7, p.Price8 as Price8, p.Price9 as Price9, p.Price10 as Price10,p.Price11 as Price11, p.Price12 as Price12, i.UID as UID, i.UID2 as UID2, i.TaxRate, i.TaxRate2, i.TaxKind, i.TaxKind2, i.Ch, i.CU2, i.WIDin, i.WIDout, i.SaleDis, c.Opt2 as matClass FROM tblMats i";
                    SQL = SQL + " INNER JOIN tblMatPrices p ON i.MID = p.MID";
                    SQL = SQL + " JOIN tblUnits u ON u.UID = i.UID";
                    SQL = SQL + " INNER JOIN tblMatClass c ON i.CLAID = c.CLAID";
                    // A categoryId with no items yields no rows and so an empty list.
                    SQL = SQL + " WHERE i.CATID = " + categoryId;

                    // A null table skips the loop and leaves the list empty.
                    DataTable dt = GetData(cNa, SQL);
                    if (dt != null)
                    {
                        // Each row becomes one VisMobileItem; the rows are kept in the order the
                        // server returns them.
                        foreach (DataRow rd in dt.Rows)
                        {
                            VisMobileItem item = new VisMobileItem();
                            item.Id = ToInt32(rd["Id"]);
                            item.NameEnglish = ToString(rd["NameEnglish"]);
                            item.NameOther = ToString(rd["NameOther"]);
                            item.Description = ToString(rd["Description"]);
                            item.ItemCode = ToString(rd["ItemCode"]);
                            item.CategoryId = ToInt32(rd["CategoryId"]);

                            // priceTypeId picks one price column. For example, 2 gives Price3, 5
                            // gives Price1 and 11 gives Price9. Type 1 gives Price4, which holds
                            // the same value as Price. Types 9, 10 and 12, and any number above
                            // 12, use Price.
                            if (priceTypeId > 0)
                            {
                                switch (priceTypeId)
                                {
                                    case 0:
                                        item.Price = ToDouble(rd["Price"]);
                                        break;
                                    case 1:
                                        item.Price = ToDouble(rd["Price4"]);
                                        break;
                                    case 2:
                                        item.Price = ToDouble(rd["Price3"]);
                                        break;
                                    case 3:
                                        item.Price = ToDouble(rd["Price6"]);
                                        break;
                                    case 4:
                                        item.Price = ToDouble(rd["Price7"]);
                                        break;
                                    case 5:
                                        item.Price = ToDouble(rd["Price1"]);
                                        break;
                                    case 6:
                                        item.Price = ToDouble(rd["Price5"]);
                                        break;
                                    case 7:
                                        item.Price = ToDouble(rd["Price8"]);
                                        break;
                                    case 8:
                                        item.Price = ToDouble(rd["Price2"]);
                                        break;
                                    case 9:
                                        item.Price = ToDouble(rd["Price"]);
                                        break;
                                    case 10:
                                        item.Price = ToDouble(rd["Price"]);
                                        break;
                                    case 11:
                                        item.Price = ToDouble(rd["Price9"]);
                                        break;
                                    case 12:
                                        item.Price = ToDouble(rd["Price"]);
                                        break;
                                    default:
                                        item.Price = ToDouble(rd["Price"]);
                                        break;
                                }
                            }
                            else
                            {
                                // A price type of 0 or less, including a failed or skipped lookup,
                                // takes Price, which is Price4.
                                item.Price = ToDouble(rd["Price"]);
                            }

                            // Image is always set to an empty string, because the query reads no
                            // image column.
                            item.Image = "";
                            item.UnitId = ToInt32(rd["UnitId"]);
                            item.UnitNameEnglish = ToString(rd["UnitNameEnglish"]);
                            item.UnitNameOther = ToString(rd["UnitNameOther"]);
                            // Tax and TaxRate both hold i.TaxRate, because the query selects that
                            // column twice, once under the Tax alias.
                            item.Tax = ToDouble(rd["Tax"]);
                            item.TblMatsOpt1 = ToInt32(rd["TblMatsOpt1"]);
                            item.TblMatsOpt2 = ToInt32(rd["TblMatsOpt2"]);
                            // All twelve price columns are copied as well, so each item carries
                            // every price besides the chosen Price.
                            item.Price1 = ToDouble(rd["Price1"]);
                            item.Price2 = ToDouble(rd["Price2"]);
                            item.Price3 = ToDouble(rd["Price3"]);
                            item.Price4 = ToDouble(rd["Price4"]);
                            item.Price5 = ToDouble(rd["Price5"]);
                            item.Price6 = ToDouble(rd["Price6"]);
                            item.Price7 = ToDouble(rd["Price7"]);
                            item.Price8 = ToDouble(rd["Price8"]);
                            item.Price9 = ToDouble(rd["Price9"]);
                            item.Price10 = ToDouble(rd["Price10"]);
                            item.Price11 = ToDouble(rd["Price11"]);
                            item.Price12 = ToDouble(rd["Price12"]);
                            // UID holds the same i.UID value as UnitId.
                            item.UID = ToInt32(rd["UID"]);
                            item.UID2 = ToInt32(rd["UID2"]);
                            item.TaxRate = ToDouble(rd["TaxRate"]);
                            item.TaxRate2 = ToDouble(rd["TaxRate2"]);
                            item.TaxKind = ToInt32(rd["TaxKind"]);
                            item.TaxKind2 = ToInt32(rd["TaxKind2"]);
                            // Ch, CU2 and SaleDis are read as doubles, while WIDin and WIDout are
                            // read as integers.
                            item.GetCh = ToDouble(rd["Ch"]);
                            item.GetCu = ToDouble(rd["CU2"]);
                            item.GetWIDin = ToInt32(rd["WIDin"]);
                            item.GetWIDout = ToInt32(rd["WIDout"]);
                            item.GetSaleDis = ToDouble(rd["SaleDis"]);
                            // MatClass is Opt2 of the item's tblMatClass row, read through the
                            // matClass alias.
                            item.MatClass = ToInt32(rd["matClass"]);

                            ls.Add(item);
                        }
                    }
                }
                // Reached both after a full read and when the connection was not Open, in which
                // case the list is empty.
                return ls;

            }
            catch (Exception ex)
            {
                // An exception while connecting, querying or mapping stops the loop, and the
                // caller gets the items added before the failure.
                return ls;
            }
        }

        /// <summary>
        /// Returns the tblCustSupp rows whose MType is 1, each as a VisMobileCustomer. It uses the
        /// same connect, check and read steps as the item query.
        /// </summary>
        public async Task<List<VisMobileCustomer>> GetAllCustomers()
        {
            string cNa, cAdd, cSer, cDb, cUser, cPwd, dbConvertName, SQL;
            cSer = ""; cAdd = ""; cDb = ""; cUser = ""; cPwd = ""; cNa = ""; SQL = "";

            cNa = ";Integrated Security=";
            var conNow = visModule._visServerInfo;

            cSer = conNow.IPadderss;
            cDb = conNow.Dbase;
            cUser = conNow.User;
            cPwd = conNow.Password;

            string cWin;
            if (cNa == "1")
                cWin = ";Integrated Security=True";
            else
                cWin = "";
            // Created before the try so every return path yields this list, even when no row is
            // read.
            List<VisMobileCustomer> ls = new List<VisMobileCustomer>();
            try
            {
                cNa = "Data Source=" + cSer + ";Initial Catalog = " + cDb + ";User Id =" + cUser + ";Password =" + cPwd + ";Connection Timeout=" + tOut + cWin;
                Db_Connect(cNa); if (SYRENIA.Client.Common.Models.visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    // Only rows with MType = 1 are read. No order is requested, so the list
                    // follows the order the server returns.
                    SQL = "SELECT MID, ANa, ENa, MNo, TaxNum, EMail, Code, AID FROM tblCustSupp WHERE MType = 1";

                    // A null table leaves the list empty.
                    DataTable dt = GetData(cNa, SQL);
                    if (dt != null)
                    {
                        foreach (DataRow rd in dt.Rows)
                        {
                            VisMobileCustomer item = new VisMobileCustomer();
                            item.Id = ToInt32(rd["MID"]);
                            item.NameOther = ToString(rd["ANa"]);
                            item.NameEnglish = ToString(rd["ENa"]);
                            item.Number = ToString(rd["MNo"]);
                            item.TaxIdNumber = ToString(rd["TaxNum"]);
                            item.Email = ToString(rd["EMail"]);
                            item.Code = ToString(rd["Code"]);
                            // The column is selected as AID but read as Aid. DataRow lookup by
                            // name falls back to a case-insensitive match, so this finds the AID
                            // column.
                            item.Aid = ToInt32(rd["Aid"]);

                            ls.Add(item);
                        }
                    }
                }
                // Also reached when the connection was not Open, with an empty list.
                return ls;

            }
            catch (Exception ex)
            {
                // After a failure, the customers mapped before it are returned.
                return ls;
            }
        }

        /// <summary>
        /// Returns every row of tblCList as a VisCurrencyInfo, with no filter. Each property takes
        /// the name of its column.
        /// </summary>
        public async Task<List<VisCurrencyInfo>> GetAllCurreny()
        {
            string cNa, cAdd, cSer, cDb, cUser, cPwd, dbConvertName, SQL;
            cSer = ""; cAdd = ""; cDb = ""; cUser = ""; cPwd = ""; cNa = ""; SQL = "";

            cNa = ";Integrated Security=";
            var conNow = visModule._visServerInfo;

            cSer = conNow.IPadderss;
            cDb = conNow.Dbase;
            cUser = conNow.User;
            cPwd = conNow.Password;

            string cWin;
            if (cNa == "1")
                cWin = ";Integrated Security=True";
            else
                cWin = "";
            // Created before the try so the caller always gets this list back, empty if nothing is
            // read.
            List<VisCurrencyInfo> ls = new List<VisCurrencyInfo>();
            try
            {
                cNa = "Data Source=" + cSer + ";Initial Catalog = " + cDb + ";User Id =" + cUser + ";Password =" + cPwd + ";Connection Timeout=" + tOut + cWin;
                Db_Connect(cNa); if (SYRENIA.Client.Common.Models.visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    // No WHERE clause, so every currency row is returned, whatever its IsMain or
                    // IsLocal values.
                    SQL = "SELECT CID, ANa, ENa, Code, SubNa, SubCnt, Price, IsMain, IsLocal, SANa, SENa, SubEa FROM tblCList";


                    DataTable dt = GetData(cNa, SQL);
                    if (dt != null)
                    {
                        foreach (DataRow rd in dt.Rows)
                        {
                            VisCurrencyInfo item = new VisCurrencyInfo();
                            item.CID = ToInt32(rd["CID"]);
                            item.ANa = ToString(rd["ANa"]);
                            item.ENa = ToString(rd["ENa"]);
                            item.Code = ToString(rd["Code"]);
                            item.SubNa = ToString(rd["SubNa"]);
                            // SubCnt, IsMain and IsLocal are read as integers, Price as a double,
                            // and the name and code columns as strings.
                            item.SubCnt = ToInt32(rd["SubCnt"]);
                            item.Price = ToDouble(rd["Price"]);
                            item.IsMain = ToInt32(rd["IsMain"]);
                            item.IsLocal = ToInt32(rd["IsLocal"]);
                            item.SANa = ToString(rd["SANa"]);
                            item.SENa = ToString(rd["SENa"]);
                            item.SubEa = ToString(rd["SubEa"]);

                            ls.Add(item);
                        }
                    }
                }
                // Also reached when the connection was not Open, with an empty list.
                return ls;

            }
            catch (Exception ex)
            {
                // After a failure, the currencies mapped before it are returned.
                return ls;
            }
        }

        /// <summary>
        /// Returns every tblAccDef row as a VisAccountDef holding its account id, name, note and
        /// branch id.
        /// </summary>
        public async Task<List<VisAccountDef>> GetAllAccDefinitions()
        {
            string cNa, cAdd, cSer, cDb, cUser, cPwd, dbConvertName, SQL;
            cSer = ""; cAdd = ""; cDb = ""; cUser = ""; cPwd = ""; cNa = ""; SQL = "";

            cNa = ";Integrated Security=";
            var conNow = visModule._visServerInfo;

            cSer = conNow.IPadderss;
            cDb = conNow.Dbase;
            cUser = conNow.User;
            cPwd = conNow.Password;

            string cWin;
            if (cNa == "1")
                cWin = ";Integrated Security=True";
            else
                cWin = "";
            List<VisAccountDef> ls = new List<VisAccountDef>();
            try
            {
                cNa = "Data Source=" + cSer + ";Initial Catalog = " + cDb + ";User Id =" + cUser + ";Password =" + cPwd + ";Connection Timeout=" + tOut + cWin;
                Db_Connect(cNa); if (SYRENIA.Client.Common.Models.visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    // No filter is applied, so definitions of every branch are returned.
                    SQL = "SELECT AID, ANa, Note, BranchId FROM tblAccDef";
                     
                    // A null table leaves the list empty.
                    DataTable dt = GetData(cNa, SQL);
                    if (dt != null)
                    {
                        foreach (DataRow rd in dt.Rows)
                        {
                            VisAccountDef item = new VisAccountDef();
                            item.Aid = ToInt32(rd["AID"]);
                            item.ANa = ToString(rd["ANa"]);
                            item.Note = ToString(rd["Note"]);
                            item.BranchId = ToInt32(rd["BranchId"]); 

                            ls.Add(item);
                        }
                    }
                }
                // Also reached when the connection was not Open, with an empty list.
                return ls;

            }
            catch (Exception ex)
            {
                // After a failure, the definitions mapped before it are returned.
                return ls;
            }
        }

        /// <summary>
        /// Returns the tblAccounts rows whose Atype is 1 as VisAccounts, each with its id, two
        /// names and its debt and credit values.
        /// </summary>
        public async Task<List<VisAccounts>> GetAllAccounts()
        {
            string cNa, cAdd, cSer, cDb, cUser, cPwd, dbConvertName, SQL;
            cSer = ""; cAdd = ""; cDb = ""; cUser = ""; cPwd = ""; cNa = ""; SQL = "";

            cNa = ";Integrated Security=";
            var conNow = visModule._visServerInfo;

            cSer = conNow.IPadderss;
            cDb = conNow.Dbase;
            cUser = conNow.User;
            cPwd = conNow.Password;

            string cWin;
            if (cNa == "1")
                cWin = ";Integrated Security=True";
            else
                cWin = "";
            List<VisAccounts> ls = new List<VisAccounts>();
            try
            {
                cNa = "Data Source=" + cSer + ";Initial Catalog = " + cDb + ";User Id =" + cUser + ";Password =" + cPwd + ";Connection Timeout=" + tOut + cWin;
                Db_Connect(cNa); if (SYRENIA.Client.Common.Models.visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    // Only rows with Atype = 1 are read. The result order is whatever the server
                    // returns.
                    SQL = "SELECT Aid, Ano, ANa, ENa, debt, Credit FROM tblAccounts WHERE Atype = 1";


                    DataTable dt = GetData(cNa, SQL);
                    if (dt != null)
                    {
                        foreach (DataRow rd in dt.Rows)
                        {
                            VisAccounts item = new VisAccounts();
                            // AID and Debt differ in case from the selected Aid and debt. DataRow
                            // name lookup falls back to a case-insensitive match, so both find
                            // their columns.
                            item.Aid = ToInt32(rd["AID"]);
                            item.ANa = ToString(rd["ANa"]);
                            item.ENa = ToString(rd["ENa"]);
                            item.Debt = ToDouble(rd["Debt"]);
                            item.Credit = ToDouble(rd["Credit"]);

                            ls.Add(item);
                        }
                    }
                }
                // Also reached when the connection was not Open, with an empty list.
                return ls;

            }
            catch (Exception ex)
            {
                // After a failure, the accounts mapped before it are returned.
                return ls;
            }
        }

        /// <summary>
        /// Returns every tblPropEntry row as a VisPropVoucherList. Each selected column is copied
        /// into the property named after it with a Get prefix.
        /// </summary>
        public async Task<List<VisPropVoucherList>> GetPropVoucherList()
        {
            string cNa, cAdd, cSer, cDb, cUser, cPwd, dbConvertName, SQL;
            cSer = ""; cAdd = ""; cDb = ""; cUser = ""; cPwd = ""; cNa = ""; SQL = "";

            cNa = ";Integrated Security=";
            var conNow = visModule._visServerInfo;

            cSer = conNow.IPadderss;
            cDb = conNow.Dbase;
            cUser = conNow.User;
            cPwd = conNow.Password;

            string cWin;
            if (cNa == "1")
                cWin = ";Integrated Security=True";
            else
                cWin = "";
            List<VisPropVoucherList> ls = new List<VisPropVoucherList>();
            try
            {
                cNa = "Data Source=" + cSer + ";Initial Catalog = " + cDb + ";User Id =" + cUser + ";Password =" + cPwd + ";Connection Timeout=" + tOut + cWin;
                // The connection must be opened before the state check on the next line, which
                // reads the shared connection that Db_Connect works with.
                Db_Connect(cNa);
                if (SYRENIA.Client.Common.Models.visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    // No WHERE clause, so every property entry is returned, whatever its BranchID
                    // or UserID.
                    SQL = "SELECT PRID, ZPRID, PRnum, ANa, ENa, SANa, SENa, Book, TP, Ord, Opt1, Opt2, Fld1, Fld2, AIDdis, AIDadd, AIDbox, AIDcost, Fnum, CID, IsMain, ProjID, UserID, Note, AIDEx, AIDExCom, rptFile, BranchID FROM tblPropEntry";

                    // A null table leaves the list empty.
                    DataTable dt = GetData(cNa, SQL);
                    if (dt != null)
                    {
                        foreach (DataRow rd in dt.Rows)
                        {
                            VisPropVoucherList item = new VisPropVoucherList();
                            item.GetPRID = ToInt32(rd["PRID"]);
                            item.GetZPRID = ToInt32(rd["ZPRID"]);
                            // PRnum, the names, Book, Fnum, Note and rptFile are read as strings;
                            // every other column is read as an integer.
                            item.GetPRnum = ToString(rd["PRnum"]);
                            item.GetANa = ToString(rd["ANa"]);
                            item.GetENa = ToString(rd["ENa"]);
                            item.GetSANa = ToString(rd["SANa"]);
                            item.GetSENa = ToString(rd["SENa"]);
                            item.GetBook = ToString(rd["Book"]);
                            item.GetTp = ToInt32(rd["TP"]);
                            item.GetOrd = ToInt32(rd["Ord"]);
                            item.GetOpt1 = ToInt32(rd["Opt1"]);
                            item.GetOpt2 = ToInt32(rd["Opt2"]);
                            item.GetFld1 = ToInt32(rd["Fld1"]);
                            item.GetFld2 = ToInt32(rd["Fld2"]);
                            item.GetAIDdis = ToInt32(rd["AIDdis"]);
                            item.GetAIDadd = ToInt32(rd["AIDadd"]);
                            item.GetAIDbox = ToInt32(rd["AIDbox"]);
                            item.GetAIDCost = ToInt32(rd["AIDcost"]);
                            item.GetFNum = ToString(rd["Fnum"]);
                            item.GetCID = ToInt32(rd["CID"]);
                            item.GetIsMain = ToInt32(rd["IsMain"]);
                            item.GetProjId = ToInt32(rd["ProjID"]);
                            item.GetUserId = ToInt32(rd["UserID"]);
                            item.GetNote = ToString(rd["Note"]);
                            item.GetAIDEx = ToInt32(rd["AIDEx"]);
                            item.GetAIDExCom = ToInt32(rd["AIDExCom"]);
                            item.GetRptFile = ToString(rd["rptFile"]);
                            item.GetBranchID = ToInt32(rd["BranchID"]);
                            ls.Add(item);
                        }
                    }
                }
                // Also reached when the connection was not Open, with an empty list.
                return ls;

            }
            catch (Exception ex)
            {
                // After a failure, the entries mapped before it are returned.
                return ls;
            }
        }
    }
}
