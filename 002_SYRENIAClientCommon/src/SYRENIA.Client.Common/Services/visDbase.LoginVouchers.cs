/*
 * Reads item categories and checks user logins against a SQL Server database, and writes invoice
 * lines, stock-movement quantity updates and payment vouchers to it. Every public method builds a
 * connection string from visModule._visServerInfo and calls Db_Connect. It then works only if the
 * shared visModule.DB_SQLConn reports Open, and reads through GetData or GetAnyDataTable. Failures
 * are caught and turned into an empty list, false or 0, so callers never see an exception.
 * AddVoucherAsync runs a fixed sequence: a posting-date guard, a duplicate-GUID check, a header
 * insert, a read-back of the new PID, then a single movement-line insert keyed by that PID.
 */
using System.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Security.Cryptography;
using Newtonsoft.Json;
using SYRENIA.Client.Common.Models;
using System.Threading.Tasks;
 
namespace SYRENIA.Client.Common.Services
{
    public partial class visDbase : Interfaces.IVisDbase
    {
        #region Parameters
        /// <summary>
        /// Used as the Connection Timeout value, which SQL Server reads in seconds, in every
        /// connection string built here.
        /// </summary>
        static int tOut = 160;
        static string lang = "en";
        #endregion

        /// <summary>
        /// Builds one VisMobileItemCategory per tblMatCategory row whose IsCat is 1. There is no
        /// await, so all the work runs synchronously before the returned task completes.
        /// </summary>
        public async Task<List<VisMobileItemCategory>> MobileItemsCategory()
        {
            string constring = "";
            string CateogoryQuery = "";
            string IPadderss = "";
            string Dbase = "";
            string User = "";
            string Password = "";
            var CategoryList = new List<VisMobileItemCategory>();

            // Server address, database and credentials come from module-wide state, so that state
            // must be set before any method here is called.
            var _item = visModule._visServerInfo;

            IPadderss = _item.IPadderss;
            Dbase = _item.Dbase;
            User = _item.User;
            Password = _item.Password;

            // Comparing two different literals is always false, so Integrated is empty and SQL
            // authentication with User Id and Password is used.
            var Integrated = "0" == "1" ? ";Integrated Security=True" : "";

            try
            {
                // The string concatenates the server fields as they are, so a value containing a
                // semicolon would add or break connection-string keywords.
                constring = @"Data Source=" + IPadderss + ";Initial Catalog = " + Dbase + ";User Id =" + User + ";" +
                                    "Password =" + Password + ";Connection Timeout=" + tOut.ToString() + Integrated;

                // Db_Connect works on the shared visModule.DB_SQLConn, and the state check below
                // reads that same object.
                Db_Connect(constring);

                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    // Only rows flagged IsCat = 1 are returned, and CATPID is mapped to ParentId
                    // so a caller can rebuild the tree.
                    CateogoryQuery = "Select CATID, ANa, ENa, CATPID, IsCat from tblMatCategory Where IsCat = 1 ";

                    System.Data.DataTable dtCategory = GetData(constring, CateogoryQuery);
                    if (dtCategory != null)
                    {
                        foreach (DataRow item in dtCategory.Rows)
                        {
                            // ENa fills NameEnglish and ANa fills NameOther, and Image is always
                            // left empty because the query reads no image column.
                            VisMobileItemCategory category = new VisMobileItemCategory();

                            category.Id = ToInt32(item["CATID"]);
                            category.NameEnglish = ToString(item["ENa"]);
                            category.NameOther = ToString(item["ANa"]);
                            category.ParentId = ToInt32(item["CATPID"]);
                            category.Type = ToInt32(item["IsCat"]);
                            category.Image = "";

                            CategoryList.Add(category);
                        }
                    }
                }

                // With a closed connection or no rows the list is empty, and on any exception the
                // rows added so far are returned.
                return CategoryList;
            }
            catch (Exception ex)
            {
                return CategoryList;
            }
        }


        /// <summary>
        /// Returns the tblUsers rows whose ENa and Password match the given credentials. An empty
        /// list means no match, a closed connection or an error, and the caller cannot tell these
        /// apart.
        /// </summary>
        public async Task<List<VisUser>> Login(string UserName, string Password)
        {
            string constring = "";
            string IPadderss = "";
            string Dbase = "";
            string User = "";
            string Password1 = "";

            var UserList = new List<VisUser>();

            var _item = visModule._visServerInfo;

            IPadderss = _item.IPadderss;
            Dbase = _item.Dbase;
            User = _item.User;
            Password1 = _item.Password;

            // Same constant-false comparison as above, so no Integrated Security clause is added.
            var Integrated = "0" == "1" ? ";Integrated Security=True" : "";

            constring = @"Data Source=" + IPadderss + ";Initial Catalog = " + Dbase + ";User Id =" + User + ";" +
                                "Password =" + Password1 + ";Connection Timeout=" + tOut.ToString() + Integrated;

            try
            {
                Db_Connect(constring);

                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    // ltrim/rtrim are applied to the supplied parameters on the server, so "
                    // admin " matches a stored ENa of "admin". The stored columns are compared
                    // untrimmed.
                    string UserNamequery = "Select UID, ANa, ENa, Password, BranchID, ExpDate, IsMain, Opt1, Email, Phone, Opt2, Opt3, Opt4, Aid from tblUsers Where ENa=ltrim(rtrim(@UserName)) AND Password=ltrim(rtrim(@Password)) ";

                    System.Data.DataTable ds_User = new System.Data.DataTable();
                    using (var userCmd = new SqlCommand(UserNamequery, visModule.DB_SQLConn))
                    {
                        // A null user name or password is sent as an empty string rather than
                        // DBNull, so the comparison stays an ordinary string match.
                        userCmd.Parameters.AddWithValue("@UserName", UserName ?? string.Empty);
                        userCmd.Parameters.AddWithValue("@Password", Password ?? string.Empty);
                        using (var adapter = new SqlDataAdapter(userCmd))
                        {
                            adapter.Fill(ds_User);
                        }
                    }

                    if (ds_User != null)
                    {

                        // Every matching row is returned, so duplicate name/password pairs in
                        // tblUsers give more than one VisUser.
                        foreach (DataRow item in ds_User.Rows)
                        {
                            VisUser visUser = new VisUser();


                            visUser.UID = ToInt32(item["UID"]);
                            visUser.ANa = ToString(item["ANa"]);
                            visUser.ENa = ToString(item["ENa"]);
                            // The stored password is copied into the returned object along with
                            // the other columns.
                            visUser.Password = ToString(item["Password"]);
                            visUser.BranchID = ToInt32(item["BranchID"]);
                            // ExpDate is kept as text produced by ToString, not parsed into a
                            // date.
                            visUser.ExpDate = ToString(item["ExpDate"]);
                            visUser.IsMain = ToInt32(item["IsMain"]);

                            visUser.Opt1 = ToInt32(item["Opt1"]);
                            visUser.Opt2 = ToInt32(item["Opt2"]);
                            visUser.Opt3 = ToInt32(item["Opt3"]);
                            visUser.Opt4 = ToInt32(item["Opt4"]);
                            visUser.Aid = ToInt32(item["Aid"]);

                            visUser.Email = ToString(item["Email"]);
                            visUser.Phone = ToString(item["Phone"]);

                            UserList.Add(visUser);

                        }

                    }

                }

                // As in MobileItemsCategory, the exception is swallowed and whatever has been
                // collected is returned.
                return UserList;
            }
            catch (Exception ex)
            {
                return UserList;
            }
        }


        /// <summary>
        /// Adds all parameters for one invoice line to a caller-supplied command, executes it and
        /// clears the parameters. The caller owns the command text, connection and any transaction,
        /// and can reuse the same command for each line. Returns false without touching the command
        /// when GetMID is not positive, and returns false with Msg set to the exception message on
        /// failure.
        /// </summary>
        private bool SaveInvRow(SqlCommand cmd, VisInvoiceInfo item, VisMatMoves mats, bool Ed, double Pr1, double Pr2, double Pr3, ref string Msg)
        {
            int opt2 = 0;
            var DateExp = "";
            var DateExp2 = "";
            int iType = 0;
            try
            {
                // A line without a material id is skipped here, not reported as an error, because
                // Msg stays unchanged.
                if (mats.GetMID > 0)
                {
                    #region Declaring
                    iType = item.GetIType;
                    var VDate = item.GetIDate.ToShortDateString();
                    var MID = mats.GetMID;
                    opt2 = mats.GetOpt2;
                    DateExp = mats.GetExpDate;
                    // The second expiry value is numeric and is turned into a date string through
                    // MyNumToDate.
                    DateExp2 = MyNumToDate(mats.GetExpDate2);
                    var Cost = mats.GetCPrice;
                    #endregion

                    #region ExpDate
                    // A parseable expiry is normalised to a short date. Otherwise, whether or not
                    // bit 16 of opt2 is set, the expiry becomes 31 December of the current year.
                    if (IsDate(DateExp))
                    {
                        DateExp = Convert.ToDateTime(DateExp).ToShortDateString();
                    }
                    else if (Convert.ToBoolean(opt2 & Convert.ToInt64(Math.Pow(2, 4))))
                    {
                        // The DateTime is converted to a string here and parsed back on the next
                        // conversion, so both steps use the same current culture.
                        DateExp = Convert.ToString(new DateTime(DateTime.Now.Year, 12, 31));
                    }
                    else
                    {
                        DateExp = Convert.ToString(new DateTime(DateTime.Now.Year, 12, 31));
                    }
                    #endregion
                    // After this line DateExp is always a short-date string, because both the
                    // parsed value and the year-end fallback pass through it.
                    DateExp = Convert.ToDateTime(DateExp).ToShortDateString();


                    #region ExpDate2
                    if (IsDate(DateExp2))
                    {
                        DateExp2 = Convert.ToDateTime(DateExp2).ToString();
                    }
                    else if (Convert.ToBoolean(opt2 & Convert.ToInt64(Math.Pow(2, 4))))
                    {
                        DateExp2 = Convert.ToString(new DateTime(DateTime.Now.Year, 12, 31));
                    }
                    else
                    {
                        DateExp2 = Convert.ToString(new DateTime(DateTime.Now.Year, 12, 31));
                    }
                    #endregion
                    DateExp2 = MyNumToDate(mats.GetExpDate2);

                    #region Cmd Parameters
                    // The parameter names must match the placeholders in the caller's command
                    // text. A placeholder with no parameter here makes ExecuteNonQuery throw, and
                    // that lands in the catch below.
                    cmd.Parameters.AddWithValue("@MID", mats.GetMID);
                    cmd.Parameters.AddWithValue("@INum", item.GetINum);
                    // An empty or null book defaults to "A".
                    cmd.Parameters.AddWithValue("@Book", mats.GetBook == string.Empty || mats.GetBook == null ? "A" : mats.GetBook);
                    cmd.Parameters.AddWithValue("@Quant", (mats.GetQuant));
                    cmd.Parameters.AddWithValue("@Price", (mats.GetPrice));
                    cmd.Parameters.AddWithValue("@IType", (mats.GetItype));
                    cmd.Parameters.AddWithValue("@Vdate", item.GetIDate);
                    cmd.Parameters.AddWithValue("@IID", (mats.GetIID));
                    // AddWithValue is given the SqlDbType only as a placeholder value, which is
                    // replaced at once. Null or empty text reaches the database as DBNull instead
                    // of an empty string. The same pattern is used for every optional text column
                    // below.
                    cmd.Parameters.AddWithValue("@Note", (SqlDbType.VarChar)).Value = ((((mats.GetNote != null) && (!(mats.GetNote == string.Empty)))) ? (object)(mats.GetNote) : (DBNull.Value));
                    cmd.Parameters.AddWithValue("@AID", (mats.GetAID));
                    cmd.Parameters.AddWithValue("@WID", (mats.GetWID));
                    cmd.Parameters.AddWithValue("@Ord", (mats.GetOrd));
                    cmd.Parameters.AddWithValue("@Doc", (SqlDbType.VarChar)).Value = ((((mats.GetDoc != null) && (!(mats.GetDoc == string.Empty)))) ? (object)(mats.GetDoc) : (DBNull.Value));
                    cmd.Parameters.AddWithValue("@Unit", (mats.GetUnit));
                    cmd.Parameters.AddWithValue("@CU", (mats.GetCu));
                    cmd.Parameters.AddWithValue("@UID", (mats.GetUID));
                    cmd.Parameters.AddWithValue("@Lic", (mats.GetLic));
                    cmd.Parameters.AddWithValue("@Dis", (mats.GetDis));
                    cmd.Parameters.AddWithValue("@Rate", (mats.GetRate));
                    cmd.Parameters.AddWithValue("@Ch", (mats.GetCh));
                    cmd.Parameters.AddWithValue("@Mode", (mats.GetMode));
                    cmd.Parameters.AddWithValue("@Loc", (SqlDbType.VarChar)).Value = ((((mats.GetLoc != null) && (!(mats.GetLoc == string.Empty)))) ? (object)(mats.GetLoc) : (DBNull.Value));
                    cmd.Parameters.AddWithValue("@Weight", (mats.GetWeight));
                    cmd.Parameters.AddWithValue("@WeightPrice", (mats.GetWeightPrice));

                    // DateExp was normalised above and is normally a date here, so the parsed
                    // DateTime is sent. The else branch passes the raw expiry text or DBNull.
                    if (IsDate(DateExp))
                    { cmd.Parameters.AddWithValue("@ExpDate", Convert.ToDateTime(DateExp)); }
                    else
                    { cmd.Parameters.AddWithValue("@ExpDate", (SqlDbType.Date)).Value = ((((mats.GetExpDate != null) && (!(mats.GetExpDate == string.Empty)))) ? (object)(mats.GetExpDate) : (DBNull.Value)); }

                    cmd.Parameters.AddWithValue("@TaxID", (mats.GetTaxID));
                    cmd.Parameters.AddWithValue("@TaxTotal", (mats.GetTaxTotal));
                    cmd.Parameters.AddWithValue("@TaxRate", (mats.GetTaxRate));
                    cmd.Parameters.AddWithValue("@Opt1", (mats.GetOpt1));
                    cmd.Parameters.AddWithValue("@Opt2", (mats.GetOpt2));
                    cmd.Parameters.AddWithValue("@ProjID", (mats.GetProjId));
                    cmd.Parameters.AddWithValue("@ProjID1", (mats.GetProjID1));
                    cmd.Parameters.AddWithValue("@OrderID", (mats.GetOrderID));
                    cmd.Parameters.AddWithValue("@DRNoteID", (item.GetDRNoteID));
                    cmd.Parameters.AddWithValue("@LPrice", (mats.GetLPrice));
                    cmd.Parameters.AddWithValue("@MPrice", (mats.GetMPrice));
                    cmd.Parameters.AddWithValue("@Tag", DBNull.Value);
                    // Tag and Profit are not taken from the line: Tag is always NULL and Profit
                    // always 0.
                    cmd.Parameters.AddWithValue("@Profit", 0);
                    #region Dimension
                    cmd.Parameters.AddWithValue("@Length", (mats.GetLength));
                    cmd.Parameters.AddWithValue("@Width", (mats.GetWidth));
                    cmd.Parameters.AddWithValue("@Height", (mats.GetHeight));
                    cmd.Parameters.AddWithValue("@Volume", (mats.GetVolume));
                    #endregion
                    // Math.Pow(2, 2) is 4, so this tests bit 4 of opt2. For example, opt2 = 5
                    // gives 5 & 4 = 4, and both purchase and purchase-return accounts then take
                    // the invoice's MatAcc5. Opt2 = 3 gives 0, and they take MatAcc1 and MatAcc2.
                    if (Convert.ToBoolean(opt2 & Convert.ToInt64(Math.Pow(2, 2))))
                    {
                        cmd.Parameters.AddWithValue("@AIDpurchase", (item.GetMatAcc5));
                        cmd.Parameters.AddWithValue("@AIDpurchRet", (item.GetMatAcc5));

                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@AIDpurchase", (item.GetMatAcc1));
                        cmd.Parameters.AddWithValue("@AIDpurchRet", (item.GetMatAcc2));
                    }
                    // Sale accounts come from the line, while the inventory and cost accounts
                    // (MatAcc5, MatAcc6) come from the invoice header.
                    cmd.Parameters.AddWithValue("@AIDsale", (mats.GetAIDsale));
                    cmd.Parameters.AddWithValue("@AIDsaleRet", (mats.GetAIDsaleRet));
                    cmd.Parameters.AddWithValue("@AIDinv", (item.GetMatAcc5));
                    cmd.Parameters.AddWithValue("@AIDcost", (item.GetMatAcc6));
                    cmd.Parameters.AddWithValue("@AID1", (mats.GetAID1));
                    cmd.Parameters.AddWithValue("@AID2", (0));
                    cmd.Parameters.AddWithValue("@PropID", (item.GetPropID));
                    cmd.Parameters.AddWithValue("@Lread", (mats.GetLread));
                    cmd.Parameters.AddWithValue("@Cread", (mats.GetCread));
                    cmd.Parameters.AddWithValue("@cOpt2", (mats.GetcOpt2));
                    cmd.Parameters.AddWithValue("@Addpcent", (mats.GetAddPcent));
                    cmd.Parameters.AddWithValue("@Addtot", (mats.GetAddtot));
                    cmd.Parameters.AddWithValue("@Dispcent", (mats.GetDisPcent));
                    cmd.Parameters.AddWithValue("@Distot", (mats.GetDistot));
                    cmd.Parameters.AddWithValue("@ColorID", ((mats.GetColorID)));
                    cmd.Parameters.AddWithValue("@SizeID", ((mats.GetSizeID)));
                    // Price1 to Price3 come from the method arguments rather than from mats, and
                    // Price4 is taken from the line.
                    cmd.Parameters.AddWithValue("@Price1", (Pr1));
                    cmd.Parameters.AddWithValue("@Price2", (Pr2));
                    cmd.Parameters.AddWithValue("@Price3", (Pr3));
                    cmd.Parameters.AddWithValue("@Price4", (mats.GetPrice04));
                    cmd.Parameters.AddWithValue("@Sal", (SqlDbType.VarChar)).Value = ((((item.GetSName != null) && (!(item.GetSName == string.Empty)))) ? (object)(item.GetSName) : (DBNull.Value));
                    cmd.Parameters.AddWithValue("@Disp", (SqlDbType.VarChar)).Value = ((((item.GetDName != null) && (!(item.GetDName == string.Empty)))) ? (object)(item.GetDName) : (DBNull.Value));
                    cmd.Parameters.AddWithValue("@Acc2", (mats.GetAcc2));
                    cmd.Parameters.AddWithValue("@Vol2", (mats.GetVol2));
                    cmd.Parameters.AddWithValue("@Per2", (mats.GetPer2));
                    cmd.Parameters.AddWithValue("@Acc3", (mats.GetAcc3));
                    cmd.Parameters.AddWithValue("@Vol3", (mats.GetVol3));
                    cmd.Parameters.AddWithValue("@Per3", (mats.GetPer3));
                    cmd.Parameters.AddWithValue("@MatG", (mats.GetMatGrp));
                    cmd.Parameters.AddWithValue("@MKind", (mats.GetMatKind));
                    cmd.Parameters.AddWithValue("@SupID", (mats.GetSupID));
                    cmd.Parameters.AddWithValue("@DesId", (mats.GetDesId));
                    cmd.Parameters.AddWithValue("@DesPrice", (mats.GetDesPrice));
                    cmd.Parameters.AddWithValue("@Tect", (SqlDbType.VarChar)).Value = ((((mats.GetTect != null) && (!(mats.GetTect == string.Empty)))) ? (object)(mats.GetTect) : (DBNull.Value));
                    cmd.Parameters.AddWithValue("@SalePrice", (mats.GetSalePrice));
                    cmd.Parameters.AddWithValue("@PrnReport", (SqlDbType.VarChar)).Value = ((((mats.GetFPrnt != null) && (!(mats.GetFPrnt == string.Empty)))) ? (object)(mats.GetFPrnt) : (DBNull.Value));
                    cmd.Parameters.AddWithValue("@IIgnore", (mats.GetIIgnore));
                    #region more parameters
                    cmd.Parameters.AddWithValue("@Expn1", (mats.GetExp1));
                    cmd.Parameters.AddWithValue("@Expn2", (mats.GetExp2));
                    cmd.Parameters.AddWithValue("@Expn3", (mats.GetExp3));
                    cmd.Parameters.AddWithValue("@Expn4", (mats.GetExp4));
                    // The GUID is the invoice's, so every line of one invoice carries the same
                    // GUID_Mat.
                    cmd.Parameters.AddWithValue("@GUID_Mat", item.GetGUID);
                    #endregion

                    cmd.Parameters.AddWithValue("@clsAID", (mats.GetcAid));
                    // ExpDate2 is sent as the raw value from mats, not as the DateExp2 string
                    // built above.
                    cmd.Parameters.AddWithValue("@ExpDate2", (mats.GetExpDate2));

                    cmd.Parameters.AddWithValue("@OrderDate", (mats.GetOrderDate));
                    cmd.Parameters.AddWithValue("@OrderOrd", (mats.GetOrderOrd));
                    cmd.Parameters.AddWithValue("@SubCode", (SqlDbType.VarChar)).Value = ((((mats.GetSubCode != null) && (!(mats.GetSubCode == string.Empty)))) ? (object)(mats.GetSubCode) : (DBNull.Value));
                    cmd.Parameters.AddWithValue("@PlanID", (mats.GetPlan));
                    cmd.Parameters.AddWithValue("@MatAcc", (mats.GetMatAcc));
                    cmd.Parameters.AddWithValue("@FDateRent", (SqlDbType.VarChar)).Value = ((((mats.GetInvRentFDate != null) && (!(mats.GetInvRentFDate == string.Empty)))) ? (object)(mats.GetInvRentFDate) : (DBNull.Value));
                    cmd.Parameters.AddWithValue("@TDateRent", (SqlDbType.VarChar)).Value = ((((mats.GetInvRentTDate != null) && (!(mats.GetInvRentTDate == string.Empty)))) ? (object)(mats.GetInvRentTDate) : (DBNull.Value));
                    cmd.Parameters.AddWithValue("@MyNum", (mats.GetMyNum));

                    cmd.Parameters.AddWithValue("@SubCodeID", (mats.GetSubCodeID));
                    cmd.Parameters.AddWithValue("@Insurance_Pr", (mats.GetInsurancePer));
                    cmd.Parameters.AddWithValue("@Bonus", (mats.GetBonus));

                    cmd.Parameters.AddWithValue("@DisLn2", (mats.GetDisLs2));
                    cmd.Parameters.AddWithValue("@DisLn3", (mats.GetDisLs3));
                    cmd.Parameters.AddWithValue("@SuppCode", (SqlDbType.VarChar)).Value = ((((mats.GetSuppCode != null) && (!(mats.GetSuppCode == string.Empty)))) ? (object)(mats.GetSuppCode) : (DBNull.Value));
                    cmd.Parameters.AddWithValue("@TaxRateLn", (mats.GetTaxRateLn));
                    cmd.Parameters.AddWithValue("@Dis2", (mats.GetDis2));
                    cmd.Parameters.AddWithValue("@ClassTax", (mats.GetClassTax));
                    cmd.Parameters.AddWithValue("@AIDTax", (mats.GetMatTax));
                    cmd.Parameters.AddWithValue("@TermTax", (mats.GetTermTax));
                    cmd.Parameters.AddWithValue("@BranchID", (item.GetBranchID));
                    #endregion

                    // One row is written per call, using the command's existing connection.
                    cmd.ExecuteNonQuery();
                    // Clearing after success lets the same command be filled again for the next
                    // line without duplicate-name errors.
                    cmd.Parameters.Clear();
                    return true;
                }
                else
                { return false; }
            }
            catch (Exception ex)
            {
                // The message goes back through the ref parameter, and the return value only says
                // whether the line was written.
                Msg = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// Finds a tblMatMoves row that matches material, invoice id, invoice type, price and date
        /// exactly, and adds Q to its quantity. Returns the first match's VID, or 0 when nothing
        /// matches or an error occurs.
        /// </summary>
        private int MatINMoves(int MID, int IID, int ITp, DateTime Dt, double Pdis, double Q)
        {
            var whereSql = string.Empty;
            var code = 0;

            try
            {
                // Numbers and the date are formatted with the invariant culture so the SQL text
                // does not depend on the machine locale. For example, Pdis 12.5 becomes "Price
                // =12.5", and a date becomes "MM/dd/yyyy HH:mm:ss". Price is compared for exact
                // equality, so a rounding difference means no match.
                whereSql = "Where (Mid =" + MID + ")And(IId =" + IID + ")And(IType =" + ITp + ")And(Price =" + Pdis.ToString(CultureInfo.InvariantCulture) + ")And(VDate ='" + Dt.ToString(CultureInfo.InvariantCulture) + "');";
                var myT = GetAnyDataTable("SELECT tblMatMoves.VID, tblMatMoves.MID, tblMatMoves.IID, tblMatMoves.IType, tblMatMoves.VDate, tblMatMoves.Quant FROM tblMatMoves " + whereSql);

                // Only the first row's VID is returned, but the UPDATE uses the same WHERE clause
                // and so adds Q to every matching row.
                if (myT.Rows.Count >= 1)
                {
                    code = ToInt32(myT.Rows[0]["VID"]);

                    // The where clause is appended right after the number, for example "[Quant]
                    // +3Where (Mid =...". This is the same string used for the SELECT, including
                    // its trailing semicolon.
                    SaveAnyDataTable("UPDATE tblMatMoves SET [Quant]=[Quant] +" + Q.ToString(CultureInfo.InvariantCulture) + whereSql);
                }
                if (myT != null)
                {
                    myT.Clear();
                }
                return code;
            }
            catch (Exception ex)
            {
                // Errors are not reported, so 0 means both "no match" and "failed".
                return 0;
            }
        }

        /// <summary>
        /// Counts the tblTakePayment rows carrying the given GUID. AddVoucherAsync uses a count
        /// above 0 to refuse inserting the same voucher twice.
        /// </summary>
        private int GetVoucherFromGuid(Guid gid)
        {
            string constring = "";
            string IPadderss = "";
            string Dbase = "";
            string User = "";
            string Password = "";
            string strSql;
            int CoumntOfTaken = 0;
            var _item = visModule._visServerInfo;

            IPadderss = _item.IPadderss;
            Dbase = _item.Dbase;
            User = _item.User;
            Password = _item.Password;
            var Integrated = "0" == "1" ? ";Integrated Security=True" : "";

            try
            {
                constring = @"Data Source=" + IPadderss + ";Initial Catalog = " + Dbase + ";User Id =" + User + ";" +
                                      "Password =" + Password + ";Connection Timeout=" + tOut.ToString() + Integrated;

                Db_Connect(constring);
                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    // COUNT always returns one row, so the Rows[0] access below has a row to read
                    // when the query succeeds.
                    strSql = "SELECT COUNT(Pid) as Cnt FROM tblTakePayment WHERE [Guid] = '" + gid.ToString() + "'";
                    var query = GetData(constring, strSql);
                    if (query != null)
                    {
                        if (!(query.Rows[0]["Cnt"] is DBNull))
                        {
                            CoumntOfTaken = ToInt32(query.Rows[0]["Cnt"]);
                        }
                    }
                }
                // It is 0 when the connection is not open, the count is DBNull, or the query
                // fails, and every one of those lets AddVoucherAsync continue.
                return CoumntOfTaken;
            }
            catch (Exception ex)
            {
                return CoumntOfTaken;
            }
        }

        /// <summary>
        /// Inserts one payment voucher header into tblTakePayment and one movement line into
        /// tblTakePaymentMoves. Returns the new PID, or 0 when the posting-date guard blocks it,
        /// the GUID already exists, the header insert fails or any other error occurs. The two
        /// inserts are separate statements with no transaction around them.
        /// </summary>
        public async Task<int> AddVoucherAsync(VisTakePaymentInfo voucher)
        {
            string constring = "";
            SqlCommand cmd;
            string strSql;
            string IPadderss = "";
            string Dbase = "";
            string User = "";
            string Password = "";

            var _item = visModule._visServerInfo;

            IPadderss = _item.IPadderss;
            Dbase = _item.Dbase;
            User = _item.User;
            Password = _item.Password;
            var Integrated = "0" == "1" ? ";Integrated Security=True" : "";
            try
            {
                int CoumntOfTaken = 0;
                bool res = true;
                int Id = 0;
                string Msg = "";
                constring = @"Data Source=" + IPadderss + ";Initial Catalog = " + Dbase + ";User Id =" + User + ";" +
                                        "Password =" + Password + ";Connection Timeout=" + tOut.ToString() + Integrated;

                Db_Connect(constring);
                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {

                    #region Check date exist or not
                    // DateTime.Now is only the fallback when the query returns null, and it is
                    // replaced by the stored PostPay value otherwise.
                    DateTime postPayDate = DateTime.Now;
                    // Reads the posting cut-off from the main company row. If that query returns
                    // an empty table, Rows[0] throws, and the outer catch returns 0.
                    strSql = "SELECT [PostPay] FROM [tblCompInfo] WHERE IsMain = 1";
                    var dtCompInfo = GetData(constring, strSql);
                    if (dtCompInfo != null)
                    {
                        postPayDate = ToDate(dtCompInfo.Rows[0]["PostPay"]);
                    }

                    // Vouchers are refused while the module's current time is earlier than
                    // PostPay. For example, if PostPay is the 10th and _mNowDateTime is the 9th,
                    // Compare returns a negative value and 0 is returned.
                    if (DateTime.Compare(visModule._mNowDateTime, postPayDate) < 0)
                    {
                        return 0;
                    }
                    #endregion


                    #region TakenBefore
                    // The duplicate check runs before the insert, so calling twice with the same
                    // voucher GUID inserts only once. A second call returns 0, not the existing
                    // PID.
                    CoumntOfTaken = GetVoucherFromGuid(voucher.GetGUID);
                    if (CoumntOfTaken > 0)
                    {
                        return 0;
                    }
                    #endregion

                    using (cmd = new SqlCommand("Insert Into tblTakePayment ([VType], [VNo], [VID], [VDate], [AID], [UID], [Doc], [Dval], [Cred], [Opt1], [Opt2], [Opt3], [Opt4], [Printed], [Comp], [Notes], [BookType], [BookNo], [DateTime], [CashG], [NoteToCash], [PosNo], [DrawerNo], [GUID], [BranchID]) VALUES " +
                        "(@VType, @VNo, @VID, @VDate, @AID, @UID, @Doc, @Dval, @Cred, @Opt1, @Opt2, @Opt3, @Opt4, @Printed, @Comp, @Notes, @BookType, @BookNo, @DateTime, @CashG, @NoteToCash, @PosNo, @DrawerNo, @GUID, @BranchID);", visModule.DB_SQLConn))
                    {
                        try
                        {
                            cmd.Parameters.AddWithValue("@VType", (voucher.GetVtype));
                            // The voucher number is always 9000, not taken from the voucher.
                            cmd.Parameters.AddWithValue("@VNo", 9000);
                            cmd.Parameters.AddWithValue("@VID", (voucher.GetVid));
                            cmd.Parameters.AddWithValue("@VDate", voucher.GetVDate.Date);
                            // The account number and user are converted through ToInt64 and
                            // ToInt32 helpers because they are held in other types on the voucher.
                            cmd.Parameters.AddWithValue("@AID", ToInt64(voucher.GetAccNo));
                            cmd.Parameters.AddWithValue("@UID", ToInt32(voucher.GetUser));
                            cmd.Parameters.AddWithValue("@Doc", (SqlDbType.VarChar)).Value = ((((voucher.GetDocNo != null) && (!(voucher.GetDocNo == string.Empty)))) ? (object)(voucher.GetDocNo) : (DBNull.Value));
                            cmd.Parameters.AddWithValue("@Dval", (true));
                            cmd.Parameters.AddWithValue("@Cred", (voucher.GetVal));
                            cmd.Parameters.AddWithValue("@Opt1", (0));
                            cmd.Parameters.AddWithValue("@Opt2", (0));
                            // Math.Pow(2, 1.0) is 2, so Opt3 stores that single flag bit. Opt1 and
                            // Opt2 are 0, Printed is 1 and Comp is 30.
                            cmd.Parameters.AddWithValue("@Opt3", (ToInt64(Math.Pow(2, 1.0))));
                            cmd.Parameters.AddWithValue("@Opt4", (voucher.GetForType));
                            cmd.Parameters.AddWithValue("@Printed", (1));
                            cmd.Parameters.AddWithValue("@Comp", (30));
                            cmd.Parameters.AddWithValue("@Notes", (SqlDbType.VarChar)).Value = ((((voucher.GetNote != null) && (!(voucher.GetNote == string.Empty)))) ? (object)(voucher.GetNote) : (DBNull.Value));
                            cmd.Parameters.AddWithValue("@BookType", (voucher.GetBookType));
                            cmd.Parameters.AddWithValue("@BookNo", (voucher.GetBookNo));
                            // DateTime also takes only the date part of the voucher date, so its
                            // time is midnight.
                            cmd.Parameters.AddWithValue("@DateTime", voucher.GetVDate.Date);
                            cmd.Parameters.AddWithValue("@CashG", (voucher.GetCashG));
                            cmd.Parameters.AddWithValue("@NoteToCash", (voucher.GetNoteToCash));
                            cmd.Parameters.AddWithValue("@PosNo", (voucher.GetPosNo));
                            cmd.Parameters.AddWithValue("@DrawerNo", (voucher.GetDrawerNo));
                            cmd.Parameters.AddWithValue("@GUID", voucher.GetGUID);
                            cmd.Parameters.AddWithValue("@BranchID", voucher.GetBranchID);
                            cmd.ExecuteNonQuery();
                            if (res)
                            {
                                // The new PID is read back by GUID because the insert statement
                                // does not return it. It stays 0 if no row is found.
                                strSql = "Select PID from tblTakePayment WHERE [Guid] = '" + voucher.GetGUID.ToString() + "'";
                                var dtPid = GetData(constring, strSql);
                                if (dtPid.Rows.Count >= 1)
                                {
                                    Id = ToInt32(dtPid.Rows[0]["PID"]);
                                }
                            }
                        }
                        catch (Exception ex4)
                        {
                            // A failed header insert is caught here and clears res, so the
                            // movement insert is skipped and the method returns 0.
                            Msg = ex4.Message;
                            res = false;
                        }
                    }




                    // The movement command is built even after a header failure, but its
                    // parameters are added and executed only when res is still true.
                    using (cmd = new SqlCommand("Insert Into tblTakePaymentMoves ([VID], [AID], [Wasel], [Opt1], [Opt2], [Opt3], [Opt4], [Opt5], [Opt6], [Comp], [Note], [Dval], [Deb], [Quant], [Price], [Bank], [BankDate], [BankCash], [BankRate], [JobID], [UserID], [LastDate], [AID1], [AID2], [Notelog], [CurNo], [CurVal], [CurAdded], [DateAdd]) VALUES" +
                    "(@VID, @AID, @Wasel, @Opt1, @Opt2, @Opt3, @Opt4, @Opt5, @Opt6, @Comp, @Note, @Dval, @Deb, @Quant, @Price, @Bank, @BankDate, @BankCash, @BankRate, @JobID, @UserID, @LastDate, @AID1, @AID2, @Notelog, @CurNo, @CurVal, @CurAdded, @DateAdd)", visModule.DB_SQLConn))
                    {
                        double Amnt = voucher.GetVal;
                        double Extra;
                        var netAmount = Amnt;
                        // A non-zero CcRate lowers the posted amount. For example, with Amnt 100
                        // and CcRate 1.02, Per is 2, Extra is 100 × 0.95 × 0.02 = 1.9, and
                        // netAmount is 98.1. A rate of 0 leaves the amount unchanged.
                        if (voucher.GetCcRate != 0)
                        {
                            // Per is the rate's excess over 1 expressed as a percentage, so 1.02
                            // gives 2 and a rate below 1 gives a negative Per that raises
                            // netAmount.
                            var Per = (voucher.GetCcRate - 1) * 100;
                            Extra = Amnt * 0.95 * (Per / 100);
                            netAmount = Amnt - Extra;
                        }

                        if (res)
                        {
                            // Links the line to the header through the PID just read back. The
                            // header stores the full GetVal as Cred, while the line stores
                            // netAmount as both Deb and Price with quantity 1.
                            cmd.Parameters.AddWithValue("@VID", Id);
                            cmd.Parameters.AddWithValue("@AID", ToInt64(voucher.GetAccNo));
                            cmd.Parameters.AddWithValue("@Wasel", 0);
                            cmd.Parameters.AddWithValue("@Opt1", 0);

                            cmd.Parameters.AddWithValue("@Opt2", 0);
                            cmd.Parameters.AddWithValue("@Opt3", 0);
                            cmd.Parameters.AddWithValue("@Opt4", 0);
                            cmd.Parameters.AddWithValue("@Opt5", 0);

                            cmd.Parameters.AddWithValue("@Opt6", 0);
                            cmd.Parameters.AddWithValue("@Comp", (30));
                            cmd.Parameters.AddWithValue("@Note", (SqlDbType.VarChar)).Value = ((((voucher.GetNote != null) && (!(voucher.GetNote == string.Empty)))) ? (object)(voucher.GetNote) : (DBNull.Value));

                            cmd.Parameters.AddWithValue("@Dval", (true));
                            cmd.Parameters.AddWithValue("@Deb", netAmount);
                            cmd.Parameters.AddWithValue("@Quant", (1));
                            cmd.Parameters.AddWithValue("@Price", (netAmount));

                            cmd.Parameters.AddWithValue("@Bank", (DBNull.Value));
                            cmd.Parameters.AddWithValue("@BankDate", (DBNull.Value));
                            cmd.Parameters.AddWithValue("@BankCash", (DBNull.Value));
                            cmd.Parameters.AddWithValue("@BankRate", (DBNull.Value));
                            cmd.Parameters.AddWithValue("@JobID", 0);
                            // The user id and application version come from module state, not from
                            // the voucher, which supplies only the header's UID.
                            cmd.Parameters.AddWithValue("@UserID", visModule._mUserID);
                            cmd.Parameters.AddWithValue("@LastDate", DateTime.Now);
                            cmd.Parameters.AddWithValue("@AID1", (0));
                            cmd.Parameters.AddWithValue("@AID2", (0));
                            cmd.Parameters.AddWithValue("@Notelog", (visModule.G_AppVer));
                            cmd.Parameters.AddWithValue("@CurNo", DBNull.Value);
                            cmd.Parameters.AddWithValue("@CurVal", DBNull.Value);
                            cmd.Parameters.AddWithValue("@CurAdded", DBNull.Value);
                            cmd.Parameters.AddWithValue("@DateAdd", DateTime.Now);
                            cmd.ExecuteNonQuery();
                        }
                    }

                }
                // It is the header PID when the header was written, and 0 when the connection was
                // not open or the header insert failed.
                return Id;
            }
            catch (Exception ex)
            {
                // Any failure outside the header insert, including one in the movement insert
                // after the header was written, returns 0.
                return 0;
            }
        }

        /// <summary>
        /// Looks up the tblTakePayment PID for a GUID. Returns 0 for Guid.Empty without querying,
        /// for no match, and for any error.
        /// </summary>
        private int Get_Ent_IID(Guid Gid)
        {
            if (Gid == Guid.Empty)
            {
                return 0;
            }
            var sql = "";
            var code = 0;
            // Guid formats as its 36-character hyphenated form when concatenated, which is the
            // same form used in the other GUID lookups here.
            sql = "Select PID From tblTakePayment  Where (GUID ='" + Gid + "')";
            try
            {
                var myT = GetAnyDataTable(sql);
                if (myT.Rows.Count >= 1)
                {
                    code = ToInt32(myT.Rows[0]["PID"]);
                }
                // The table is disposed only on success, because an exception skips straight to
                // the catch.
                myT.Dispose();
                return code;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns the largest PID currently in tblTakePayment, or 0 on error.
        /// </summary>
        private int Get_IID_Ent()
        {
            var code = 0;
            var sql = "";
            // MAX always returns one row, and on an empty table its value is NULL, which is handed
            // to ToInt32.
            sql = "Select  max(PID)as MAX_ID from tblTakePayment  ";
            try
            {
                var myT = GetAnyDataTable(sql);
                if (myT.Rows.Count >= 1)
                {
                    code = ToInt32(myT.Rows[0]["MAX_ID"]);
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
            // The result is the highest existing PID, not a newly reserved one.
            return code;
        }
    }
}
