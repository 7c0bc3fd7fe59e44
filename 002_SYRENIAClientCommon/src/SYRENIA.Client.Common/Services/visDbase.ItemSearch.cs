/*
 * Reads invoice setup rows and searched item records from a SQL database into model lists. Each
 * method builds a connection string from visModule._visServerInfo, calls Db_Connect, and queries
 * through GetData only when the shared visModule.DB_SQLConn then reports Open; otherwise it
 * returns an empty list. Both GetItems overloads first read a price-type code from the
 * tblPropInvoice row for the configured sale setup. They use that code to pick which price column
 * becomes each item's Price. Failures after the settings are read end the call with the rows
 * mapped so far, and failures while reading the settings are rethrown.
 */
using SYRENIA.Client.Common.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Core.Common.Model.Security;
using Core.Common.Model;
using System.IO.IsolatedStorage;
using System.Data.SqlTypes;
using SYRENIA.Client.Common.Interfaces;
using Newtonsoft.Json;
namespace SYRENIA.Client.Common.Services{
   public partial class visDbase : IVisDbase
    {
     /// <summary>
     /// Returns every row of tblPropInvoice, unfiltered, as VisPropInvoiceList objects. The order
     /// is whatever the database returns, since the query has no ORDER BY. The method awaits
     /// nothing, so the task it returns is already complete when the caller gets it.
     /// </summary>
     public async Task<List<VisPropInvoiceList>> LoadPropInvoice()
        {
            // The outer try only rethrows, so in practice it covers just the statements before the
            // inner try: a failure while reading the server settings reaches the caller unchanged.
            try
            {
                #region "Load Prop Invoices from SQL"
                string txt = "", IPadderss = "", Dbase = "", User = "", Password = "", qr ="";
                List<VisPropInvoiceList> Data = new List<VisPropInvoiceList>();
                // Settings come from the shared visModule._visServerInfo; if that is null, the
                // member access on the next line throws and the outer catch rethrows it.
                visServerInfo visServerInfo = visModule._visServerInfo;
                IPadderss = visServerInfo.IPadderss; Dbase = visServerInfo.Dbase;User = visServerInfo.User;Password = visServerInfo.Password;
                // Trusted is compared as a string, so only exactly "1" adds the
                // integrated-security suffix; any other value, including null, leaves the suffix
                // empty.
                string Integrated = (visServerInfo.Trusted == "1") ? ";Integrated Security=True" : "";
                try
                {
                    // The settings are concatenated as they are, with tOut as the timeout and the
                    // integrated suffix last; for example server S and database D give "Data
                    // Source=S;Initial Catalog = D;User Id =..." and Trusted "1" appends
                    // ";Integrated Security=True" after the timeout.
                    txt = "Data Source=" + IPadderss + ";Initial Catalog = " + Dbase + ";User Id =" + User + ";Password =" + Password + ";Connection Timeout=" + tOut + Integrated;
                    // Whether Db_Connect succeeded is judged only by the shared connection's state
                    // on the next line, so a connection that does not reach Open yields an empty
                    // list rather than an error.
                    visDbase.Db_Connect(txt);
                    if (visModule.DB_SQLConn.State == ConnectionState.Open)
                    {
                        // The column list must contain every name read from the row below, because
                        // indexing a DataRow by a missing column name throws and the inner catch
                        // would then return only the rows gathered so far.
                        qr = "SELECT PRID, ZPRID, PRnum, ANa, ENa, SANa, SENa, Book, Fnum, CID, TP, Price, WID, SName, DName, Opt1, Opt2, AIDmat, AIDdis, AIDadd, AIDbox, AIDcost, AIDinv, AIDsale, AIDpurchase, AIDtax, TaxID, TaxRate, ProjID, HowBill, UserID, ChkPropID, rptFile, AIDpay, AIDBank, AIDVisa, AIDcomp, AIDsuq, PComp, PSuq, MinVal, VComp, VSuq, Short1, Short2, Opt3, Trust, AccDes, Opt4, Opt5, Opt6, rptFile2, rptFile3, rptFile4, MaxDis, MatAcc1, MatAcc2, MatAcc3, MatAcc4, MatAcc5, MatAcc6, BCM, PPrice3, BranchID, rptFile5, AIDTaxLn, WithTax, Opt7, rptFile6, rptFile7, Opt8 FROM  tblPropInvoice ";
                        DataTable dt = visDbase.GetData(txt, qr);
                        // A null table from GetData skips the mapping entirely, so the result is
                        // an empty list.
                        if (dt != null)
                        {
                            // Each row becomes one object; nothing is filtered or deduplicated
                            // here, so the list mirrors the table row for row.
                            foreach (DataRow dr in dt.Rows)
                            {
                                VisPropInvoiceList D = new VisPropInvoiceList();
                                // PRID and ZPRID are both kept; ZPRID is the column that the
                                // GetItems methods match against the configured sale setup id.
                                D.PRID = visDbase.ToInt32(dr["PRID"]);
                                D.ZPRID = visDbase.ToInt32(dr["ZPRID"]); D.PRnum = visDbase.ToString(dr["PRnum"]);
                                D.ANa = visDbase.ToString(dr["ANa"]); D.ENa = visDbase.ToString(dr["ENa"]); D.SANa = visDbase.ToString(dr["SANa"]); D.SENa = visDbase.ToString(dr["SENa"]); D.Book = visDbase.ToString(dr["Book"]);
                                D.Fnum = visDbase.ToString(dr["Fnum"]);
                                D.CID = visDbase.ToInt32(dr["CID"]); D.TP = visDbase.ToInt32(dr["TP"]);
                                D.Price = visDbase.ToInt32(dr["Price"]); D.WID = visDbase.ToInt32(dr["WID"]); D.SName = visDbase.ToString(dr["SName"]); D.DName = visDbase.ToString(dr["DName"]);
                                D.Opt1 = visDbase.ToInt32(dr["Opt1"]);
                                // Opt2 is the same column that GetItems reads as its price-type
                                // code for the setup whose ZPRID equals GetSalePropId.
                                D.Opt2 = visDbase.ToInt32(dr["Opt2"]); D.AIDmat = visDbase.ToInt32(dr["AIDmat"]); D.AIDdis = visDbase.ToInt32(dr["AIDdis"]); D.AIDbox = visDbase.ToInt32(dr["AIDbox"]);
                                D.AIDcost = visDbase.ToInt32(dr["AIDcost"]); D.AIDinv = visDbase.ToInt32(dr["AIDinv"]); D.AIDsale = visDbase.ToInt32(dr["AIDsale"]); D.AIDpurchase = visDbase.ToInt32(dr["AIDpurchase"]);
                                D.AIDtax = visDbase.ToInt32(dr["AIDtax"]); D.TaxID = visDbase.ToInt32(dr["TaxID"]); D.TaxRate = visDbase.ToInt32(dr["TaxRate"]);
                                D.ProjID = visDbase.ToInt32(dr["ProjID"]);
                             
                                // Report file names stay strings; rptFile through rptFile7 are
                                // each copied to the property of the same name.
                                D.rptFile = visDbase.ToString(dr["rptFile"]);
                                D.AIDpay = visDbase.ToInt32(dr["AIDpay"]); D.AIDBank = visDbase.ToInt32(dr["AIDBank"]); D.AIDVisa = visDbase.ToInt32(dr["AIDVisa"]); D.AIDcomp = visDbase.ToInt32(dr["AIDcomp"]);
                                D.AIDsuq = visDbase.ToInt32(dr["AIDsuq"]);
                                D.Opt3 = visDbase.ToInt32(dr["Opt3"]);D.AccDes = visDbase.ToInt32(dr["AccDes"]); D.Opt4 = visDbase.ToInt32(dr["Opt4"]); D.Opt5 = visDbase.ToInt32(dr["Opt5"]);
                                D.Opt6 = visDbase.ToInt32(dr["Opt6"]); D.rptFile2 = visDbase.ToString(dr["rptFile2"]); D.rptFile3 = visDbase.ToString(dr["rptFile3"]); D.rptFile4 = visDbase.ToString(dr["rptFile4"]);
                                D.MaxDis = visDbase.ToInt32(dr["MaxDis"]); D.MatAcc1 = visDbase.ToInt32(dr["MatAcc1"]); D.MatAcc2 = visDbase.ToInt32(dr["MatAcc2"]); D.MatAcc3 = visDbase.ToInt32(dr["MatAcc3"]);
                                D.MatAcc4 = visDbase.ToInt32(dr["MatAcc4"]); D.MatAcc5 = visDbase.ToInt32(dr["MatAcc5"]); D.MatAcc6 = visDbase.ToInt32(dr["MatAcc6"]); D.BranchID = visDbase.ToInt32(dr["BranchID"]);
                                D.rptFile5 = visDbase.ToString(dr["rptFile5"]);D.AIDTaxLn = visDbase.ToInt32(dr["AIDTaxLn"]); D.Opt7 = visDbase.ToInt32(dr["Opt7"]);
                                D.rptFile6 = visDbase.ToString(dr["rptFile6"]);
                                D.rptFile7 = visDbase.ToString(dr["rptFile7"]);
                                D.Opt8 = visDbase.ToInt32(dr["Opt8"]);
                              
                                Data.Add(D);
                            }
                        }
                    }
                    // Reaching this line returns the full list, which is empty when the connection
                    // was not open or the query gave a null table.
                    return Data;
                }
                catch (Exception ex) { return Data; }
                #endregion
            }
            catch (Exception ex)
            {

                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
        /// <summary>
        /// Searches items whose code or either name contains the given text and returns them with
        /// unit, tax, class and all price columns. Each item's Price is chosen by the sale setup's
        /// price type.
        /// </summary>
        public async Task<List<VisMobileItem>> GetItems(string code )
        {
            try
            {
                #region "Load Mats from SQL"
                // Prid and priceTypeId start at 0. The pricing step below treats 0 as "use the
                // default Price column" when the lookup is skipped or fails.
                string txt = "", IPadderss = "", Dbase = "", User = "", Password = "",qr = "";int Prid = 0; int priceTypeId = 0;
                List<VisMobileItem> Data = new List<VisMobileItem>();
                visServerInfo visServerInfo = visModule._visServerInfo;
                IPadderss = visServerInfo.IPadderss; Dbase = visServerInfo.Dbase; User = visServerInfo.User; Password = visServerInfo.Password;
                string Integrated = (visServerInfo.Trusted == "1") ? ";Integrated Security=True" : "";
                try
                {
                    txt = "Data Source=" + IPadderss + ";Initial Catalog = " + Dbase + ";User Id =" + User + ";Password =" + Password + ";Connection Timeout=" + tOut + Integrated;
                    visDbase.Db_Connect(txt);
                    // Nothing is queried unless the shared connection is Open. The price-type
                    // lookup has its own try, so a failure there does not stop the item search.
                    if (visModule.DB_SQLConn.State == ConnectionState.Open)
                    {
                        try
                        {
                            // Get the price type of the sale invoice setup
                            Prid = visServerInfo.GetSalePropId;
                            // A zero or negative GetSalePropId skips the lookup, leaving
                            // priceTypeId at 0.
                            if (Prid > 0)
                            {
                                // The id is concatenated as an int, so it needs no quoting. If
                                // several setups share that ZPRID, TOP(1) takes one of them, and
                                // with no ORDER BY nothing fixes which.
                                qr = "SELECT TOP(1) Opt2 FROM  tblPropInvoice WHERE ZPRID ="+ Prid;
                                DataTable  dttype = visDbase.GetData(txt, qr);
                                if (dttype != null )
                                {
                                    // Rows[0] throws on an empty result. The empty catch below
                                    // absorbs that and any other lookup failure, leaving
                                    // priceTypeId at 0 so the item search still runs.
                                    priceTypeId = visDbase.ToInt32(dttype.Rows[0]["Opt2"]);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        // Doubling single quotes keeps a quote in the search text inside the SQL
                        // string literal, e.g. O'Neil becomes O''Neil. A null code becomes empty,
                        // so each LIKE pattern is '%%' and every item with a non-null code or name
                        // matches.
                        string safeCode = (code ?? "").Replace("'", "''");
                        // p.Price4 is selected twice, as Price and as Price4, and i.TaxRate is
                        // selected both as Tax and as TaxRate, so each pair carries equal values.
                        // The inner joins drop items that lack a price row, a unit or a class. An
                        // item with several tblMatPrices rows appears once per row. Any % or _ in
                        // the search text keeps its LIKE wildcard meaning.
                        qr = "SELECT i.Mid as Id, i.ANa as NameOther, i.ENa as NameEnglish, i.Note as Description, i.Code as ItemCode, i.CATID as CategoryId, p.Price4 as Price, i.UID as UnitId, u.ANa as UnitNameOther, u.ENa as UnitNameEnglish, i.TaxRate as Tax, i.Opt1 as TblMatsOpt1, i.Opt2 as TblMatsOpt2, p.Price1 as Price1, p.Price2 as Price2, p.Price3 as Price3, p.Price4 as Price4, p.Price5 as Price5, p.Price6 as Price6, p.Price7 as Price7, p.Price8 as Price8, p.Price9 as Price9, p.Price10 as Price10,p.Price11 as Price11, p.Price12 as Price12, i.UID as UID, i.UID2 as UID2, i.TaxRate, i.TaxRate2, i.TaxKind, i.TaxKind2, i.CH, i.CU2, i.WIDin, i.WIDout, i.SaleDis, c.Opt2 as matClass FROM tblMats i INNER JOIN tblMatPrices p ON i.MID = p.MID JOIN tblUnits u ON u.UID = i.UID INNER JOIN tblMatClass c ON i.CLAID = c.CLAID WHERE (i.Code LIKE '%" + safeCode + "%')OR(i.ANa LIKE '%" + safeCode + "%')OR(i.ENa LIKE '%" + safeCode + "%')";
                        DataTable dt = visDbase.GetData(txt, qr);
                        if (dt != null)
                        {
                            // One VisMobileItem is produced per joined row, in the order the
                            // database returns them.
                            foreach (DataRow dr in dt.Rows)
                            {
                                VisMobileItem D = new VisMobileItem();
                                D.Id = visDbase.ToInt32(dr["Id"]);
                                D.NameEnglish = visDbase.ToString(dr["NameEnglish"]); D.NameOther = visDbase.ToString(dr["NameOther"]);D.Description = visDbase.ToString(dr["Description"]);D.ItemCode = visDbase.ToString(dr["ItemCode"]);D.CategoryId = visDbase.ToInt32(dr["CategoryId"]);
                               // Worked through: priceTypeId 2 takes Price3, 5 takes Price1 and 11
                               // takes Price9. The codes 1, 9, 10 and 12, and anything above 12,
                               // all end up with the Price4 value, because Price is the alias of
                               // p.Price4. Zero or negative codes go to the else branch and use
                               // Price as well.
                               if(priceTypeId>0)
                                {
                                    switch (priceTypeId)
                                    {
                                        case 0:
                                            D.Price = visDbase.ToDouble(dr["Price"]);
                                            break;
                                        case 1:
                                            D.Price = visDbase.ToDouble(dr["Price4"]);
                                            break;
                                        case 2:
                                            D.Price = visDbase.ToDouble(dr["Price3"]);
                                            break;
                                        case 3:
                                            D.Price = visDbase.ToDouble(dr["Price6"]);
                                            break;
                                        case 4:
                                            D.Price = visDbase.ToDouble(dr["Price7"]);
                                            break;
                                        case 5:
                                            D.Price = visDbase.ToDouble(dr["Price1"]);
                                            break;
                                        case 6:
                                            D.Price = visDbase.ToDouble(dr["Price5"]);
                                            break;
                                        case 7:
                                            D.Price = visDbase.ToDouble(dr["Price8"]);
                                            break;
                                        case 8:
                                            D.Price = visDbase.ToDouble(dr["Price2"]);
                                            break;
                                        case 9:
                                            D.Price = visDbase.ToDouble(dr["Price"]);
                                            break;
                                        case 10:
                                            D.Price = visDbase.ToDouble(dr["Price"]);
                                            break;
                                        case 11:
                                            D.Price = visDbase.ToDouble(dr["Price9"]);
                                            break;
                                        case 12:
                                            D.Price = visDbase.ToDouble(dr["Price"]);
                                            break;
                                        default:
                                            D.Price = visDbase.ToDouble(dr["Price"]);
                                            break;
                                    }
                                }
                                else
                                {
                                    D.Price = visDbase.ToDouble(dr["Price"]);
                                }
                                // Image is always set to empty, because this query reads no image
                                // data.
                                D.Image = "";
                                D.UnitId = visDbase.ToInt32(dr["UnitId"]); D.UnitNameEnglish = visDbase.ToString(dr["UnitNameEnglish"]);
                                D.UnitNameOther = visDbase.ToString(dr["UnitNameOther"]);
                                D.Tax = visDbase.ToDouble(dr["Tax"]);
                                D.TblMatsOpt1 = visDbase.ToInt32(dr["TblMatsOpt1"]);
                                D.TblMatsOpt2 = visDbase.ToInt32(dr["TblMatsOpt2"]);
                                // All twelve price columns are copied whichever one was chosen as
                                // Price, so the other price levels stay available on the object.
                                D.Price1 = visDbase.ToDouble(dr["Price1"]);
                                D.Price2 = visDbase.ToDouble(dr["Price2"]);
                                D.Price3 = visDbase.ToDouble(dr["Price3"]);
                                D.Price4 = visDbase.ToDouble(dr["Price4"]);
                                D.Price5 = visDbase.ToDouble(dr["Price5"]);
                                D.Price6 = visDbase.ToDouble(dr["Price6"]);
                                D.Price7 = visDbase.ToDouble(dr["Price7"]);
                                D.Price8 = visDbase.ToDouble(dr["Price8"]);
                                D.Price9 = visDbase.ToDouble(dr["Price9"]);
                                D.Price10 = visDbase.ToDouble(dr["Price10"]);
                                D.Price11 = visDbase.ToDouble(dr["Price11"]);
                                D.Price12 = visDbase.ToDouble(dr["Price12"]);
                                D.UID = visDbase.ToInt32(dr["UID"]);
                                D.UID2 = visDbase.ToInt32(dr["UID2"]);
                                D.TaxRate = visDbase.ToDouble(dr["TaxRate"]);
                                D.TaxRate2 = visDbase.ToDouble(dr["TaxRate2"]);
                                D.TaxKind = visDbase.ToInt32(dr["TaxKind"]);
                                D.TaxKind2 = visDbase.ToInt32(dr["TaxKind2"]);
                                // The query selects CH, but the DataRow indexer falls back to a
                                // case-insensitive column lookup, so "Ch" still finds it.
                                D.GetCh = visDbase.ToDouble(dr["Ch"]);
                                D.GetCu = visDbase.ToDouble(dr["CU2"]);
                                D.GetWIDin = visDbase.ToInt32(dr["WIDin"]);
                                D.GetWIDout = visDbase.ToInt32(dr["WIDout"]);
                                D.GetSaleDis = visDbase.ToDouble(dr["SaleDis"]);
                                // MatClass comes from tblMatClass.Opt2, which the query aliases as
                                // matClass.
                                D.MatClass = visDbase.ToInt32(dr["matClass"]);
                                Data.Add(D);
                            }
                        }
                    }
                    // The list is empty when the connection is not open or the search gives a null
                    // table. A failure inside the loop instead returns through the catch with only
                    // the items mapped before it.
                    return Data;
                }
                catch (Exception ex) { return Data; }
                #endregion
            }
            catch (Exception ex)
            {

                // Only failures before the inner try, such as reading the server settings, reach
                // this rethrow.
                throw;
            }
        }
        /// <summary>
        /// Runs the same steps as the single-argument overload, except that the search matches only
        /// the two name columns and not the item code.
        /// </summary>
        public async Task<List<VisMobileItem>> GetItems(string code,int clientType)
        { 
            try
            {
                #region "Load Mats from SQL"
                string txt = "", IPadderss = "", Dbase = "", User = "", Password = "", qr = "";int Prid = 0; int priceTypeId = 0;
                List<VisMobileItem> Data = new List<VisMobileItem>();
                visServerInfo visServerInfo = visModule._visServerInfo;
                IPadderss = visServerInfo.IPadderss; Dbase = visServerInfo.Dbase; User = visServerInfo.User; Password = visServerInfo.Password;
                string Integrated = (visServerInfo.Trusted == "1") ? ";Integrated Security=True" : "";
                try
                {
                    // This connection string is built exactly as in the other two methods, so any
                    // change to the connection settings has to be made in all three.
                    txt = "Data Source=" + IPadderss + ";Initial Catalog = " + Dbase + ";User Id =" + User + ";Password =" + Password + ";Connection Timeout=" + tOut + Integrated;
                    visDbase.Db_Connect(txt);
                    if (visModule.DB_SQLConn.State == ConnectionState.Open)
                    {
                        try
                        {
                            // Get the price type of the sale invoice setup
                            Prid = visServerInfo.GetSalePropId;
                            // As in the other overload, the setup lookup runs only for a positive
                            // GetSalePropId. Any failure in it leaves priceTypeId at 0.
                            if (Prid > 0)
                            {
                                qr = "SELECT TOP(1) Opt2 FROM  tblPropInvoice WHERE ZPRID =" + Prid;
                                DataTable dttype = visDbase.GetData(txt, qr);
                                if (dttype != null)
                                {
                                    priceTypeId = visDbase.ToInt32(dttype.Rows[0]["Opt2"]);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        // Quotes are doubled as in the other overload. Here an empty code yields
                        // '%%' on both names, so every item with a non-null ANa or ENa is
                        // returned.
                        string safeCode = (code ?? "").Replace("'", "''");
                        // Unlike the one-argument overload, the WHERE clause has no i.Code test,
                        // so text that appears only in an item code finds nothing. The joins,
                        // aliases and duplicated columns are identical, which lets the mapping
                        // below read the same names.
                        qr = "SELECT i.Mid as Id, i.ANa as NameOther, i.ENa as NameEnglish, i.Note as Description, i.Code as ItemCode, i.CATID as CategoryId, p.Price4 as Price, i.UID as UnitId, u.ANa as UnitNameOther, u.ENa as UnitNameEnglish, i.TaxRate as Tax, i.Opt1 as TblMatsOpt1, i.Opt2 as TblMatsOpt2, p.Price1 as Price1, p.Price2 as Price2, p.Price3 as Price3, p.Price4 as Price4, p.Price5 as Price5, p.Price6 as Price6, p.Price7 as Price7, p.Price8 as Price8, p.Price9 as Price9, p.Price10 as Price10,p.Price11 as Price11, p.Price12 as Price12, i.UID as UID, i.UID2 as UID2, i.TaxRate, i.TaxRate2, i.TaxKind, i.TaxKind2, i.CH, i.CU2, i.WIDin, i.WIDout, i.SaleDis, c.Opt2 as matClass FROM tblMats i INNER JOIN tblMatPrices p ON i.MID = p.MID JOIN tblUnits u ON u.UID = i.UID INNER JOIN tblMatClass c ON i.CLAID = c.CLAID WHERE (i.ANa LIKE '%" + safeCode + "%')OR(i.ENa LIKE '%" + safeCode + "%')";
                        DataTable dt = visDbase.GetData(txt, qr);
                        if (dt != null)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                VisMobileItem D = new VisMobileItem();
                                D.Id = visDbase.ToInt32(dr["Id"]);
                                D.NameEnglish = visDbase.ToString(dr["NameEnglish"]); D.NameOther = visDbase.ToString(dr["NameOther"]); D.Description = visDbase.ToString(dr["Description"]); D.ItemCode = visDbase.ToString(dr["ItemCode"]); D.CategoryId = visDbase.ToInt32(dr["CategoryId"]);


                                
                                
                                // Price selection repeats the other overload case for case. For
                                // example, priceTypeId 7 reads Price8 and 6 reads Price5, while
                                // codes without their own case fall back to Price, the Price4
                                // value.
                                if (priceTypeId > 0)
                                {
                                    switch (priceTypeId)
                                    {
                                        case 0:
                                            D.Price = visDbase.ToDouble(dr["Price"]);
                                            break;
                                        case 1:
                                            D.Price = visDbase.ToDouble(dr["Price4"]);
                                            break;
                                        case 2:
                                            D.Price = visDbase.ToDouble(dr["Price3"]);
                                            break;
                                        case 3:
                                            D.Price = visDbase.ToDouble(dr["Price6"]);
                                            break;
                                        case 4:
                                            D.Price = visDbase.ToDouble(dr["Price7"]);
                                            break;
                                        case 5:
                                            D.Price = visDbase.ToDouble(dr["Price1"]);
                                            break;
                                        case 6:
                                            D.Price = visDbase.ToDouble(dr["Price5"]);
                                            break;
                                        case 7:
                                            D.Price = visDbase.ToDouble(dr["Price8"]);
                                            break;
                                        case 8:
                                            D.Price = visDbase.ToDouble(dr["Price2"]);
                                            break;
                                        case 9:
                                            D.Price = visDbase.ToDouble(dr["Price"]);
                                            break;
                                        case 10:
                                            D.Price = visDbase.ToDouble(dr["Price"]);
                                            break;
                                        case 11:
                                            D.Price = visDbase.ToDouble(dr["Price9"]);
                                            break;
                                        case 12:
                                            D.Price = visDbase.ToDouble(dr["Price"]);
                                            break;
                                        default:
                                            D.Price = visDbase.ToDouble(dr["Price"]);
                                            break;
                                    }
                                }
                                else
                                {
                                    D.Price = visDbase.ToDouble(dr["Price"]);
                                }


                                    // Image is left empty here too.
                                    D.Image = ""; 
                                D.UnitId = visDbase.ToInt32(dr["UnitId"]); D.UnitNameEnglish = visDbase.ToString(dr["UnitNameEnglish"]);
                                D.UnitNameOther = visDbase.ToString(dr["UnitNameOther"]);
                                D.Tax = visDbase.ToDouble(dr["Tax"]);
                                D.TblMatsOpt1 = visDbase.ToInt32(dr["TblMatsOpt1"]);
                                D.TblMatsOpt2 = visDbase.ToInt32(dr["TblMatsOpt2"]);
                                D.Price1 = visDbase.ToDouble(dr["Price1"]);
                                D.Price2 = visDbase.ToDouble(dr["Price2"]);
                                D.Price3 = visDbase.ToDouble(dr["Price3"]);
                                D.Price4 = visDbase.ToDouble(dr["Price4"]);
                                D.Price5 = visDbase.ToDouble(dr["Price5"]);
                                D.Price6 = visDbase.ToDouble(dr["Price6"]);
                                D.Price7 = visDbase.ToDouble(dr["Price7"]);
                                D.Price8 = visDbase.ToDouble(dr["Price8"]);
                                D.Price9 = visDbase.ToDouble(dr["Price9"]);
                                D.Price10 = visDbase.ToDouble(dr["Price10"]);
                                D.Price11 = visDbase.ToDouble(dr["Price11"]);
                                D.Price12 = visDbase.ToDouble(dr["Price12"]);
                                D.UID = visDbase.ToInt32(dr["UID"]);
                                D.UID2 = visDbase.ToInt32(dr["UID2"]);
                                D.TaxRate = visDbase.ToDouble(dr["TaxRate"]);
                                D.TaxRate2 = visDbase.ToDouble(dr["TaxRate2"]);
                                D.TaxKind = visDbase.ToInt32(dr["TaxKind"]);
                                D.TaxKind2 = visDbase.ToInt32(dr["TaxKind2"]);
                                // The case-insensitive lookup again resolves "Ch" to the CH
                                // column.
                                D.GetCh = visDbase.ToDouble(dr["Ch"]);
                                D.GetCu = visDbase.ToDouble(dr["CU2"]);
                                D.GetWIDin = visDbase.ToInt32(dr["WIDin"]);
                                D.GetWIDout = visDbase.ToInt32(dr["WIDout"]);
                                D.GetSaleDis = visDbase.ToDouble(dr["SaleDis"]);
                                D.MatClass = visDbase.ToInt32(dr["matClass"]);
                                Data.Add(D);
                            }
                        }
                    }
                    // The same result rules apply as in the other overload: the list is empty when
                    // not connected or when there is no table, and partial when the mapping
                    // throws.
                    return Data;
                }
                catch (Exception ex) { return Data; }
                #endregion
            }
            catch (Exception ex)
            {

                // A bare throw keeps the original stack trace; only failures before the inner try
                // reach this point.
                throw;
            }
        }
    }
}
