/*
 * Posts the detail lines of one invoice as stock movements on the shared connection and
 * transaction held by visModule. AddItemsToMovesSQL first derives a quantity sign and other
 * settings from the invoice type. It then walks the details in list order. For each detail with a
 * positive MID it normalizes dates, quantity and unit price, and updates the stock totals in
 * tblMats and tblMatBalance. When the detail asks for it, it also maintains per-expiry lots in
 * tblMatExpBalance, and it passes a prepared tblMatMoves INSERT command to SaveInvRow. Several
 * properties are written back onto each VisMatMoves before SaveInvRow receives it, so the order of
 * those assignments matters.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;
using Newtonsoft.Json;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using ErpModels = SYRENIA.Client.Common.Models;

namespace SYRENIA.Client.Common.Services
{
    public partial class visDbase : IVisDbase
    {
        /// <summary>
        /// Returns false only when an exception escapes, with Err_Msg holding its message. Ed and a
        /// positive RetInv_ID on the item both make the three stored prices come from the detail
        /// instead of tblMatPrices.
        /// </summary>
        private bool AddItemsToMovesSQL(
            VisInvoiceInfo item,
            bool Ed,
            int Debt,
            ref string Err_Msg)
        {
            // i is the detail index. It is declared outside the try so that the catch can report
            // which detail was being processed.
            int i = 0;
            string sql = null;
            string iDate;
            string expDate;
            double cPrice;
            double quant;
            double price;
            double wid;
            // bonus stays 0 in this method, so scaling it by cu changes nothing and outQuant below
            // equals quant.
            double bonus = 0.0;
            double purchPrice = 0.0;
            double price2 = 0.0;
            double price3 = 0.0;
            int mid = 0;
            double cu;
            double unitPrice = 0.0;
            int iType = 0;
            int gr = 0;
            int opt2 = 0;
            string balanceSql = "";
            int iIgnore = 0;
            int iid = 0;
            // lic stays 0 here. It is written into the Lic column of newly inserted balance and
            // lot rows.
            int lic = 0;
            bool isMinPrice = false;
            bool isLastPrice = false;
            int acc = 0;
            int mode = 0;
            double rowBalance = 0.0;
            double dateBalance = 0.0;
            string expDate2 = "";
            double outQuant = 0.0;
            // cValue multiplies unit prices into the stored purchase price and LastPrice. It is
            // read once from the item and applies to every detail.
            double cValue = 1.0;
            DataTable dataTable = null;
            // This first command is replaced for each detail with a positive MID. The finally
            // block disposes whichever command sqlCommand holds at the end.
            SqlCommand sqlCommand = visModule.DB_SQLConn.CreateCommand();
            Err_Msg = "";
            try
            {
                cValue = item.GetCValue;
                iid = item.GetIID;
                iType = item.GetIType;
                // gr is the sign applied to quantities in the balance updates: +1 for types 20,
                // 23, 32, 34, 38 and 42, and -1 for 21, 22, 33, 39 and 43. Any other type leaves
                // gr, acc and mode at 0 and both price flags false, unless GetItemsInfo changes
                // them.
                switch (iType)
                {
                    case 20:
                    case 42:
                        acc = item.GetCredit;
                        gr = 1;
                        isLastPrice = true;
                        isMinPrice = true;
                        mode = 1;
                        break;
                    case 21:
                        acc = item.GetDebt;
                        gr = -1;
                        isLastPrice = false;
                        isMinPrice = true;
                        mode = 10;
                        break;
                    case 22:
                    case 39:
                    case 43:
                        acc = item.GetDebt;
                        gr = -1;
                        isLastPrice = false;
                        isMinPrice = false;
                        mode = 10;
                        break;
                    case 23:
                        acc = item.GetCredit;
                        gr = 1;
                        isLastPrice = false;
                        isMinPrice = false;
                        mode = 1;
                        break;
                    case 32:
                        acc = item.GetCredit;
                        gr = 1;
                        isLastPrice = false;
                        isMinPrice = false;
                        mode = 1;
                        break;
                    case 33:
                        acc = item.GetDebt;
                        gr = -1;
                        isLastPrice = false;
                        isMinPrice = false;
                        mode = 10;
                        break;
                    case 34:
                        acc = item.GetCredit;
                        gr = 1;
                        isLastPrice = false;
                        isMinPrice = false;
                        mode = 1;
                        break;
                    case 38:
                        acc = item.GetCredit;
                        gr = 1;
                        isLastPrice = false;
                        isMinPrice = false;
                        mode = 1;
                        break;
                }
                // All five derived values are passed by reference, so GetItemsInfo can override
                // whatever the switch chose. Of these, only gr is read again later in this method.
                GetItemsInfo(iType, item.GetDebt, item.GetCredit, ref acc, ref gr, ref isLastPrice, ref isMinPrice, ref mode);
                VisMatMoves visMatMoves = new VisMatMoves();
                i = 0;
                // Details with MID of 0 or less are skipped entirely. They write neither balances
                // nor a movement.
                while (i < item.Details.Count)
                {
                    visMatMoves = item.Details[i];
                    if (visMatMoves.GetMID > 0)
                    {
                        // The statement only names parameters, and no value is bound here. The
                        // values must therefore be supplied where the command is used, in
                        // SaveInvRow. The command runs inside visModule.mySqlTrans, so its row
                        // commits or rolls back with the caller's transaction.
                        sql = "INSERT INTO tblMatMoves ([MID],[INum],[Book],[Quant],[Price],[IType],[Vdate],[IID],[Note],[AID],[WID],[Ord],[Doc],[Unit],[CU],[UID],[Lic],[Dis],[Rate],[Ch],[Mode],[Loc],[Weight],[WeightPrice],[ExpDate],[TaxID],[TaxTotal],[TaxRate],[Opt1],[Opt2],[ProjID],[ProjID1],[OrderID],[DRNoteID],[LPrice],[MPrice],[Tag],[Profit],[Length],[Width],[Height],[Volume],[AIDpurchase],[AIDpurchRet],[AIDsale],[AIDsaleRet],[AIDinv],[AIDcost],[AID1],[AID2],[PropID],[Lread],[Cread],[cOpt2],[Addpcent],[Addtot],[Dispcent],[Distot],[ColorID],[SizeID],[Price1],[Price2],[Price3],[Sal],[Disp],[Acc2],[Vol2],[Per2],[Acc3],[Vol3],[Per3],[MatG],[MKind],[SupID],[DesId],[DesPrice],[Tect],[SalePrice],[PrnReport],[IIgnore],[Expn1],[Expn2],[Expn3],[Expn4],[GUID_Mat],[clsAID],[ExpDate2],[OrderDate],[OrderOrd],[SubCode],[PlanID],[MatAcc],[FDateRent],[TDateRent],[MyNum],[SubCodeID],[Insurance_Pr],[Bonus],[DisLn2],[DisLn3],[Price4],[SuppCode],[TaxRateLn],[Dis2],[ClassTax],[AIDTax],[TermTax],[BranchID])values(@MID,@INum,@Book,@Quant,@Price,@IType,@Vdate,@IID,@Note,@AID,@WID,@Ord,@Doc,@Unit,@CU,@UID,@Lic,@Dis,@Rate,@Ch,@Mode,@Loc,@Weight,@WeightPrice,@ExpDate,@TaxID,@TaxTotal,@TaxRate,@Opt1,@Opt2,@ProjID,@ProjID1,@OrderID,@DRNoteID,@LPrice,@MPrice,@Tag,@Profit,@Length,@Width,@Height,@Volume,@AIDpurchase,@AIDpurchRet,@AIDsale,@AIDsaleRet,@AIDinv,@AIDcost,@AID1,@AID2,@PropID,@Lread,@Cread,@cOpt2,@Addpcent,@Addtot,@Dispcent,@Distot,@ColorID,@SizeID,@Price1,@Price2,@Price3,@Sal,@Disp,@Acc2,@Vol2,@Per2,@Acc3,@Vol3,@Per3,@MatG,@MKind,@SupID,@DesId,@DesPrice,@Tect,@SalePrice,@PrnReport,@IIgnore,@Expn1,@Expn2,@Expn3,@Expn4,@GUID_Mat,@clsAID,@ExpDate2,@OrderDate,@OrderOrd,@SubCode,@PlanID,@MatAcc,@FDateRent,@TDateRent,@MyNum,@SubCodeID,@Insurance_Pr,@Bonus,@DisLn2,@DisLn3,@Price4,@SuppCode,@TaxRateLn,@Dis2,@ClassTax ,@AIDTax ,@TermTax, @BranchID )";
                        sqlCommand = new SqlCommand(sql, visModule.DB_SQLConn, visModule.mySqlTrans);
                        sqlCommand.CommandType = CommandType.Text;
                        mid = visMatMoves.GetMID;
                        opt2 = visMatMoves.GetOpt2;
                        // A detail without a valid expiry date gets today's date written back onto
                        // it. The later IsDate(GetExpDate) tests in the lot branches therefore
                        // check the value set here.
                        if (!IsDate(visMatMoves.GetExpDate))
                            visMatMoves.GetExpDate = DateTime.Now.ToShortDateString();
                        expDate = visMatMoves.GetExpDate;
                        expDate2 = MyNumToDate(visMatMoves.GetExpDate2);
                        cPrice = visMatMoves.GetCPrice;
                        // expDate is fixed to MM/dd/yyyy in the invariant culture for two reasons:
                        // it is spliced into SQL literals, and it is compared with lot dates
                        // formatted the same way. The 31 December fallback instead uses the
                        // current culture's default text.
                        if (IsDate(expDate))
                            expDate = Convert.ToDateTime(expDate).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                        else
                            expDate = Convert.ToString(new DateTime(DateTime.Now.Year, 12, 31));
                        // expDate2 keeps the current culture's default text here. It is parsed
                        // again with Convert.ToDateTime before it is written to a lot row.
                        if (IsDate(expDate2))
                            expDate2 = Convert.ToDateTime(expDate2).ToString();
                        else
                            expDate2 = Convert.ToString(new DateTime(DateTime.Now.Year, 12, 31));
                        quant = visMatMoves.GetQuant;
                        price = visMatMoves.GetPrice;
                        // Copies Rate into Dis on the detail before SaveInvRow receives it.
                        visMatMoves.GetDis = visMatMoves.GetRate;
                        wid = visMatMoves.GetWID;
                        cu = visMatMoves.GetCu;
                        // cu divides the price and multiplies the quantity. A zero or negative cu
                        // counts as 1, so the division never divides by zero or flips the sign.
                        // Example: price 120 with cu 12 gives a unit price of 10, and quant 5
                        // becomes 60.
                        if (cu <= 0.0)
                            cu = 1.0;
                        price /= cu;
                        iIgnore = visMatMoves.GetIIgnore;
                        unitPrice = price;
                        visMatMoves.GetPrice2 = unitPrice;
                        // purchPrice is reset just before the test. Price1 on the detail therefore
                        // becomes unitPrice times cValue whenever the unit price is positive, and
                        // 0 otherwise. Example: unit price 10 with cValue 1.5 stores 15.
                        purchPrice = 0.0;
                        if (purchPrice <= 0.0 && unitPrice > 0.0)
                            purchPrice = unitPrice * cValue;
                        visMatMoves.GetPrice1 = purchPrice;
                        // IID and IType are stamped onto the detail so that SaveInvRow receives
                        // them with the movement.
                        visMatMoves.GetIID = iid;
                        visMatMoves.GetItype = iType;
                        quant *= cu;
                        bonus *= cu;
                        // iDate uses the default DateTime text of the current culture. It is
                        // parsed back with Convert.ToDateTime in the balance statements.
                        iDate = item.GetIDate.ToString();
                        // With IIgnore set, the detail skips the price lookup and both stock-total
                        // updates. purchPrice then keeps unitPrice times cValue, while price2 and
                        // price3 keep whatever the previous detail left, or 0 for the first.
                        if (iIgnore == 0)
                        {
                            dataTable = GetAnyDataTable("Select Price1, Price2, Price3 From tblMatPrices Where (MID= " + mid.ToString() + ")");
                            if (dataTable.Rows.Count >= 1)
                            {
                                // Bit 19 of PropOpt4 selects the detail's CPrice in place of the
                                // stored Price1. A missing tblMatPrices row zeroes all three
                                // prices.
                                purchPrice = !Convert.ToBoolean(visMatMoves.GetPropOpt4 & Convert.ToInt64(Math.Pow(2.0, 19.0))) ? ToDouble(dataTable.Rows[0]["Price1"]) : visMatMoves.GetCPrice;
                                price2 = ToDouble(dataTable.Rows[0]["Price2"]);
                                price3 = ToDouble(dataTable.Rows[0]["Price3"]);
                            }
                            else
                            {
                                purchPrice = 0.0;
                                price2 = 0.0;
                                price3 = 0.0;
                            }
                            // Ed and a positive RetInv_ID each replace the looked-up prices with
                            // the detail's Price01 to Price03. They run after the table lookup, so
                            // they take precedence over it.
                            if (Ed)
                            {
                                purchPrice = visMatMoves.GetPrice01;
                                price2 = visMatMoves.GetPrice02;
                                price3 = visMatMoves.GetPrice03;
                            }
                            if (item.GetRetInv_ID > 0)
                            {
                                purchPrice = visMatMoves.GetPrice01;
                                price2 = visMatMoves.GetPrice02;
                                price3 = visMatMoves.GetPrice03;
                            }
                            if (dataTable != null)
                                dataTable.Clear();
                            // Bit 26 of PropOpt3 overrides purchPrice one last time. It takes the
                            // detail's Price1, which holds unitPrice times cValue from above, or
                            // CPrice when bit 19 of PropOpt4 is set.
                            if (Convert.ToBoolean(visMatMoves.GetPropOpt3 & Convert.ToInt64(Math.Pow(2.0, 26.0))))
                                purchPrice = !Convert.ToBoolean(visMatMoves.GetPropOpt4 & Convert.ToInt64(Math.Pow(2.0, 19.0))) ? visMatMoves.GetPrice1 : visMatMoves.GetCPrice;
                            // Only when the item's date text is empty does the detail's Vdate
                            // stand in. Either value must parse as a date for the balance
                            // statements below.
                            if (iDate == "")
                                iDate = visMatMoves.GetVdate;
                            // Details whose MatKind is 11 skip both stock-total updates.
                            if (visMatMoves.GetMatKind != 11)
                            {
                                // Unless bit 21 of Opt2 is set, the material's overall Balance
                                // moves by quant times gr. Example: 60 units on a type with gr -1
                                // subtracts 60.
                                if (ToInt32(opt2 & Convert.ToInt64(Math.Pow(2.0, 21.0))) == 0)
                                    SaveAnyDataTable("UPDATE tblMats SET [Balance]=[Balance]+" + (quant * gr).ToString(CultureInfo.InvariantCulture) + " Where (MID= " + mid.ToString() + ")");
                                balanceSql = "";
                                // One batch handles the MID and WID balance row. If the row is
                                // missing, it is inserted with the signed quantity as both Balance
                                // and LastQuant. Otherwise the batch adds to Balance and
                                // overwrites LastQuant, LastDate and LastPrice. LastPrice is the
                                // unit price times cValue, not the purchase price chosen above.
                                balanceSql = "IF Not Exists (Select MID,WID From tblMatBalance Where (MID= " + mid.ToString() + ") AND (WID= " + wid.ToString() + "))";
                                balanceSql = balanceSql + "INSERT INTO tblMatBalance (MID,WID,Balance,FBalance,ExpDate,Ord,LastQuant,LastDate,LastPrice,Lic)VALUES(" + mid.ToString() + "," + wid.ToString() + "," + (quant * gr).ToString(CultureInfo.InvariantCulture) + "," + 0.ToString() + ",'" + Convert.ToDateTime(iDate).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'," + 1.ToString() + "," + (quant * gr).ToString(CultureInfo.InvariantCulture) + ",'" + Convert.ToDateTime(iDate).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'," + (price * cValue).ToString(CultureInfo.InvariantCulture) + "," + lic.ToString() + ")";
                                balanceSql += "ELSE ";
                                balanceSql = balanceSql + "UPDATE tblMatBalance SET [Balance]=[Balance]+" + (quant * gr).ToString(CultureInfo.InvariantCulture) + ",[LastQuant]=" + (quant * gr).ToString(CultureInfo.InvariantCulture) + ",[LastDate]='" + Convert.ToDateTime(iDate).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "',[LastPrice]=" + (price * cValue).ToString(CultureInfo.InvariantCulture) + " Where (MID =" + mid.ToString() + ")AND(WID =" + wid.ToString() + ")";
                                SaveAnyDataTable(balanceSql);
                            }
                        }
                        // Bit 4 of Opt2 turns on per-expiry lot tracking in tblMatExpBalance.
                        // Without it, the detail goes straight to SaveInvRow.
                        if (Convert.ToBoolean(opt2 & Convert.ToInt64(Math.Pow(2.0, 4.0))))
                        {
                            // Only the listed types have a case. For any other type with lot
                            // tracking on, SaveInvRow is not reached for this detail.
                            switch (iType)
                            {
                                case 20:
                                case 23:
                                case 32:
                                case 34:
                                case 42:
                                    // Incoming types add quant to the lot that matches MID, WID
                                    // and expDate. SaveInvRow then runs once, whatever the lot
                                    // outcome, and also when IIgnore is set.
                                    if (IsDate(visMatMoves.GetExpDate))
                                    {
                                        sql = " Where (MID = " + mid.ToString() + ") And (WID = " + wid.ToString() + ") And (ExpDate = '" + expDate + "');";
                                        if (iIgnore == 0)
                                        {
                                            dataTable = GetAnyDataTable("Select * From tblMatExpBalance " + sql);
                                            // If there is no lot yet, a Tp 1 lot is inserted with
                                            // BIn equal to quant, priced at CPrice when that is
                                            // positive and otherwise at the unit price. If a lot
                                            // exists and the first one's Tp is not 0, every row
                                            // for that date gets quant added to BIn and its Price
                                            // and SalePrice overwritten.
                                            if (dataTable.Rows.Count <= 0)
                                            {
                                                SaveAnyDataTable("INSERT INTO tblMatExpBalance(Tp,Lic,MID,WID,ExpDate,FExpDate,BIn,Price,SalePrice,ExpDate2)values(" + 1.ToString() + "," + lic.ToString() + "," + mid.ToString() + "," + wid.ToString() + ",'" + expDate + "','" + expDate + "'," + quant.ToString(CultureInfo.InvariantCulture) + "," + (cPrice <= 0.0 ? price : cPrice).ToString(CultureInfo.InvariantCulture) + "," + visMatMoves.GetSalePrice.ToString(CultureInfo.InvariantCulture) + ",'" + Convert.ToDateTime(expDate2).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "')");
                                                if (dataTable != null)
                                                    dataTable.Clear();
                                            }
                                            else if (ToInt32(dataTable.Rows[0]["Tp"]) == 0)
                                            {
                                                // When the first matching lot has Tp 0, a Tp 1 lot
                                                // for the same date is looked up and then created or
                                                // increased. The Tp 0 row's BIn stays as it is.
                                                sql = " Where (MID = " + mid.ToString() + ") And (WID = " + wid.ToString() + ") And (ExpDate = '" + expDate + "') And (Tp = " + 1.ToString() + ");";
                                                dataTable = GetAnyDataTable("Select * From tblMatExpBalance " + sql);
                                                if (dataTable.Rows.Count <= 0)
                                                {
                                                    SaveAnyDataTable("INSERT INTO tblMatExpBalance(Tp,Lic,MID,WID,ExpDate,FExpDate,BIn,Price,SalePrice,ExpDate2)values(" + 1.ToString() + "," + lic.ToString() + "," + mid.ToString() + "," + wid.ToString() + ",'" + expDate + "','" + expDate + "'," + quant.ToString(CultureInfo.InvariantCulture) + "," + (cPrice <= 0.0 ? price : cPrice).ToString(CultureInfo.InvariantCulture) + "," + visMatMoves.GetSalePrice.ToString(CultureInfo.InvariantCulture) + ",'" + Convert.ToDateTime(expDate2).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "')");
                                                    if (dataTable != null)
                                                        dataTable.Clear();
                                                }
                                                else
                                                    SaveAnyDataTable("UPDATE tblMatExpBalance SET [BIn]=[BIn]+" + quant.ToString(CultureInfo.InvariantCulture) + ",[Price]=" + (cPrice <= 0.0 ? price : cPrice).ToString(CultureInfo.InvariantCulture) + ",[SalePrice]=" + visMatMoves.GetSalePrice.ToString(CultureInfo.InvariantCulture) + sql);
                                            }
                                            else
                                                SaveAnyDataTable("UPDATE tblMatExpBalance SET [BIn]=[BIn]+" + quant.ToString(CultureInfo.InvariantCulture) + ",[Price]=" + (cPrice <= 0.0 ? price : cPrice).ToString(CultureInfo.InvariantCulture) + ",[SalePrice]=" + visMatMoves.GetSalePrice.ToString(CultureInfo.InvariantCulture) + sql);
                                        }
                                    }
                                    this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, price2, price3, ref Err_Msg);
                                    break;
                                case 21:
                                case 22:
                                case 33:
                                case 35:
                                case 43:
                                    // Outgoing types draw outQuant from the lots. The lots are
                                    // read oldest expiry first when the detail has no valid date,
                                    // and newest first when it has one.
                                    outQuant = quant + bonus;
                                    dateBalance = 0.0;
                                    dataTable = !IsDate(visMatMoves.GetExpDate) ? GetAnyDataTable("SELECT * From tblMatExpBalance Where ((MID = " + mid.ToString() + ") And (WID = " + wid.ToString() + ")) ORDER BY tblMatExpBalance.ExpDate;") : GetAnyDataTable("SELECT * From tblMatExpBalance Where ((MID = " + mid.ToString() + ") And (WID = " + wid.ToString() + ")) ORDER BY tblMatExpBalance.ExpDate Desc;");
                                    // dateBalance is what remains in the lot whose date equals
                                    // expDate, taken as the absolute difference of BIn and BOut.
                                    // It stays 0 when no lot matches.
                                    if (IsDate(visMatMoves.GetExpDate) && dataTable.Rows.Count >= 1)
                                    {
                                        foreach (DataRow row in dataTable.Rows)
                                        {
                                            if (expDate == Convert.ToDateTime(row["ExpDate"]).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture))
                                            {
                                                dateBalance = Math.Abs(ToDouble(row["BIn"]) - ToDouble(row["BOut"]));
                                                break;
                                            }
                                        }
                                    }
                                    // If no lot rows exist at all, the detail is saved without
                                    // touching tblMatExpBalance.
                                    if (dataTable.Rows.Count >= 1)
                                    {
                                        // If the matching lot covers the whole quantity, only its
                                        // BOut grows. Whether BOut is added to or set outright
                                        // depends on the BOut of the first row in the ordered
                                        // result.
                                        if (outQuant <= dateBalance)
                                        {
                                            if (iIgnore == 0)
                                                SaveAnyDataTable(!(dataTable.Rows[0]["BOut"] is DBNull) ? "UPDATE tblMatExpBalance SET [BOut]=[BOut]+" + outQuant.ToString(CultureInfo.InvariantCulture) + " Where (MID = " + mid.ToString() + ") And (WID = " + wid.ToString() + ")And (ExpDate = '" + expDate + "')" : "UPDATE tblMatExpBalance SET [BOut]=" + outQuant.ToString(CultureInfo.InvariantCulture) + " Where (MID = " + mid.ToString() + ") And (WID = " + wid.ToString() + ")And (ExpDate = '" + expDate + "')");
                                            this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, price2, price3, ref Err_Msg);
                                        }
                                        else
                                        {
                                            // Otherwise the lots are drained in query order.
                                            // Example: outQuant 10 against lots holding 4, 3 and 8
                                            // takes the first two whole, then 3 from the third,
                                            // with one SaveInvRow call at that point. expDate is
                                            // overwritten with each visited lot's date, including
                                            // lots that are empty.
                                            foreach (DataRow row in dataTable.Rows)
                                            {
                                                rowBalance = Math.Abs(ToDouble(row["BIn"]) - ToDouble(row["BOut"]));
                                                expDate = Convert.ToDateTime(row["ExpDate"]).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                if (rowBalance > 0.0)
                                                {
                                                    // A lot smaller than the remainder is emptied, and
                                                    // the loop moves on without saving a movement. With
                                                    // IIgnore set, nothing is written here and outQuant
                                                    // is not reduced.
                                                    if (outQuant > rowBalance)
                                                    {
                                                        if (iIgnore == 0)
                                                        {
                                                            SaveAnyDataTable(!(row["BOut"] is DBNull) ? "UPDATE tblMatExpBalance SET [BOut]=[BOut] +" + rowBalance.ToString(CultureInfo.InvariantCulture) + " Where ((MID = " + mid.ToString() + ") And (WID = " + wid.ToString() + ")And (ExpDate = '" + expDate + "'))" : "UPDATE tblMatExpBalance SET [BOut]=" + rowBalance.ToString(CultureInfo.InvariantCulture) + " Where ((MID = " + mid.ToString() + ") And (WID = " + wid.ToString() + ")And (ExpDate = '" + expDate + "'))");
                                                            outQuant -= rowBalance;
                                                        }
                                                        continue;
                                                    }
                                                    else if (iIgnore == 0)
                                                        SaveAnyDataTable(!(row["BOut"] is DBNull) ? "UPDATE tblMatExpBalance SET [BOut]=[BOut] +" + outQuant.ToString(CultureInfo.InvariantCulture) + " Where ((MID = " + mid.ToString() + ") And (WID = " + wid.ToString() + ")And (ExpDate = '" + expDate + "'))" : "UPDATE tblMatExpBalance SET [BOut]=" + outQuant.ToString(CultureInfo.InvariantCulture) + " Where ((MID = " + mid.ToString() + ") And (WID = " + wid.ToString() + ")And (ExpDate = '" + expDate + "'))");
                                                    // Reaching this line means this lot covers the
                                                    // remainder. The test below therefore always holds,
                                                    // and the loop ends after one SaveInvRow call.
                                                    this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, price2, price3, ref Err_Msg);
                                                    if (outQuant <= rowBalance)
                                                    {
                                                        outQuant = 0.0;
                                                        break;
                                                    }
                                                }
                                            }
                                            // Any quantity still left after all lots is booked
                                            // against expDate, which now holds the date of the
                                            // last lot visited. If no row exists for that date, a
                                            // new Tp 2 row is created carrying the remainder in
                                            // BIn; otherwise the remainder is added to BOut.
                                            // Example: lots of 4 and 3 against 10 leave 3 here.
                                            if (outQuant > 0.0)
                                            {
                                                if (dataTable != null)
                                                    dataTable.Clear();
                                                sql = " Where (MID = " + mid.ToString() + ") And (WID = " + wid.ToString() + ") And (ExpDate = '" + expDate + "');";
                                                dataTable = GetAnyDataTable("Select * From tblMatExpBalance " + sql);
                                                if (dataTable.Rows.Count <= 0)
                                                {
                                                    SaveAnyDataTable("INSERT INTO tblMatExpBalance(Tp,MID,WID,ExpDate,FExpDate,BIn,Price,SalePrice,ExpDate2)values(" + 2.ToString() + "," + mid.ToString() + "," + wid.ToString() + ",'" + expDate + "','" + expDate + "'," + outQuant.ToString(CultureInfo.InvariantCulture) + "," + (cPrice <= 0.0 ? price : cPrice).ToString(CultureInfo.InvariantCulture) + "," + visMatMoves.GetSalePrice.ToString(CultureInfo.InvariantCulture) + ",'" + Convert.ToDateTime(expDate2).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "')");
                                                    if (dataTable != null)
                                                        dataTable.Clear();
                                                }
                                                else
                                                    SaveAnyDataTable("UPDATE tblMatExpBalance SET [BOut]=[BOut]+" + outQuant.ToString(CultureInfo.InvariantCulture) + " " + sql);
                                                this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, price2, price3, ref Err_Msg);
                                            }
                                        }
                                    }
                                    else
                                        this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, price2, price3, ref Err_Msg);
                                    break;
                            }
                        }
                        else
                        {
                            this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, price2, price3, ref Err_Msg);
                        }
                    }
                    i++;
                }
                // true is returned once every detail has been handled. Messages that SaveInvRow
                // places in Err_Msg do not change this result.
                return true;
            }
            catch (Exception ex)
            {
                // i here is the index of the detail being processed, not a source line. This
                // method does not roll back writes already issued on the shared transaction; that
                // is left to the caller.
                Err_Msg = ex.Message + " :Line" + i.ToString();
                return false;
            }
            finally
            {
                // Disposes only the command sqlCommand holds at this point. That is the one built
                // for the last detail with a positive MID, or the initial CreateCommand result if
                // no detail had one.
                sqlCommand.Dispose();
            }
        }
    }
}
