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
        private bool AddItemsToMovesSQL(
            VisInvoiceInfo item,
            bool Ed,
            int Debt,
            ref string Err_Msg)
        {
            int num1 = 0;
            string s = null;
            string str1;
            string str2;
            double cpRice;
            double num2;
            double num3;
            double num4;
            double num6 = 0.0;
            double purchPrice = 0.0;
            double num8 = 0.0;
            double num9 = 0.0;
            int num10 = 0;
            double num11;
            double num12 = 0.0;
            int num13 = 0;
            int num14 = 0;
            int num15 = 0;
            string str3 = "";
            int num17 = 0;
            int num18 = 0;
            int num19 = 0;
            bool inVoice = false;
            bool flag1 = false;
            int num22 = 0;
            int num23 = 0;
            double num24 = 0.0;
            double num25 = 0.0;
            string str4 = "";
            double num27 = 0.0;
            double num28 = 1.0;
            DataTable dataTable = null;
            SqlCommand sqlCommand = visModule.DB_SQLConn.CreateCommand();
            Err_Msg = "";
            try
            {
                num28 = item.GetCValue;
                num18 = item.GetIID;
                num13 = item.GetIType;
                switch (num13)
                {
                    case 20:
                    case 42:
                        num22 = item.GetCredit;
                        num14 = 1;
                        flag1 = true;
                        inVoice = true;
                        num23 = 1;
                        break;
                    case 21:
                        num22 = item.GetDebt;
                        num14 = -1;
                        flag1 = false;
                        inVoice = true;
                        num23 = 10;
                        break;
                    case 22:
                    case 39:
                    case 43:
                        num22 = item.GetDebt;
                        num14 = -1;
                        flag1 = false;
                        inVoice = false;
                        num23 = 10;
                        break;
                    case 23:
                        num22 = item.GetCredit;
                        num14 = 1;
                        flag1 = false;
                        inVoice = false;
                        num23 = 1;
                        break;
                    case 32:
                        num22 = item.GetCredit;
                        num14 = 1;
                        flag1 = false;
                        inVoice = false;
                        num23 = 1;
                        break;
                    case 33:
                        num22 = item.GetDebt;
                        num14 = -1;
                        flag1 = false;
                        inVoice = false;
                        num23 = 10;
                        break;
                    case 34:
                        num22 = item.GetCredit;
                        num14 = 1;
                        flag1 = false;
                        inVoice = false;
                        num23 = 1;
                        break;
                    case 38:
                        num22 = item.GetCredit;
                        num14 = 1;
                        flag1 = false;
                        inVoice = false;
                        num23 = 1;
                        break;
                }
                GetItemsInfo(num13, item.GetDebt, item.GetCredit, ref num22, ref num14, ref flag1, ref inVoice, ref num23);
                VisMatMoves visMatMoves = new VisMatMoves();
                num1 = 0;
                while (num1 < item.Details.Count)
                {
                    visMatMoves = item.Details[num1];
                    if (visMatMoves.GetMID > 0)
                    {
                        s = "INSERT INTO tblMatMoves ([MID],[INum],[Book],[Quant],[Price],[IType],[Vdate],[IID],[Note],[AID],[WID],[Ord],[Doc],[Unit],[CU],[UID],[Lic],[Dis],[Rate],[Ch],[Mode],[Loc],[Weight],[WeightPrice],[ExpDate],[TaxID],[TaxTotal],[TaxRate],[Opt1],[Opt2],[ProjID],[ProjID1],[OrderID],[DRNoteID],[LPrice],[MPrice],[Tag],[Profit],[Length],[Width],[Height],[Volume],[AIDpurchase],[AIDpurchRet],[AIDsale],[AIDsaleRet],[AIDinv],[AIDcost],[AID1],[AID2],[PropID],[Lread],[Cread],[cOpt2],[Addpcent],[Addtot],[Dispcent],[Distot],[ColorID],[SizeID],[Price1],[Price2],[Price3],[Sal],[Disp],[Acc2],[Vol2],[Per2],[Acc3],[Vol3],[Per3],[MatG],[MKind],[SupID],[DesId],[DesPrice],[Tect],[SalePrice],[PrnReport],[IIgnore],[Expn1],[Expn2],[Expn3],[Expn4],[GUID_Mat],[clsAID],[ExpDate2],[OrderDate],[OrderOrd],[SubCode],[PlanID],[MatAcc],[FDateRent],[TDateRent],[MyNum],[SubCodeID],[Insurance_Pr],[Bonus],[DisLn2],[DisLn3],[Price4],[SuppCode],[TaxRateLn],[Dis2],[ClassTax],[AIDTax],[TermTax],[BranchID])values(@MID,@INum,@Book,@Quant,@Price,@IType,@Vdate,@IID,@Note,@AID,@WID,@Ord,@Doc,@Unit,@CU,@UID,@Lic,@Dis,@Rate,@Ch,@Mode,@Loc,@Weight,@WeightPrice,@ExpDate,@TaxID,@TaxTotal,@TaxRate,@Opt1,@Opt2,@ProjID,@ProjID1,@OrderID,@DRNoteID,@LPrice,@MPrice,@Tag,@Profit,@Length,@Width,@Height,@Volume,@AIDpurchase,@AIDpurchRet,@AIDsale,@AIDsaleRet,@AIDinv,@AIDcost,@AID1,@AID2,@PropID,@Lread,@Cread,@cOpt2,@Addpcent,@Addtot,@Dispcent,@Distot,@ColorID,@SizeID,@Price1,@Price2,@Price3,@Sal,@Disp,@Acc2,@Vol2,@Per2,@Acc3,@Vol3,@Per3,@MatG,@MKind,@SupID,@DesId,@DesPrice,@Tect,@SalePrice,@PrnReport,@IIgnore,@Expn1,@Expn2,@Expn3,@Expn4,@GUID_Mat,@clsAID,@ExpDate2,@OrderDate,@OrderOrd,@SubCode,@PlanID,@MatAcc,@FDateRent,@TDateRent,@MyNum,@SubCodeID,@Insurance_Pr,@Bonus,@DisLn2,@DisLn3,@Price4,@SuppCode,@TaxRateLn,@Dis2,@ClassTax ,@AIDTax ,@TermTax, @BranchID )";
                        sqlCommand = new SqlCommand(s, visModule.DB_SQLConn, visModule.mySqlTrans);
                        sqlCommand.CommandType = CommandType.Text;
                        num10 = visMatMoves.GetMID;
                        num15 = visMatMoves.GetOpt2;
                        if (!IsDate(visMatMoves.GetExpDate))
                            visMatMoves.GetExpDate = DateTime.Now.ToShortDateString();
                        str2 = visMatMoves.GetExpDate;
                        str4 = MyNumToDate(visMatMoves.GetExpDate2);
                        cpRice = visMatMoves.GetCPrice;
                        if (IsDate(str2))
                            str2 = Convert.ToDateTime((object)str2).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                        else
                            str2 = Convert.ToString(new DateTime(DateTime.Now.Year, 12, 31));
                        if (IsDate(str4))
                            str4 = Convert.ToDateTime((object)str4).ToString();
                        else
                            str4 = Convert.ToString(new DateTime(DateTime.Now.Year, 12, 31));
                        num2 = visMatMoves.GetQuant;
                        num3 = visMatMoves.GetPrice;
                        visMatMoves.GetDis = visMatMoves.GetRate;
                        num4 = visMatMoves.GetWID;
                        num11 = visMatMoves.GetCu;
                        if (num11 <= 0.0)
                            num11 = 1.0;
                        num3 /= num11;
                        num17 = visMatMoves.GetIIgnore;
                        num12 = num3;
                        visMatMoves.GetPrice2 = num12;
                        purchPrice = 0.0;
                        if (purchPrice <= 0.0 && num12 > 0.0)
                            purchPrice = num12 * num28;
                        visMatMoves.GetPrice1 = purchPrice;
                        visMatMoves.GetIID = num18;
                        visMatMoves.GetItype = num13;
                        num2 *= num11;
                        num6 *= num11;
                        str1 = item.GetIDate.ToString();
                        if (num17 == 0)
                        {
                            dataTable = GetAnyDataTable("Select Price1, Price2, Price3 From tblMatPrices Where (MID= " + num10.ToString() + ")");
                            if (dataTable.Rows.Count >= 1)
                            {
                                purchPrice = !Convert.ToBoolean(visMatMoves.GetPropOpt4 & Convert.ToInt64(Math.Pow(2.0, 19.0))) ? ToDouble(dataTable.Rows[0]["Price1"]) : visMatMoves.GetCPrice;
                                num8 = ToDouble(dataTable.Rows[0]["Price2"]);
                                num9 = ToDouble(dataTable.Rows[0]["Price3"]);
                            }
                            else
                            {
                                purchPrice = 0.0;
                                num8 = 0.0;
                                num9 = 0.0;
                            }
                            if (Ed)
                            {
                                purchPrice = visMatMoves.GetPrice01;
                                num8 = visMatMoves.GetPrice02;
                                num9 = visMatMoves.GetPrice03;
                            }
                            if (item.GetRetInv_ID > 0)
                            {
                                purchPrice = visMatMoves.GetPrice01;
                                num8 = visMatMoves.GetPrice02;
                                num9 = visMatMoves.GetPrice03;
                            }
                            if (dataTable != null)
                                dataTable.Clear();
                            if (Convert.ToBoolean(visMatMoves.GetPropOpt3 & Convert.ToInt64(Math.Pow(2.0, 26.0))))
                                purchPrice = !Convert.ToBoolean(visMatMoves.GetPropOpt4 & Convert.ToInt64(Math.Pow(2.0, 19.0))) ? visMatMoves.GetPrice1 : visMatMoves.GetCPrice;
                            if (str1 == "")
                                str1 = visMatMoves.GetVdate;
                            if (visMatMoves.GetMatKind != 11)
                            {
                                if (ToInt32(num15 & Convert.ToInt64(Math.Pow(2.0, 21.0))) == 0)
                                    SaveAnyDataTable("UPDATE tblMats SET [Balance]=[Balance]+" + (num2 * num14).ToString(CultureInfo.InvariantCulture) + " Where (MID= " + num10.ToString() + ")");
                                str3 = "";
                                str3 = "IF Not Exists (Select MID,WID From tblMatBalance Where (MID= " + num10.ToString() + ") AND (WID= " + num4.ToString() + "))";
                                str3 = str3 + "INSERT INTO tblMatBalance (MID,WID,Balance,FBalance,ExpDate,Ord,LastQuant,LastDate,LastPrice,Lic)VALUES(" + num10.ToString() + "," + num4.ToString() + "," + (num2 * num14).ToString(CultureInfo.InvariantCulture) + "," + 0.ToString() + ",'" + Convert.ToDateTime((object)str1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'," + 1.ToString() + "," + (num2 * num14).ToString(CultureInfo.InvariantCulture) + ",'" + Convert.ToDateTime((object)str1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'," + (num3 * num28).ToString(CultureInfo.InvariantCulture) + "," + num19.ToString() + ")";
                                str3 += "ELSE ";
                                str3 = str3 + "UPDATE tblMatBalance SET [Balance]=[Balance]+" + (num2 * num14).ToString(CultureInfo.InvariantCulture) + ",[LastQuant]=" + (num2 * num14).ToString(CultureInfo.InvariantCulture) + ",[LastDate]='" + Convert.ToDateTime((object)str1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "',[LastPrice]=" + (num3 * num28).ToString(CultureInfo.InvariantCulture) + " Where (MID =" + num10.ToString() + ")AND(WID =" + num4.ToString() + ")";
                                SaveAnyDataTable(str3);
                            }
                        }
                        if (Convert.ToBoolean(num15 & Convert.ToInt64(Math.Pow(2.0, 4.0))))
                        {
                            switch (num13)
                            {
                                case 20:
                                case 23:
                                case 32:
                                case 34:
                                case 42:
                                    if (IsDate(visMatMoves.GetExpDate))
                                    {
                                        s = " Where (MID = " + num10.ToString() + ") And (WID = " + num4.ToString() + ") And (ExpDate = '" + str2 + "');";
                                        if (num17 == 0)
                                        {
                                            dataTable = GetAnyDataTable("Select * From tblMatExpBalance " + s);
                                            if (dataTable.Rows.Count <= 0)
                                            {
                                                SaveAnyDataTable("INSERT INTO tblMatExpBalance(Tp,Lic,MID,WID,ExpDate,FExpDate,BIn,Price,SalePrice,ExpDate2)values(" + 1.ToString() + "," + num19.ToString() + "," + num10.ToString() + "," + num4.ToString() + ",'" + str2 + "','" + str2 + "'," + num2.ToString(CultureInfo.InvariantCulture) + "," + (cpRice <= 0.0 ? num3 : cpRice).ToString(CultureInfo.InvariantCulture) + "," + visMatMoves.GetSalePrice.ToString(CultureInfo.InvariantCulture) + ",'" + Convert.ToDateTime((object)str4).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "')");
                                                if (dataTable != null)
                                                    dataTable.Clear();
                                            }
                                            else if (ToInt32(dataTable.Rows[0]["Tp"]) == 0)
                                            {
                                                s = " Where (MID = " + num10.ToString() + ") And (WID = " + num4.ToString() + ") And (ExpDate = '" + str2 + "') And (Tp = " + 1.ToString() + ");";
                                                dataTable = GetAnyDataTable("Select * From tblMatExpBalance " + s);
                                                if (dataTable.Rows.Count <= 0)
                                                {
                                                    SaveAnyDataTable("INSERT INTO tblMatExpBalance(Tp,Lic,MID,WID,ExpDate,FExpDate,BIn,Price,SalePrice,ExpDate2)values(" + 1.ToString() + "," + num19.ToString() + "," + num10.ToString() + "," + num4.ToString() + ",'" + str2 + "','" + str2 + "'," + num2.ToString(CultureInfo.InvariantCulture) + "," + (cpRice <= 0.0 ? num3 : cpRice).ToString(CultureInfo.InvariantCulture) + "," + visMatMoves.GetSalePrice.ToString(CultureInfo.InvariantCulture) + ",'" + Convert.ToDateTime((object)str4).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "')");
                                                    if (dataTable != null)
                                                        dataTable.Clear();
                                                }
                                                else
                                                    SaveAnyDataTable("UPDATE tblMatExpBalance SET [BIn]=[BIn]+" + num2.ToString(CultureInfo.InvariantCulture) + ",[Price]=" + (cpRice <= 0.0 ? num3 : cpRice).ToString(CultureInfo.InvariantCulture) + ",[SalePrice]=" + visMatMoves.GetSalePrice.ToString(CultureInfo.InvariantCulture) + s);
                                            }
                                            else
                                                SaveAnyDataTable("UPDATE tblMatExpBalance SET [BIn]=[BIn]+" + num2.ToString(CultureInfo.InvariantCulture) + ",[Price]=" + (cpRice <= 0.0 ? num3 : cpRice).ToString(CultureInfo.InvariantCulture) + ",[SalePrice]=" + visMatMoves.GetSalePrice.ToString(CultureInfo.InvariantCulture) + s);
                                        }
                                    }
                                    this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, num8, num9, ref Err_Msg);
                                    break;
                                case 21:
                                case 22:
                                case 33:
                                case 35:
                                case 43:
                                    num27 = num2 + num6;
                                    num25 = 0.0;
                                    dataTable = !IsDate(visMatMoves.GetExpDate) ? GetAnyDataTable("SELECT * From tblMatExpBalance Where ((MID = " + num10.ToString() + ") And (WID = " + num4.ToString() + ")) ORDER BY tblMatExpBalance.ExpDate;") : GetAnyDataTable("SELECT * From tblMatExpBalance Where ((MID = " + num10.ToString() + ") And (WID = " + num4.ToString() + ")) ORDER BY tblMatExpBalance.ExpDate Desc;");
                                    if (IsDate(visMatMoves.GetExpDate) && dataTable.Rows.Count >= 1)
                                    {
                                        foreach (DataRow row in dataTable.Rows)
                                        {
                                            if (str2 == Convert.ToDateTime(row["ExpDate"]).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture))
                                            {
                                                num25 = Math.Abs(ToDouble(row["BIn"]) - ToDouble(row["BOut"]));
                                                break;
                                            }
                                        }
                                    }
                                    if (dataTable.Rows.Count >= 1)
                                    {
                                        if (num27 <= num25)
                                        {
                                            if (num17 == 0)
                                                SaveAnyDataTable(!(dataTable.Rows[0]["BOut"] is DBNull) ? "UPDATE tblMatExpBalance SET [BOut]=[BOut]+" + num27.ToString(CultureInfo.InvariantCulture) + " Where (MID = " + num10.ToString() + ") And (WID = " + num4.ToString() + ")And (ExpDate = '" + str2 + "')" : "UPDATE tblMatExpBalance SET [BOut]=" + num27.ToString(CultureInfo.InvariantCulture) + " Where (MID = " + num10.ToString() + ") And (WID = " + num4.ToString() + ")And (ExpDate = '" + str2 + "')");
                                            this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, num8, num9, ref Err_Msg);
                                        }
                                        else
                                        {
                                            foreach (DataRow row in dataTable.Rows)
                                            {
                                                num24 = Math.Abs(ToDouble(row["BIn"]) - ToDouble(row["BOut"]));
                                                str2 = Convert.ToDateTime(row["ExpDate"]).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                if (num24 > 0.0)
                                                {
                                                    if (num27 > num24)
                                                    {
                                                        if (num17 == 0)
                                                        {
                                                            SaveAnyDataTable(!(row["BOut"] is DBNull) ? "UPDATE tblMatExpBalance SET [BOut]=[BOut] +" + num24.ToString(CultureInfo.InvariantCulture) + " Where ((MID = " + num10.ToString() + ") And (WID = " + num4.ToString() + ")And (ExpDate = '" + str2 + "'))" : "UPDATE tblMatExpBalance SET [BOut]=" + num24.ToString(CultureInfo.InvariantCulture) + " Where ((MID = " + num10.ToString() + ") And (WID = " + num4.ToString() + ")And (ExpDate = '" + str2 + "'))");
                                                            num27 -= num24;
                                                        }
                                                        continue;
                                                    }
                                                    else if (num17 == 0)
                                                        SaveAnyDataTable(!(row["BOut"] is DBNull) ? "UPDATE tblMatExpBalance SET [BOut]=[BOut] +" + num27.ToString(CultureInfo.InvariantCulture) + " Where ((MID = " + num10.ToString() + ") And (WID = " + num4.ToString() + ")And (ExpDate = '" + str2 + "'))" : "UPDATE tblMatExpBalance SET [BOut]=" + num27.ToString(CultureInfo.InvariantCulture) + " Where ((MID = " + num10.ToString() + ") And (WID = " + num4.ToString() + ")And (ExpDate = '" + str2 + "'))");
                                                    this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, num8, num9, ref Err_Msg);
                                                    if (num27 <= num24)
                                                    {
                                                        num27 = 0.0;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (num27 > 0.0)
                                            {
                                                if (dataTable != null)
                                                    dataTable.Clear();
                                                s = " Where (MID = " + num10.ToString() + ") And (WID = " + num4.ToString() + ") And (ExpDate = '" + str2 + "');";
                                                dataTable = GetAnyDataTable("Select * From tblMatExpBalance " + s);
                                                if (dataTable.Rows.Count <= 0)
                                                {
                                                    SaveAnyDataTable("INSERT INTO tblMatExpBalance(Tp,MID,WID,ExpDate,FExpDate,BIn,Price,SalePrice,ExpDate2)values(" + 2.ToString() + "," + num10.ToString() + "," + num4.ToString() + ",'" + str2 + "','" + str2 + "'," + num27.ToString(CultureInfo.InvariantCulture) + "," + (cpRice <= 0.0 ? num3 : cpRice).ToString(CultureInfo.InvariantCulture) + "," + visMatMoves.GetSalePrice.ToString(CultureInfo.InvariantCulture) + ",'" + Convert.ToDateTime((object)str4).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "')");
                                                    if (dataTable != null)
                                                        dataTable.Clear();
                                                }
                                                else
                                                    SaveAnyDataTable("UPDATE tblMatExpBalance SET [BOut]=[BOut]+" + num27.ToString(CultureInfo.InvariantCulture) + " " + s);
                                                this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, num8, num9, ref Err_Msg);
                                            }
                                        }
                                    }
                                    else
                                        this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, num8, num9, ref Err_Msg);
                                    break;
                            }
                        }
                        else
                        {
                            this.SaveInvRow(sqlCommand, item, visMatMoves, Ed, purchPrice, num8, num9, ref Err_Msg);
                        }
                    }
                    checked { ++num1; }
                }
                return true;
            }
            catch (Exception ex)
            {
                Err_Msg = ex.Message + " :Line" + num1.ToString();
                return false;
            }
            finally
            {
                sqlCommand.Dispose();
            }
        }
    }
}
