/*
 * Generates sequence numbers and writes purchase or sale invoices and payment or receipt vouchers,
 * with their detail and move rows, to SQL Server through the partial visDbase class. Connection
 * settings come from visModule._visServerInfo. The saves share visModule.DB_SQLConn and the open
 * visModule.mySqlTrans, so rows from several statements stay in one transaction that this code
 * never commits. Each save picks its number first, then inserts the header with a GUID. It reads
 * the header's IID or PID back by that GUID, and only then writes the rows that point at the
 * header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Core.Common.Model.Security;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;

namespace SYRENIA.Client.Common.Services
{
    public partial class visDbase : IVisDbase
    {
        /// <summary>
        /// Works out the next payment number for a property and payment type from the highest Pnum
        /// in tblTakePayment, falling back to FNum. It has no await, so it completes synchronously.
        /// The result is also stored in visModule.GetInvoiceNumber on every path. When the
        /// connection is not Open, no query runs and the empty string is both stored and returned.
        /// </summary>
        public async Task<String> GetInvoiceNumberAsync( Int32 GetPropId, Int32 GetTp, string FNum)
        {
            var constring = "";

            var mAdderss = "";
            var mDBase = "";
            var mUser = "";
            var mPass = "";
            var sqlstr = "";
            var TheNumber = "";
            var authType = "";

            // The same server settings are read again by GetPropOrdersIDAServer and
            // NextVoucherNumberAsync, so all three lookups target one catalog.
            var SI = visModule._visServerInfo;

            mAdderss = SI.IPadderss;
            mDBase = SI.Dbase;
            mUser = SI.User;
            mPass = SI.Password;

            try
            {
                
                // authType is empty, so the string ends with the timeout taken from tOut.
                // Db_Connect works on visModule.DB_SQLConn, whose state decides below whether the
                // query runs.
                constring = "Data Source=" + mAdderss + ";Initial Catalog = " + mDBase + ";User Id =" + mUser +
                            ";Password =" + mPass + ";Connection Timeout=" + tOut.ToString() + authType;

                Db_Connect(constring);
                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    // PropID and PType are integers formatted into the SQL text. Convert(int, ...)
                    // makes Max compare numbers rather than text, so 10 ranks above 9.
                    sqlstr = "Select Max(Convert(int, [Pnum])) As MaxNum From tblTakePayment Where PropID= " +
                             GetPropId.ToString() + " And PType=" + GetTp.ToString() + ";";

                    var dt = GetData(constring, sqlstr);
                    if (dt != null)
                    {
                        // A DBNull MaxNum means no row matches yet. That case and a null table
                        // both fall back to FNum, or "1" when FNum is empty.
                        if (!(dt.Rows[0]["MaxNum"] is DBNull))
                        {
                            if (IsNumeric(dt.Rows[0]["MaxNum"]))
                            {
                                // A numeric maximum is incremented through a double, e.g. MaxNum
                                // 41 gives "42".
                                TheNumber = Convert.ToString(Convert.ToDouble(dt.Rows[0]["MaxNum"]) + 1);   
                            }
                            else
                            {
                                // For a non-numeric value, ended counts how many trailing
                                // characters make up the numeric tail to increment, starting with
                                // only the last character.
                                var ended = 1;
                                var strSub = Right(dt.Rows[0]["MaxNum"].ToString(), ended);


                                if (IsNumeric(strSub))
                                {
                                    // A last digit below 9 is bumped in place with no carry: "AB7"
                                    // keeps its first two characters and becomes "AB8".
                                    if (ToInt32(strSub) < 9)
                                    {
                                        strSub = (ToInt32(strSub) + 1).ToString();
                                        TheNumber = Left(dt.Rows[0]["MaxNum"].ToString(), ToInt32(dt.Rows[0]["MaxNum"].ToString().Length) - 1) + strSub;
                                    }
                                    else
                                    {
                                        // A trailing 9 would carry, so the tail is widened one
                                        // character at a time until Right returns something
                                        // non-numeric, then ended steps back one. For "AB19" the
                                        // loop tries "19", then "B19", and settles on ended 2 and
                                        // strSub "19".
                                        while (IsNumeric(strSub) && ended <= ToInt32(dt.Rows[0]["MaxNum"].ToString().Length))
                                        {
                                            ended = ended + 1;
                                            strSub = Right(dt.Rows[0]["MaxNum"].ToString(), ended);
                                            if (IsNumeric(strSub) == false)
                                            {
                                                ended = ended - 1;
                                                strSub = Right(dt.Rows[0]["MaxNum"].ToString(), ended);
                                                break;
                                            }
                                        }

                                        if (ended > 0)
                                        {
                                            strSub = (ToInt32(strSub) + 1).ToString();

                                            // The result is the first ended characters of MaxNum
                                            // followed by the incremented tail; for "AB19" that is
                                            // "AB" plus "20", giving "AB20".
                                            TheNumber = Left(dt.Rows[0]["MaxNum"].ToString(), ended) + strSub;
                                        }
                                        else
                                        {
                                            TheNumber = dt.Rows[0]["MaxNum"] + "1";
                                        }
                                    }
                               }
                                else
                                {
                                    // A value whose last character is not a digit gets "1"
                                    // appended, so "ABC" becomes "ABC1".
                                    TheNumber = dt.Rows[0]["MaxNum"] + "1";
                                }

                            }
                        }
                        else
                        {
                            // FNum lets the caller seed the very first number for a property and
                            // type that have no payments yet.
                            TheNumber = FNum == "" ? "1" : FNum;
                        }
                    }
                    else
                    {
                        TheNumber = FNum == "" ? "1" : FNum;
                    }
                }

                visModule.GetInvoiceNumber = TheNumber;
                return TheNumber;
            }
            catch (Exception)
            {
                // Any failure in connecting, querying or converting yields the caller's FNum
                // unchanged, and that value is stored as well.
                visModule.GetInvoiceNumber = FNum;

                return FNum;
            }
        }


        /// <summary>
        /// Loads every tblPropOrders row whose tp matches into VisPropertyInfo objects. The list is
        /// never null: a closed connection or a null table returns it empty. An exception returns
        /// whatever rows were added before it was thrown.
        /// </summary>
        public async Task<List<VisPropertyInfo>> GetPropOrdersIDAServer(int tp)
        {
            var constring = "";
            var mAdderss = "";
            var mDBase = "";
            var mUser = "";
            var mPass = "";
            var sqlstr = "";
            var authType = "";

            var propOrders = new List<VisPropertyInfo>();

            var SI = visModule._visServerInfo;

            mAdderss = SI.IPadderss;
            mDBase = SI.Dbase;
            mUser = SI.User;
            mPass = SI.Password;

            try
            {
                constring = "Data Source=" + mAdderss + ";Initial Catalog = " + mDBase + ";User Id =" + mUser +
                            ";Password =" + mPass + ";Connection Timeout=" + tOut.ToString() + authType;
                Db_Connect(constring);
                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    // tp is an int, so formatting it into the SQL text only ever inserts digits
                    // and a sign.
                    sqlstr = "Select prid, zprid, Ana, Ena, Tp from tblPropOrders Where tp =" + tp.ToString();

                    var dt = GetData(constring, sqlstr);
                    if (dt != null)
                        foreach (DataRow dr in dt.Rows)
                        {
                            var P = new VisPropertyInfo();
                            P.GetId = ToInt32(dr["prid"]);
                            P.GetZprid = ToInt32(dr["zprid"]);
                            // The column is read as "ANa" while the query selects "Ana". DataRow
                            // lookup falls back to a case-insensitive match, so both names reach
                            // the same column.
                            P.GetAna = ToString(dr["ANa"]);
                            P.GetEna = ToString(dr["Ena"]);
                            P.GetTp = ToInt32(dr["Tp"]);
                            propOrders.Add(P);
                        }

                    return propOrders;
                }

                return propOrders;
            }
            catch (Exception)
            {
                return propOrders;
            }
        }

        /// <summary>
        /// Inserts one invoice header, its tblInfoInvoice detail row and its item moves on
        /// visModule.DB_SQLConn within visModule.mySqlTrans, and returns the new IID. It returns 0
        /// without writing when the GUID is already saved or the server interface reports no
        /// connection. It also returns 0 after the header insert when no IID can be found.
        /// SqlExceptions are rethrown as a plain Exception carrying the SQL message, and no commit
        /// or rollback happens here.
        /// </summary>
        public async Task<int> SaveInvoiceAsync(VisInvoiceInfo invoice)
        {
            var tableName = "";

            var GUID = Guid.NewGuid();


            var errMsg = "";

            var iType = 0;
            var gr = 0;
            double diff = 0;
            var iid = 0;
            var acc = 0;
            var isLastPrice = false;
            var isMinPrice = false;
            var mode = 0;
            
            var NewNumber = "";

            // Keeping the invoice's own GUID makes a repeated save of the same object detectable:
            // GetInvoiceFromGuid finds the earlier row and the method returns 0 instead of
            // inserting it twice.
            GUID = invoice.GetGUID != Guid.Empty ? invoice.GetGUID : Guid.NewGuid();

            if (GetInvoiceFromGuid(GUID) > 0) return 0;

            invoice.GetGUID = GUID;

            // The number is assigned before the connection check, so invoice.GetINum is
            // overwritten even when the method then returns 0.
            invoice.GetINum = await NextInvoiceNumber(invoice.GetBook, invoice.GetIType, invoice.GetPropID,
                invoice.GetINum);

            NewNumber = invoice.GetINum;

            if (visModule.ServerInterface.GetDbIsConnect == false) return 0;
            {
                iType = invoice.GetIType;

                // Types 20, 21 and 42 go to tblBayInvoice and 22, 23 and 43 to tblSaleInvoice. No
                // other IType value is given a table name.
                switch (invoice.GetIType)
                {
                    case 20:
                    case 21:
                    case 42:
                        tableName = "tblBayInvoice";
                        break;
                    case 22:
                    case 23:
                    case 43:
                        tableName = "tblSaleInvoice";
                        break;
                }

                var tp = invoice.GetCValue;
                var insertCommand = visModule.DB_SQLConn.CreateCommand();
                var howBill = invoice.GetHowBill; //0 normal ,1 with item 

                GetItemsInfo(iType, invoice.GetDebt, invoice.GetCredit, ref acc, ref gr,
                    ref isLastPrice,
                    ref isMinPrice, ref mode);
                try
                {
                    // For types 22 and 23 with a positive cBonus and a customer account, the
                    // stored Bonus is raised by cBonus minus rBonus2; cBonus 10 and rBonus2 4 add
                    // 6. This test reads GetTp, not GetIType, and runs before the header insert.
                    if (invoice.GetTp == 22 || invoice.GetTp == 23)
                    {
                        if (invoice.GetcBonus > 0 && invoice.GetCSAID > 0)
                        {
                            diff = invoice.GetcBonus - invoice.GetrBonus2;

                            // InvariantCulture keeps a dot as the decimal separator in the SQL
                            // text whatever the machine culture, so 2.5 is never written as "2,5".
                            SaveAnyDataTable(
                                "UPDATE tblCustSupp SET [Bonus]=[Bonus]+" + diff.ToString(CultureInfo.InvariantCulture) + " Where (Aid =" +
                                invoice.GetCSAID + ")");
                        }
                    }

                    // Passing visModule.mySqlTrans puts the header insert in the same transaction
                    // as the detail and move rows written after it.
                    insertCommand = new SqlCommand("INSERT INTO " + tableName +
                                                   "([GUID],[Inum],[Idoc],[Idate],[Total],[Ltotal],[Mtotal],[Dis],[Dis2],[CID],[IsDelete],[IsPost],[Book],[Itype],[AIDDebt],[AIDCredit],[AIDdis],[HowBill],[MatTotal],[MatCnt],[Rate],[Profit],[Payment],[AIDsnd],[OrderID],[DRNoteID],[TaxID],[TaxTotal],[TaxLtotal],[TaxMtotal],[TaxRate],[AIDtax],[DueDate],[MyNum],[Card],[Note],[Tag],[PropID],[ProjID],[UserName],[BranchID],[NoEntry],[FUserID],[TUserID],[DState],[DRem],[DelegateID],[RetInv_ID],[Pos_Payment],[Pos_Returned],[Pos_Visa],[Pos_Bank],[SubNum],[InsuranceID],[InsuranceDis],[InsuranceTxt],[InsuranceCompany],[CSAid],[Pos_Bonus],[SessionID],[PubNum],[Itime])" +
                                                   " VALUES(@GUID,@Inum,@Idoc,@Idate,@Total,@Ltotal,@Mtotal,@Dis,@Dis2,@CID,@IsDelete,@IsPost,@Book,@Itype,@AIDDebt,@AIDCredit,@AIDdis,@HowBill,@MatTotal,@MatCnt,@Rate,@Profit,@Payment,@AIDsnd,@OrderID,@DRNoteID,@TaxID,@TaxTotal,@TaxLtotal,@TaxMtotal,@TaxRate,@AIDtax,@DueDate,@MyNum,@Card,@Note,@Tag,@PropID,@ProjID,@UserName,@BranchID,@NoEntry,@FUserID,@TUserID,@DState,@DRem,@DelegateID,@RetInv_ID,@Pos_Payment,@Pos_Returned,@Pos_Visa,@Pos_Bank,@SubNum,@InsuranceID,@InsuranceDis,@InsuranceTxt,@InsuranceCompany,@CSAid,@Pos_Bonus,@SessionID,@PubNum,@Itime);",
                        visModule.DB_SQLConn, visModule.mySqlTrans);

                    insertCommand.CommandType = CommandType.Text;
                    insertCommand.Parameters.AddWithValue("@GUID", invoice.GetGUID);
                    insertCommand.Parameters.AddWithValue("@Inum", NewNumber);


                    insertCommand.Parameters.AddWithValue("@PubNum", invoice.GetPubNum);

                    // The optional text columns all follow this pattern: null or empty strings are
                    // stored as SQL NULL. The (object) cast lets the conditional mix a string with
                    // DBNull.Value.
                    insertCommand.Parameters.Add("@Idoc", SqlDbType.VarChar).Value =
                        invoice.GetIDoc != null && invoice.GetIDoc != string.Empty
                            ? invoice.GetIDoc
                            : (object) DBNull.Value;
                    insertCommand.Parameters.AddWithValue("@Idate", invoice.GetIDate);
                    insertCommand.Parameters.AddWithValue("@Total", invoice.GetTotal);
                    insertCommand.Parameters.AddWithValue("@Ltotal", invoice.GetLTotal);
                    insertCommand.Parameters.AddWithValue("@Mtotal", invoice.GetMTotal);
                    insertCommand.Parameters.AddWithValue("@Dis", invoice.GetTotDis);
                    insertCommand.Parameters.AddWithValue("@Dis2", invoice.GetTotDis2);
                    insertCommand.Parameters.AddWithValue("@CID", invoice.GetCID);
                    insertCommand.Parameters.AddWithValue("@IsDelete", invoice.GetIsDel);
                    insertCommand.Parameters.AddWithValue("@IsPost", invoice.GetIsPost);
                    // A null or empty book is stored as "A".
                    insertCommand.Parameters.Add("@Book", SqlDbType.VarChar).Value =
                        invoice.GetBook == string.Empty || invoice.GetBook == null ? "A" : invoice.GetBook;
                    insertCommand.Parameters.AddWithValue("@Itype", invoice.GetIType);
                    insertCommand.Parameters.AddWithValue("@AIDDebt", invoice.GetDebt);
                    insertCommand.Parameters.AddWithValue("@AIDCredit", invoice.GetCredit);
                    insertCommand.Parameters.AddWithValue("@AIDdis", invoice.GetAccDis);
                    insertCommand.Parameters.AddWithValue("@HowBill", invoice.GetHowBill);
                    insertCommand.Parameters.AddWithValue("@MatTotal", invoice.GetMatTotal);
                    insertCommand.Parameters.AddWithValue("@MatCnt", invoice.GetMatCnt);
                    insertCommand.Parameters.AddWithValue("@Rate", invoice.GetRate);
                    insertCommand.Parameters.AddWithValue("@Profit", invoice.GetProfit);
                    insertCommand.Parameters.AddWithValue("@Payment", invoice.GetPayment);
                    insertCommand.Parameters.AddWithValue("@AIDsnd", invoice.GetSnd);
                    insertCommand.Parameters.AddWithValue("@OrderID", invoice.GetOrderID);
                    insertCommand.Parameters.AddWithValue("@DRNoteID", invoice.GetDRNoteID);
                    insertCommand.Parameters.AddWithValue("@TaxID", invoice.GetTaxID);
                    insertCommand.Parameters.AddWithValue("@TaxTotal", invoice.GetTaxTotal);
                    insertCommand.Parameters.AddWithValue("@TaxLtotal", invoice.GetTaxLtotal);
                    insertCommand.Parameters.AddWithValue("@TaxMtotal", invoice.GetTaxMtotal);
                    insertCommand.Parameters.AddWithValue("@TaxRate", invoice.GetTaxRate);
                    insertCommand.Parameters.AddWithValue("@AIDtax", invoice.GetTax);
                    // A due date that IsDate rejects falls back to the invoice date, so DueDate is
                    // always filled.
                    insertCommand.Parameters.AddWithValue("@DueDate",
                        IsDate(invoice.GetDueDate) ? Convert.ToDateTime(invoice.GetDueDate) : invoice.GetIDate);
                    insertCommand.Parameters.AddWithValue("@MyNum", invoice.GetMyNum);
                    insertCommand.Parameters.Add("@Card", SqlDbType.VarChar).Value =
                        invoice.GetCard != null && invoice.GetCard != string.Empty
                            ? invoice.GetCard
                            : (object) DBNull.Value;
                    insertCommand.Parameters.Add("@Note", SqlDbType.VarChar).Value =
                        invoice.GetNote != null && invoice.GetNote != string.Empty
                            ? invoice.GetNote
                            : (object) DBNull.Value;
                    insertCommand.Parameters.Add("@Tag", SqlDbType.VarChar).Value =
                        invoice.GetTag != null && invoice.GetTag != string.Empty
                            ? invoice.GetTag
                            : (object) DBNull.Value;
                    insertCommand.Parameters.AddWithValue("@PropID", invoice.GetPropID);
                    insertCommand.Parameters.AddWithValue("@ProjID", invoice.GetProjId);
                    insertCommand.Parameters.AddWithValue("@UserName", invoice.GetUserInvName);
                    insertCommand.Parameters.AddWithValue("@BranchID", invoice.GetBranchID);
                    insertCommand.Parameters.AddWithValue("@NoEntry", invoice.GetNoEntry);
                    insertCommand.Parameters.AddWithValue("@FUserID", invoice.GetFUserID);
                    insertCommand.Parameters.AddWithValue("@TUserID", invoice.GetTUserID);
                    insertCommand.Parameters.AddWithValue("@DState", invoice.GetDState);
                    insertCommand.Parameters.Add("@DRem", SqlDbType.VarChar).Value =
                        invoice.GetDrem != null && invoice.GetDrem != string.Empty
                            ? invoice.GetDrem
                            : (object) DBNull.Value;
                    insertCommand.Parameters.AddWithValue("@DelegateID", invoice.GetDelegateID);
                    insertCommand.Parameters.AddWithValue("@RetInv_ID", invoice.GetRetInv_ID);
                    insertCommand.Parameters.AddWithValue("@Pos_Payment", invoice.GetPOS_Payment);
                    insertCommand.Parameters.AddWithValue("@Pos_Returned", invoice.GetPOS_Returned);
                    insertCommand.Parameters.AddWithValue("@Pos_Visa", invoice.GetPOS_Visa);
                    insertCommand.Parameters.AddWithValue("@Pos_Bank", invoice.GetPOS_Banks);
                    // SubNum is fixed at 1 for every invoice inserted here.
                    insertCommand.Parameters.AddWithValue("@SubNum", 1);
                    insertCommand.Parameters.AddWithValue("@InsuranceID", invoice.GetInsuranceID);
                    insertCommand.Parameters.AddWithValue("@InsuranceDis", invoice.GetInsuranceDis);
                    insertCommand.Parameters.Add("@InsuranceTxt", SqlDbType.VarChar).Value =
                        invoice.GetInsuranceTXT != null && invoice.GetInsuranceTXT != string.Empty
                            ? invoice.GetInsuranceTXT
                            : (object) DBNull.Value;
                    insertCommand.Parameters.Add("@InsuranceCompany", SqlDbType.VarChar).Value =
                        invoice.GetInsuranceCompany != null && invoice.GetInsuranceCompany != string.Empty
                            ? invoice.GetInsuranceCompany
                            : (object) DBNull.Value;
                    insertCommand.Parameters.AddWithValue("@CSAID", invoice.GetCSAID);
                    insertCommand.Parameters.AddWithValue("@Pos_Bonus", invoice.GetPOS_Bonus);
                    insertCommand.Parameters.AddWithValue("@SessionID", invoice.GetSessionID);
                    insertCommand.Parameters.AddWithValue("@Itime", invoice.GetC_Time);

                    insertCommand.ExecuteNonQuery();

                    // The new IID is looked up by GUID and type. If that yields nothing,
                    // Get_IID_Invoice is tried with the type alone.
                    iid = Get_Invoice_IID(GUID, iType);
                    if (iid <= 0) iid = Get_IID_Invoice(iType);

                    insertCommand.Parameters.Clear();

                    // The detail row needs the header's IID, so it is written only when a positive
                    // IID was found. With iid 0 the method skips both the detail row and the moves
                    // and returns 0.
                    if (iid > 0)
                    {
                        insertCommand =
                            new SqlCommand(
                                "INSERT INTO tblInfoInvoice([IID],[IType],[OfficeOrder],[DateOrder],[NumOrder],[LocOrder],[CostOrder],[CSName],[CSID],[CSAID],[CSAddress],[CSEmail],[SName],[DName])VALUES(@IID,@IType,@OfficeOrder,@DateOrder,@NumOrder,@LocOrder,@CostOrder,@CSName,@CSID,@CSAID,@CSAddress,@CSEmail,@SName,@DName);",
                                visModule.DB_SQLConn, visModule.mySqlTrans);
                        insertCommand.CommandType = CommandType.Text;
                        insertCommand.Parameters.AddWithValue("@IID", iid);
                        insertCommand.Parameters.AddWithValue("@IType", invoice.GetIType);
                        // AddWithValue first receives the SqlDbType enum as its value. The
                        // assignment to Value then replaces it with the string or DBNull, so only
                        // that assignment reaches the database.
                        insertCommand.Parameters.AddWithValue("@OfficeOrder", SqlDbType.VarChar).Value =
                            invoice.GetOfficeOrder != null && invoice.GetOfficeOrder != string.Empty
                                ? invoice.GetOfficeOrder
                                : (object) DBNull.Value;
                        insertCommand.Parameters.AddWithValue("@DateOrder", SqlDbType.VarChar).Value =
                            invoice.GetDateOrder != null && invoice.GetDateOrder != string.Empty
                                ? invoice.GetDateOrder
                                : (object) DBNull.Value;
                        insertCommand.Parameters.AddWithValue("@NumOrder", SqlDbType.VarChar).Value =
                            invoice.GetNumOrder != null && invoice.GetNumOrder != string.Empty
                                ? invoice.GetNumOrder
                                : (object) DBNull.Value;
                        insertCommand.Parameters.AddWithValue("@LocOrder", SqlDbType.VarChar).Value =
                            invoice.GetLocOrder != null && invoice.GetLocOrder != string.Empty
                                ? invoice.GetLocOrder
                                : (object) DBNull.Value;
                        insertCommand.Parameters.AddWithValue("@CostOrder", invoice.GetCostOrder);
                        insertCommand.Parameters.AddWithValue("@CSName", SqlDbType.VarChar).Value =
                            invoice.GetCSName != null && invoice.GetCSName != string.Empty
                                ? invoice.GetCSName
                                : (object) DBNull.Value;
                        insertCommand.Parameters.AddWithValue("@CSID", invoice.GetCSID);
                        insertCommand.Parameters.AddWithValue("@CSAID", invoice.GetCSAID);
                        insertCommand.Parameters.AddWithValue("@CSAddress", SqlDbType.VarChar).Value =
                            invoice.GetCSAddress != null && invoice.GetCSAddress != string.Empty
                                ? invoice.GetCSAddress
                                : (object) DBNull.Value;
                        insertCommand.Parameters.AddWithValue("@CSEmail", SqlDbType.VarChar).Value =
                            invoice.GetCSEmail != null && invoice.GetCSEmail != string.Empty
                                ? invoice.GetCSEmail
                                : (object) DBNull.Value;
                        insertCommand.Parameters.AddWithValue("@SName", SqlDbType.VarChar).Value =
                            invoice.GetSName != null && invoice.GetSName != string.Empty
                                ? invoice.GetSName
                                : (object) DBNull.Value;
                        insertCommand.Parameters.AddWithValue("@DName", SqlDbType.VarChar).Value =
                            invoice.GetDName != null && invoice.GetDName != string.Empty
                                ? invoice.GetDName
                                : (object) DBNull.Value;

                        var debtname = invoice.GetSName;
                        var credname = invoice.GetDName;

                        insertCommand.ExecuteNonQuery();
                        insertCommand.Parameters.Clear();
                    }

                    // The IID and GUID are written back so that AddItemsToMovesSQL and the caller
                    // see the saved identity.
                    invoice.GetIID = iid;
                    invoice.GetGUID = GUID;

                    // A failed move insert raises an Exception holding the message
                    // AddItemsToMovesSQL returned. It is not a SqlException, so the catch below
                    // lets it through unchanged.
                    if ((iid > 0) && !AddItemsToMovesSQL(invoice, false, invoice.GetDebt, ref errMsg)) {
                        throw new System.Exception(errMsg);
                    }

                    return iid;
                }
                catch (SqlException exp)
                {
                    // A SqlException from any statement in the try is rethrown with its message
                    // followed by any errMsg text. It is not attached as an inner exception.
                    iid = 0;
                    errMsg = exp.Message + " " + errMsg;
                    throw new System.Exception(errMsg);
                }
                finally
                {
                    // Disposes whichever command was assigned last: the detail insert if it ran,
                    // otherwise the header insert, or the CreateCommand object if an error came
                    // before either.
                    insertCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Inserts a payment, receipt or other voucher and its move lines, and returns the new PID.
        /// Every exception, including those from numbering or the move insert, is caught and turned
        /// into 0, so callers see only the result value. A 0 can also follow a successful header
        /// insert when the PID lookup finds nothing.
        /// </summary>
        public async Task<int> SaveVoucherAsync(VisTakePaymentInfo voucher)
        {
            {
                var tableName = "";
                var GUID = Guid.NewGuid();
                var b = "";

                var total = "TotalNet";
                var NewNumber = "";
                var Payment = 0;
                try
                {
                    GUID = voucher.GetGUID != Guid.Empty ? voucher.GetGUID : Guid.NewGuid();

                    // The number is drawn for this Ttp before the connection check, and
                    // voucher.GetNum is overwritten even if nothing is then saved.
                    NewNumber = await NextVoucherNumberAsync(
                        ToByte(voucher.GetTtp));

                    voucher.GetNum = NewNumber;

                    b = voucher.GetNum;

                    if (visModule.ServerInterface.GetDbIsConnect == false) return 0;
                    {
                        // Ttp 1 maps to tblCashPayment, 2 to tblCashReceipt, and every other value
                        // to tblTakePayment. NextVoucherNumberAsync, the PID lookup and
                        // AddItemsToMovesSql repeat this mapping, and all four must agree.
                        switch (voucher.GetTtp)
                        {
                            case 1:
                                tableName = "tblCashPayment";
                                break;
                            case 2:
                                tableName = "tblCashReceipt";
                                break;
                            default:
                                tableName = "tblTakePayment";
                                break;
                        }

                        var SQLcomm = new SqlCommand
                        {
                            Connection = visModule.DB_SQLConn,
                            CommandType = CommandType.Text,
                            CommandText = "INSERT INTO " + tableName +
                                          "([GUID],[Pnum],[Pdate],[Pvalue],[Dedi],[Salary],[Mord],[IsDele],[Isposted],[Note],[CID],[Book],[Ptype],[PropID],[AccPropDebt],[AccPropCredit],[Val],[Rate],[MatCnt],[Profit],[DueDate],[MyNum],[Ref],[Tag],[UserName],[BranchID],[FUserID],[TUserID],[State],[Rem],[CashID],[LimiteID],[Payment2],[PubNum],[SubNum],[SessionID],[Itime]) VALUES(@GUID,@Pnum,@Pdate,@Pvalue,@Dedi,@Salary,@Mord,@IsDele,@Isposted,@Note,@CID,@Book," +
                                          "@Ptype,@PropID,@AIDMain,@AIDOposite,@Val,@Rate,@MatCnt,@Profit,@DueDate,@MyNum,@Ref,@Tag,@UserName,@BranchID,@FUserID,@TUserID,@State,@Rem,@CashID,@LimiteID,@Payment2,@PubNum,@SubNum,@SessionID,@Itime);"
                        };


                        // The transaction is attached only when one exists. Otherwise the insert
                        // runs outside any transaction.
                        if (visModule.mySqlTrans != null)
                            SQLcomm.Transaction = visModule.mySqlTrans;

                        SQLcomm.Parameters.AddWithValue("@GUID", GUID);
                        SQLcomm.Parameters.AddWithValue("@Pnum", voucher.GetNum);
                        SQLcomm.Parameters.AddWithValue("@PubNum", voucher.GetPubNum);
                        SQLcomm.Parameters.AddWithValue("@Pdate", voucher.GetDate);
                        // Pvalue takes the voucher's net total. Dedi, Salary, Mord and Val are
                        // always 0 and both flags false for vouchers saved here.
                        SQLcomm.Parameters.AddWithValue("@Pvalue", voucher.GetTotalNet);
                        SQLcomm.Parameters.AddWithValue("@Dedi", 0);
                        SQLcomm.Parameters.AddWithValue("@Salary", 0);
                        SQLcomm.Parameters.AddWithValue("@Mord", 0);
                        SQLcomm.Parameters.AddWithValue("@IsDele", false);
                        SQLcomm.Parameters.AddWithValue("@Isposted", false);
                        SQLcomm.Parameters.AddWithValue("@Note", voucher.GetNote);
                        SQLcomm.Parameters.AddWithValue("@CID", voucher.GetCID);
                        SQLcomm.Parameters.AddWithValue("@Book", voucher.GetBook);
                        SQLcomm.Parameters.AddWithValue("@Ptype", voucher.GetTtp);
                        SQLcomm.Parameters.AddWithValue("@PropID", voucher.GetPropID);
                        // AIDMain fills AccPropDebt and AIDOposite fills AccPropCredit.
                        SQLcomm.Parameters.AddWithValue("@AIDMain", voucher.GetAccMain);
                        SQLcomm.Parameters.AddWithValue("@AIDOposite", voucher.GetOposit);
                        SQLcomm.Parameters.AddWithValue("@Val", 0);
                        SQLcomm.Parameters.AddWithValue("@Rate", voucher.GetRate);
                        SQLcomm.Parameters.AddWithValue("@MatCnt", voucher.GetMatCnt);
                        SQLcomm.Parameters.AddWithValue("@Profit", voucher.GetProfit);
                        SQLcomm.Parameters.AddWithValue("@DueDate", voucher.GetDueDate);
                        SQLcomm.Parameters.AddWithValue("@MyNum", voucher.GetMyNum);
                        SQLcomm.Parameters.AddWithValue("@Ref", voucher.GetRefrens);
                        SQLcomm.Parameters.AddWithValue("@Tag", voucher.GetTag);
                        // The user name comes from the server interface, not from the voucher.
                        SQLcomm.Parameters.AddWithValue("@UserName", visModule.ServerInterface.GetUserName);
                        SQLcomm.Parameters.AddWithValue("@BranchID", voucher.GetBranchID);
                        SQLcomm.Parameters.AddWithValue("@FUserID", voucher.GetFUserID);
                        SQLcomm.Parameters.AddWithValue("@TUserID", voucher.GetTUserID);
                        SQLcomm.Parameters.AddWithValue("@State", voucher.GetDState);
                        SQLcomm.Parameters.AddWithValue("@Rem", voucher.GetDRem);
                        SQLcomm.Parameters.AddWithValue("@CashID", voucher.GetCashID);
                        SQLcomm.Parameters.AddWithValue("@LimiteID", voucher.GetLimiteID);
                        SQLcomm.Parameters.AddWithValue("@Payment2", voucher.GetPayment2);
                        SQLcomm.Parameters.AddWithValue("@SubNum", voucher.GetSubNum);
                        SQLcomm.Parameters.AddWithValue("@SessionID", voucher.GetSessionID);
                        SQLcomm.Parameters.AddWithValue("@Itime", voucher.GetC_Time);

                        SQLcomm.ExecuteNonQuery();
                        SQLcomm.Parameters.Clear();
                        int pid = 0;
                        // The PID is read back by GUID from the table the insert used: payments
                        // and receipts go through Get_PID, and all other types through
                        // Get_Ent_IID.
                        switch (voucher.GetTtp)
                        {
                            case 1:
                                pid = Get_PID_P(GUID);
                                break;
                            case 2:
                                pid = Get_PID_R(GUID);
                                break;
                            default:
                                pid = Get_PID_Pr(GUID);
                                break;
                        }

                        // Without a PID the move lines cannot point at the header, so the method
                        // stops with 0. The header row already inserted is not removed here.
                        if (pid <= 0) return 0;

                        voucher.GetPID = pid;
                        voucher.GetGUID = GUID;

                        // A false result from the move insert becomes an exception, which the
                        // catch below converts to 0.
                        if (!(await AddItemsToMovesSql(voucher))) throw new System.Exception();


                        return (voucher.GetPID > 0 ? voucher.GetPID : 0);
                    }
                }
                catch (Exception ex)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns one more than the largest numeric Pnum with the given PType in the table for
        /// that Ttp, or "1" when there is none; a maximum of 41 gives "42". It has no await, so it
        /// completes synchronously.
        /// </summary>
        private async Task<string> NextVoucherNumberAsync(byte Ttp)
        {
            var SI = visModule._visServerInfo;
            var constring = "Data Source=" + SI.IPadderss + ";Initial Catalog = " + SI.Dbase + ";User Id =" + SI.User +
                            ";Password =" + SI.Password + ";Connection Timeout=" + tOut.ToString();
            var tableName = Ttp == 1 ? "tblCashPayment" : Ttp == 2 ? "tblCashReceipt" : "tblTakePayment";
            var TheNumber = "1";

            Db_Connect(constring);
            var dt = GetData(constring, "Select Max(Convert(int, [Pnum])) As MaxNum From " + tableName + " Where PType=" + Ttp.ToString() + ";");
            // An aggregate without GROUP BY returns one row, so an empty table shows up as a
            // DBNull MaxNum and the number stays "1".
            if (dt.Rows.Count > 0 && !(dt.Rows[0]["MaxNum"] is DBNull))
            {
                TheNumber = (ToInt64(dt.Rows[0]["MaxNum"]) + 1).ToString();
            }

            return TheNumber;
        }

        /// <summary>
        /// Cash payments (Ttp 1) find their PID in tblCashPayment.
        /// </summary>
        private int Get_PID_P(Guid Gid)
        {
            return Get_PID("tblCashPayment", Gid);
        }

        /// <summary>
        /// Cash receipts (Ttp 2) find their PID in tblCashReceipt.
        /// </summary>
        private int Get_PID_R(Guid Gid)
        {
            return Get_PID("tblCashReceipt", Gid);
        }

        /// <summary>
        /// Voucher types other than 1 and 2 resolve their id through Get_Ent_IID.
        /// </summary>
        private int Get_PID_Pr(Guid Gid)
        {
            return Get_Ent_IID(Gid);
        }

        /// <summary>
        /// Returns the PID of the first row whose GUID matches, or 0 when the table is null or has
        /// no rows. The GUID's text form is quoted into the SQL.
        /// </summary>
        private int Get_PID(string tableName, Guid Gid)
        {
            var dt = GetAnyDataTable("Select PID From " + tableName + " Where (GUID ='" + Gid.ToString() + "')");
            if (dt != null && dt.Rows.Count >= 1)
            {
                return ToInt32(dt.Rows[0]["PID"]);
            }
            return 0;
        }

        /// <summary>
        /// Writes one move row per entry in voucher.GetEnt_LS to the moves table for the voucher's
        /// Ttp, each linked to the header by VID = PID. It returns true when every row was
        /// inserted, including for an empty list, and false at the first exception. Rows written
        /// before a failure stay unless the caller rolls back visModule.mySqlTrans.
        /// </summary>
        private async Task<bool> AddItemsToMovesSql(VisTakePaymentInfo voucher)
        {
            var tableName = voucher.GetTtp == 1 ? "tblCashPaymentMoves" : voucher.GetTtp == 2 ? "tblCashReceiptMoves" : "tblTakePaymentMoves";
            try
            {
                foreach (var item in voucher.GetEnt_LS)
                {
                    using (var cmd = new SqlCommand("INSERT INTO " + tableName + " ([VID], [AID], [Comp], [Note], [Dval], [Deb], [Cred], [Quant], [Price], [UserID], [LastDate], [Notelog], [DateAdd]) VALUES " +
                        "(@VID, @AID, @Comp, @Note, @Dval, @Deb, @Cred, @Quant, @Price, @UserID, @LastDate, @Notelog, @DateAdd)", visModule.DB_SQLConn, visModule.mySqlTrans))
                    {
                        cmd.Parameters.AddWithValue("@VID", voucher.GetPID);
                        // Receipts (Ttp 2) post to the item's credit account with the total in
                        // Cred. Every other type uses the debit account and Deb, so a receipt line
                        // of 150 is stored as Deb 0 and Cred 150.
                        cmd.Parameters.AddWithValue("@AID", voucher.GetTtp == 2 ? item.GetAIDcredit : item.GetAIDdebt);
                        // Comp is fixed at 30, Quant at 1, and Price equals the line total, so
                        // Quant times Price gives back the amount.
                        cmd.Parameters.AddWithValue("@Comp", 30);
                        cmd.Parameters.Add("@Note", SqlDbType.VarChar).Value =
                            item.GetNote != null && item.GetNote != string.Empty
                                ? item.GetNote
                                : (object) DBNull.Value;
                        cmd.Parameters.AddWithValue("@Dval", true);
                        cmd.Parameters.AddWithValue("@Deb", voucher.GetTtp == 2 ? 0 : item.GetTotal);
                        cmd.Parameters.AddWithValue("@Cred", voucher.GetTtp == 2 ? item.GetTotal : 0);
                        cmd.Parameters.AddWithValue("@Quant", 1);
                        cmd.Parameters.AddWithValue("@Price", item.GetTotal);
                        cmd.Parameters.AddWithValue("@UserID", visModule._mUserID);
                        // LastDate and DateAdd each read the clock separately, so they can differ
                        // by a few ticks. Notelog records visModule.G_AppVer.
                        cmd.Parameters.AddWithValue("@LastDate", DateTime.Now);
                        cmd.Parameters.AddWithValue("@Notelog", visModule.G_AppVer);
                        cmd.Parameters.AddWithValue("@DateAdd", DateTime.Now);
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
