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
        public visDbase()
        {
        }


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


        public static bool Db_Connect(string constr)
        {
            try
            {
                visModule.Db_IsConnection = false;

                if (visModule.DB_SQLConn.State == ConnectionState.Closed)
                {
                    visModule.DB_SQLConn = new SqlConnection(constr); ;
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


        public static DataTable GetAnyDataTable2(string constr0, string sql0)
        {
            DataTable dt = null;

            if (sql0 == "")
            {
                return null;
            }

            string sql = sql0;
            try
            {
                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand(sql, visModule.DB_SQLConn))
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

        public static DataTable GetAnyDataTable(string constr, string sql0)
        {
            DataTable dt = null;

            if (sql0 == "")
            {
                return null;
            }

            string sql = sql0;
            try
            {
                DataTable dataTable = new DataTable();
                using (SqlConnection connection = new SqlConnection(constr))
                {

                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = command;
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    dt = ds.Tables[0];
                }
                return dt;
            }
            catch (Exception )
            {
                return dt;
            }
        }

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

        public static DataTable GetData(string conn, string sql)
        {
            DataTable dataTable = new DataTable();
            DataTable dataTable1 = new DataTable();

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

        public static void SaveAnyDataTable(string sql0)
        {
            if (sql0 == "")
            {
                return;
            }

            string sql = sql0;

            try
            {
                SqlCommand cmd = new SqlCommand(sql, visModule.DB_SQLConn, visModule.mySqlTrans);
                cmd.ExecuteNonQuery();

            }
            catch (Exception )
            {

            }

        }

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

        private static int ToInt32(object value)
        {
            double retVal = 0;
            string num = "";

            try
            {
                if (value is bool)
                {
                    if (Convert.ToBoolean(value)) { value = 1; }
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
                return Convert.ToInt32(retVal);
            }
            catch
            {
                return 0;
            }
        }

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

        private static string MyNumToDate(int pp)
        {

            try
            {
                if (pp <= 0)
                {
                    return "";
                }

                int vnum;
                int vday, vmonth, vyear;

                vnum = pp;

                vyear = (int)(vnum / 455);
                vmonth = (int)(vnum - ToInt32(vyear) * 455) / 35;
                vday = (int)(vnum - ToInt32(vyear) * 455 - ToInt32(vmonth) * 35);

                return Convert.ToString(new DateTime(ToInt32(vyear), ToInt32(vmonth), ToInt32(vday)));
            }
            catch
            {
                return "";
            }
        }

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

        public async Task<List<VisUser>> LoadUsers(string UserName, string Password)
        {
            List<VisUser> userList = new List<VisUser>();
            return userList;
        }


        public async Task<List<VisMobileItemCategory>> GetItemCategories()
        {
            List<VisMobileItemCategory> CategoryList = new List<VisMobileItemCategory>();
            await Task.Run(() =>
            {
            });
            return CategoryList;
        }

        public async Task<List<VisPropInvoiceList>> GetAllPropInvoiceListAsync()
        {
            List<VisPropInvoiceList> _visPropInvoiceList = new List<VisPropInvoiceList>();
            await Task.Run(() =>
            {
            });
            return _visPropInvoiceList;
        }

        public async Task<List<VisMobileItem>> GetItemByCodeAsync(string code)
        {
            List<VisMobileItem> ItemList = new List<VisMobileItem>();
            await Task.Run(() =>
            {
            });
            return ItemList;

        }

        public async Task<List<VisMobileItem>> GetItemByNameAsync(string code)
        {
            List<VisMobileItem> ItemList = new List<VisMobileItem>();
            await Task.Run(() =>
            {
            });
            return ItemList;
        }


        public async Task<string> NextInvoiceNumber(string Book, int GetTp, int GetPropId, string FNum)
        {
            string ret1 = "0";
            string invNum = "";
            try
            {
                ret1 = invNum;
                await Task.Run(() =>
                {
                });

                return ret1;

            }
            catch
            {
                return ret1;
            }
        }

        public async Task<List<VisMatUnits>> LoadItemUnitsList()
        {
            List<VisMatUnits> unitsList = new List<VisMatUnits>();
            await Task.Run(() =>
            {
            });
            return unitsList;
        }

        public async Task<List<VisMobileItem>> LoadItemsList()
        {
            List<VisMobileItem> ItemList = new List<VisMobileItem>();         
            await Task.Run(() => 
             {
            });
            return ItemList;
        }

        public async Task<List<VisMobileItem>> LoadItemsListFromCategory(int categoryId)
        {
            List<VisMobileItem> ItemList = new List<VisMobileItem>();
            await Task.Run(() =>
            {
            });
            return ItemList;
        }

        public async Task<List<VisMobileItem>> LoadItemsListFromSearch(string txtSearch)
        {
            bool ItemIsOk = true;
            List<VisMobileItem> ItemList = new List<VisMobileItem>();
            try
            {
                lang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                var IsArab = lang == "en" ? false : true;
                var itemss = await LoadItemsList();                
                foreach (var item in itemss)
                {
                    if (!string.IsNullOrEmpty(txtSearch))
                    {

                            if((item.NameEnglish.ToLower().IndexOf(txtSearch.ToLower()) >= 0) || (item.NameOther.ToLower().IndexOf(txtSearch.ToLower()) >= 0) || (txtSearch.ToLower() == item.ItemCode))
                        {
                            ItemIsOk = true;
                        }
                            else { ItemIsOk = false; }
                    }
                    else { ItemIsOk = true; }
                    
                    if (ItemIsOk)
                    {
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
                return ItemList;
            }



        }


        public async Task<List<VisMobileCustomer>> LoadCustomersList()
        {
            List<VisMobileCustomer> CustomerList = new List<VisMobileCustomer>();
            return CustomerList;
        }


        public async Task<List<VisCurrencyInfo>> LoadCurrencyList()
        {
            List<VisCurrencyInfo> _visCurrencyInfos = new List<VisCurrencyInfo>();
            await Task.Run(() =>
            {
            });
            return _visCurrencyInfos;
        }


        public async Task<List<VisAccountDef>> LoadAccountDefList()
        {
            List<VisAccountDef> _visAccountDef = new List<VisAccountDef>();
            await Task.Run(() =>
            {
            });
            return _visAccountDef;
        }

        public async Task<List<VisAccounts>> LoadAccountsList()
        {
            List<VisAccounts> _visAccounts = new List<VisAccounts>();
            await Task.Run(() =>
            {
            });
            return _visAccounts;
        }


        public async Task<List<VisPropVoucherList>> LoadAllVoucherProperty()
        {
            List<VisPropVoucherList> visPropVoucherLists = new List<VisPropVoucherList>();
            return visPropVoucherLists;
        }


        public async Task<string> GetMaxNumVoucher(string Book, int GetTp, int GetPropId, string FNum)
        {
            string ret1 = "0";
            string invNum = "";
            try
            {
                ret1 = invNum;
                await Task.Run(() =>
                {
                });

                return ret1;

            }
            catch
            {
                return ret1;
            }

        }

        public async Task<List<VisPropertyInfo>> LoadOrderPropertyList(int tp)
        {
            List<VisPropertyInfo> visPropertyInfo = new List<VisPropertyInfo>();

            await Task.Run(() =>
            {
            }
            );
            return visPropertyInfo;
        }


        private int GetInvoiceFromGuid(Guid gid)
        {
            string conn = "";
            string srvip = "";
            string ddbnm = "";
            string duser = "";
            string dpasw = "";

            string sql = "";

            int IID = 0;

            visServerInfo ServerInformation;
            ServerInformation = visModule._visServerInfo;

            srvip = ServerInformation.IPadderss;
            ddbnm = ServerInformation.Dbase;
            duser = ServerInformation.User;
            dpasw = ServerInformation.Password;

            var IsWinAuth = "0" == "1" ? ";Integrated Security=True" : "";
            try
            {
                conn = "Data Source=" + srvip + ";" + "Initial Catalog = " + ddbnm + ";" + "User Id =" + duser + ";" + "Password =" + dpasw + ";" + "Connection Timeout=" + tOut + IsWinAuth;
                Db_Connect(conn);

                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    sql = "SELECT COUNT(IId) as Cnt FROM tblSaleInvoice WHERE [Guid] = '" + gid.ToString() + "'";

                    var _rs = GetData(conn, sql);
                    if (_rs != null)
                    {
                        if (_rs.Rows[0]["Cnt"] != DBNull.Value) { IID = ToInt32(_rs.Rows[0]["Cnt"]); }
                    }
                }
                return IID;
            }
            catch (Exception )
            {
                return IID;
            }
        }
        public async Task<int> AddInvoiceAsync(VisInvoiceInfo invoice)
        {
            VisInvoiceInfo pVis;
            VisGLMat pMat = null;
            string conn = "";
            string srvip= "";
            string ddbnm = "";
            string duser= "";
            string dpasw = "";
            string strTerm ="";

            int i, ITP = invoice.ITP, Debt = 0, Credit = 0, PayPers, AccCHT, AccPay, InvCur, PayCur;
            int accCur = 0, Inv_Mode=0, pPayMode=0;
            int AccId, PrnDay, IID;

            double PriceAll, TaxAll = 0;
            double ItemDisPer, mx;
            double curFact, mInvCurRate;
            double theTax, theBatch;
            double thePrice, thePayPrice, thePayDiscount;
            int QQty;

            double Qty;
            int UnitID;

            int AccQtyD = 0, AccQtyC = 0, AccTaxD = 0, AccTaxC = 0, AccBayQtyD = 0, AccBayQtyC = 0, AccBayTaxD = 0, AccBayTaxC = 0, AccBayGR = 0, AccPayD = 0, AccnAmount = 0, AccDiscountD = 0, AccDiscountC = 0, AccSaleGR = 0, AccSaleQtyD = 0, AccSaleQtyC = 0, AccSaleTaxD = 0, AccSaleTaxC = 0;

            int vAccPayD = 0, vAccPayC = 0, vAccArrvD = 0, vAccArrvC = 0, vAccBayQtyD = 0, vAccBayQtyC = 0, vAccBayTaxD = 0, vAccBayTaxC = 0, vAccBayGR = 0, vAccArrvGR = 0;

            string sql, fld;
            string Srl1 = "", Srl2 = "", Srl3 = "", Kind = "", ValTblFields = "";

            int ReturnMatID;
            int IsLastPrice = 0, IsMinPrice = 0;

            double LCost = 0;

            string _OTpMode; string _Unit_Other;
            int _TpType, _Other_ID;
            int _vbInc2Lst; int _InvTP;
            int _OpT; var acc = 0; int grp = 0; int mod = 0;

            int TransId;

            try
            {
                visServerInfo visServerInfo;
                visServerInfo = visModule._visServerInfo;

                srvip = visServerInfo.IPadderss;
                ddbnm = visServerInfo.Dbase;
                duser = visServerInfo.User;
                dpasw = visServerInfo.Password;

                var IsWinAuth = "0" == "1" ? ";Integrated Security=True" : "";

                conn = "Data Source=" + srvip + ";" + "Initial Catalog = " + ddbnm + ";" + "User Id =" + duser + ";" + "Password =" + dpasw + ";" + "Connection Timeout=" + tOut + IsWinAuth;

                Db_Connect(conn);

                if (visModule.DB_SQLConn.State == ConnectionState.Open)
                {
                    Guid orderGid = Guid.NewGuid();

                    invoice.Guid = orderGid;
                    invoice.GuidValue = orderGid.ToString();

                    PriceAll = 0;

                    ReturnMatID = 0;

                    if (!invoice.IS_return)
                    {
                        //پیدا کردن شماره حسابهاي بدهکاري و واریز وجه نقد
                        Get_Acc_ForInvoice(invoice.ITP, out Debt, out Credit, out PayPers, out AccCHT, out AccPay, invoice.Affected_In_Balance);

                        //پیدا کردن برخي پیش فرضها
                        Get_Invoice_Pre_Options(invoice.ITP, out accCur, out Inv_Mode, out pPayMode);

                        //پیدا کردن اطلاعات پایانه فروش یا پایانه خرید با توجه به شماره انبار میزان انبار
                        Get_Term_From_WareHouse(invoice.ITP, out AccId, out PrnDay, ref pPayMode, invoice.WAREID.ToString());

                        //نقل قول فاکتور در توضیحات
                        strTerm = invoice.Narration;

                        //پیدا کردن شماره فاکتور به صورت خودکار
                        invoice.Invoice_Number = visPublic.NextInvoiceNumber(invoice.BOOK, invoice.ITP, invoice.WAREID, invoice.Narration);

                        invoice.Invoice_Name = visPublic.InvoiceName(invoice.ITP);


                    }
                    else
                    {
                        InvCur = 0; PayCur = 0;
                    }

                    invoice.INCURR = accCur;
                    invoice.INCURRRATE = 1;
                    invoice.PayMode = pPayMode;

                    //ذخیره اولیه هدر فاکتور در بانک اطلاعاتي
                    var vv = Primary_Save_Invoice(conn, invoice, strTerm);

                    if(string.IsNullOrEmpty(vv)) { return 0; }

                    IID = Get_IID_Invoice(invoice.ITP);
                    TransId = IID;

                    //ذخیره جزئیات فاکتور در بانک اطلاعاتي
                    int WLocIIDOut = Get_Location_By_WareID_From_Employee(invoice.WAREID, 0);
                    int WLocIIDIn = 0;
                    if(invoice.TransType ==2) { WLocIIDIn = Get_Location_By_WareID_From_Employee(invoice.Target_Warehouse_ID, 0); }

                    for (i = 0; i<= invoice.Matsno.Count -1; i++)
                    {
                        if (invoice.IS_return == false)
                        {
                            pMat= new VisGLMat();
                            pMat = invoice.Matsno[i];
                        }
                        else
                        {
                            pMat = new VisGLMat();
                            pMat = invoice.Matsno[i];
                        }

                        #region

                        Get_Information_GetItems(invoice.ITP, debt: ref Debt, credit: ref Credit, acc: ref acc, ref grp, ref IsLastPrice, ref IsMinPrice, ref mod);

                        //نحوه خواندن اطلاعات اصلي کالا
                        QQty = 1;
                        Qty = pMat.Amount;
                        UnitID = 0;

                        var state = conn_for_GetItem(@"SELECT        case WHEN '" + invoice.ITP + "' IN (22, 23, 26, 27, 33, 39, 42, 43) THEN TPq1 ELSE BPq1 END AS pPq1, CASE WHEN '" + invoice.ITP + "' IN (22, 23, 26, 27, 33, 39, 42, 43) THEN TPq2 ELSE BPq2 END AS pPq2, CASE WHEN '" + invoice.ITP + "' IN (22, 23, 26, 27, 33, 39, 42, 43) THEN TPGr1 ELSE BPGr1 END AS pPGr1, CASE WHEN '" + invoice.ITP + "' IN (22, 23, 26, 27, 33, 39, 42, 43) THEN TPGr2 ELSE BPGr2 END AS pPGr2" +
                                   " , CASE WHEN '" + invoice.ITP + "' IN (22, 23, 26, 27, 33, 39, 42, 43) THEN STD ELSE BTD END AS pTD, CASE WHEN '" + invoice.ITP + "' IN (22, 23, 26, 27, 33, 39, 42, 43) THEN SR1 ELSE BR1 END AS pR1, CASE WHEN '" + invoice.ITP + "' IN (22, 23, 26, 27, 33, 39, 42, 43) THEN SR2 ELSE BR2 END AS pR2 , CASE WHEN '" + invoice.ITP + "' IN (22, 23, 26, 27, 33, 39, 42, 43) THEN SR3 ELSE BR3 END AS pR3,	 MIN_Z AS MinZ, MAX_Z AS MaxZ, PRICE_Z AS MRate, ID_RETURN AS Return_MatId, * " +
                                   " FROM            vwGL_Mat where ID = " + pMat.ItemID, ref ReturnMatID, ref LCost, out _OTpMode, out _TpType, out _Other_ID, out _vbInc2Lst);

                        ItemDisPer = pMat.DiscountPercent;
                        
                        if(_vbInc2Lst == 1) { _Unit_Other = UnitID.ToString(); }
                        UnitID = 0;

                        AccQtyD = 0;    AccQtyC = 0;    AccTaxD = 0;    AccTaxC= 0;
                        AccBayQtyD = 0; AccBayQtyC = 0; AccBayTaxD = 0;    AccBayTaxC = 0;    AccBayGR = 0;
                        AccPayD = 0;    AccnAmount = 0;
                        vAccPayD = 0;   vAccPayC = 0;   vAccArrvD = 0;  vAccArrvC = 0;      vAccBayQtyD= 0;  vAccBayQtyC = 0;   vAccBayTaxD = 0;  vAccBayTaxC = 0;  vAccBayGR= 0;  vAccArrvGR= 0;

                        AccDiscountD = 0;    AccDiscountC = 0;    AccSaleGR = 0;    AccSaleQtyD = 0;    AccSaleQtyC = 0;    AccSaleTaxD = 0;    AccSaleTaxC = 0;

                        thePrice = pMat.Price;
                        thePayPrice = thePrice;

                        thePayDiscount = thePayPrice * (ItemDisPer / 100.00);

                        curFact = 1;
                        mInvCurRate = curFact;

                        Inv_Mode = 10;

                        theTax = 0;
                        theBatch = 0;

                        theTax = pMat.Amount * pMat.Price * (pMat.Tax / 100);

                        int ReturnSrl = 0; int Calc_Mode = 10;

                        if (invoice.IS_return == false)
                        {
                            if ((invoice.ITP == 21) || (invoice.ITP == 33))
                            {
                                Calc_Mode = -1;
                                ReturnSrl = pMat.ReturnedNoSrl;
                            }

                            

                        } else {    Get_Tax_Rate(pMat.ItemID, ref Calc_Mode);   }


                        Get_Other_information_GetItems(invoice.ITP, Credit, pMat, ref Srl1, ref Srl2, ref Srl3, ref Kind, ref ValTblFields);

                        SaveGLMat(pMat, invoice, Srl1, Srl2, Srl3, Calc_Mode, Kind, ValTblFields, thePrice, thePayPrice, thePayDiscount, IID, ReturnSrl);

                        //تغییر موجودي کالاها رو جدول موجودي انبارها

                        if (invoice.ITP == 33)
                        {
                            Update_Location_Item(invoice.ITP, Outgoing_Warehouse: pMat.WAREID, UnitID: 0, pMat: pMat, Locgood: WLocIIDOut, LoOutgoing_Good: WLocIIDIn);
                        } else {
                            Update_Location_Item(invoice.ITP, Outgoing_Warehouse: pMat.WAREID, UnitID: 0, pMat: pMat, Locgood: WLocIIDOut, LoOutgoing_Good: WLocIIDIn);
                        }
                        if(pMat.Target_Warehouse_ID !=0)
                        {
                            Update_Location_Item(invoice.ITP, Outgoing_Warehouse: pMat.Target_Warehouse_ID, UnitID: 0, pMat: pMat, Locgood: WLocIIDIn, LoOutgoing_Good: WLocIIDIn);
                        }


                        if(pMat.IS_Service == 1)
                        {
                            Update_Goods(pMat.ItemID, ITP, Inv_Mode, Qty);
                        }

                        if(IsMinPrice == 1)
                        {
                            UpdateMinPrice(pMat.ItemID, ITP, Inv_Mode, Qty, pMat.WAREID, pMat.Price);
                        }
                        if(IsLastPrice == 1)
                        {
                            UpdateLastPriceFromUnit(ITP, pMat.ItemID, UnitID, pMat.Price, pMat.WAREID);
                        }

                        PriceAll = PriceAll + thePrice;
                        TaxAll = TaxAll + theTax;
                        

                        #endregion
                    }

                    if(ITP == 20) //'خرید
                    {
                        _accounting_for_invoice(debt : 10, credit: 0, AccQtyD, AccQtyC, AccTaxD, AccTaxC, AccBayQtyD, AccBayQtyC, AccBayTaxD, AccBayTaxC, AccBayGR, AccPayD, AccnAmount,
                            AccDiscountD, AccDiscountC, AccSaleGR, AccSaleQtyD, AccSaleQtyC, AccSaleTaxD, AccSaleTaxC, vAccPayD, vAccPayC, vAccBayQtyD, vAccBayQtyC, vAccBayTaxD, vAccBayTaxC, vAccBayGR, vAccArrvD, vAccArrvC, vAccArrvGR, pMat, PriceAll, TaxAll);

                        //accounting_Accounts_receivable_and_Term_of_sale  
                        if (pMat.PrnDay == 0) { pMat.PrnDay = invoice.PrnDay; }
                        if (pMat.PrnDay == 0) { pMat.PrnDay = 30; }
                        pPayMode = invoice.PayMode;
                        if(pPayMode == 0) { pPayMode = 1; }

                        if((pPayMode == 1) && (pMat.PrnDay!=0))
                        {
                            _Accounts_receivable_and_Term_of_sale(pMat.ItemID, invoice, IID, TransId, pMat, 0,0,0);

                        }
                    }
                    if (ITP == 21) //'برگشت از خرید
                    {
                        _accounting_for_invoice(debt: 10, credit: 0, AccQtyD, AccQtyC, AccTaxD, AccTaxC, AccBayQtyD, AccBayQtyC, AccBayTaxD, AccBayTaxC, AccBayGR, AccPayD, AccnAmount,
                            AccDiscountD, AccDiscountC, AccSaleGR, AccSaleQtyD, AccSaleQtyC, AccSaleTaxD, AccSaleTaxC, vAccPayD, vAccPayC, vAccBayQtyD, vAccBayQtyC, vAccBayTaxD, vAccBayTaxC, vAccBayGR, vAccArrvD, vAccArrvC, vAccArrvGR, pMat, PriceAll, TaxAll);

                        //accounting_Accounts_receivable_and_Term_of_sale  
                        if (pMat.PrnDay == 0) { pMat.PrnDay = invoice.PrnDay; }
                        if (pMat.PrnDay == 0) { pMat.PrnDay = 30; }
                        pPayMode = invoice.PayMode;
                        if (pPayMode == 0) { pPayMode = 1; }

                        if ((pPayMode == 1) && (pMat.PrnDay != 0))
                        {
                            _Accounts_receivable_and_Term_of_sale(pMat.ItemID, invoice, IID, TransId, pMat, 0, 0, 0);

                        }
                    }

                    if (ITP == 22) //'فروش 
                    {
                        _accounting_for_invoice(debt: 10, credit: 10, AccQtyD, AccQtyC, AccTaxD, AccTaxC, AccBayQtyD, AccBayQtyC, AccBayTaxD, AccBayTaxC, AccBayGR, AccPayD, AccnAmount,
                            AccDiscountD, AccDiscountC, AccSaleGR, AccSaleQtyD, AccSaleQtyC, AccSaleTaxD, AccSaleTaxC, vAccPayD, vAccPayC, vAccBayQtyD, vAccBayQtyC, vAccBayTaxD, vAccBayTaxC, vAccBayGR, vAccArrvD, vAccArrvC, vAccArrvGR, pMat, PriceAll, TaxAll);

                        //'--------------- حسابداری مانده حساب و ایجاد سند دریافت مشتري 
                        if ((pPayMode == 0) && (invoice.Transaction == true))
                        {
                            _Accounts_receivable_and_Term_of_sale(pMat.ItemID, invoice, IID, TransId, pMat, 0, 0, 0);
                        }


                    }



                    return 0;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
            
        }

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

        private int Get_IID_Invoice(int Itp)
        {
            int IID = 0;
            string sql = "";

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
                var _rs = GetAnyDataTable(sql);
                if (_rs.Rows.Count >=1)
                {
                    IID = ToInt32(_rs.Rows[0]["MAX_ID"]);
                }
            }
            catch (Exception)
            {
                return 0;
            }

            return IID;
        }

        private int Get_Invoice_IID(Guid Gid, int iTP)
        {
            if(Gid == Guid.Empty) { return 0; }

            string sql = "";
            int IID = 0;

            sql = "Select IID From " + ((iTP == 20) ? "tblBayInvoice" : "tblSaleInvoice")  + " Where (GUID ='" + Gid.ToString() + "')";

            try
            {
                var _rs = GetAnyDataTable(sql);
                if (_rs.Rows.Count>=1)
                {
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
