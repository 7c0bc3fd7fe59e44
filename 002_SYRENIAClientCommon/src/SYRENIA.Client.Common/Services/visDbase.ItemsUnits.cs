/*
 * Reads sales and catalog data from a SQL Server database, using the connection settings held in
 * visModule._visServerInfo. The three methods follow the same steps. Each builds a SQL login
 * connection string and opens visModule.DB_SQLConn through Db_Connect. Only when that shared
 * connection reports Open does it run queries through GetData and map the returned DataTable rows
 * into model objects. Any exception is caught and the method returns a fallback value instead of
 * throwing: the caller's invoice number, or a list that may be empty or only partly filled.
 * FindInvoiceNoAsync also writes its result to visModule.GetInvoiceNumber.
 */
using Core.Common.Model.Security;
using Newtonsoft.Json;
using SYRENIA.Client.Common.EnumsAr;
using SYRENIA.Client.Common.Helpers;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace SYRENIA.Client.Common.Services
{
    public partial class visDbase : IVisDbase
    {
        /// <summary>
        /// Works out the next invoice number for a property and invoice type. It takes the highest
        /// existing number and increments it, or falls back to FNum, or to "1" when FNum is empty.
        /// The method contains no await, so it finishes synchronously and returns an already
        /// completed task.
        /// </summary>
        public async Task<string> FindInvoiceNoAsync(int GetPropId, int GetTp, string FNum)
        {
            string _visConString = "";
            string _visIPAdderss = "";
            string _visDbase = "";
            string _visUSER = "";
            string _visPassword = "";
            string _visSql = "";
            string _newnum = "";

            // Host, database, user and password all come from the shared server info, so that info
            // must be filled in before this runs.
            visServerInfo visCurrServInfo = visModule._visServerInfo;

            _visIPAdderss = visCurrServInfo.IPadderss;
            _visDbase = visCurrServInfo.Dbase;
            _visUSER = visCurrServInfo.User;
            _visPassword = visCurrServInfo.Password;

            string _visIntegratedSecurity;
            // Both sides of this comparison are constants and it is false, so the suffix stays
            // empty and the connection authenticates with the User Id and Password from the server
            // info.
            if (!("0" == "1"))
            {
                _visIntegratedSecurity = "";
            }
            else
            {
                _visIntegratedSecurity = ";Integrated Security=True";
            }
            try
            {
                // The connection timeout comes from tOut, which is shared by the partial class.
                _visConString = "Data Source=" + _visIPAdderss + @";Initial Catalog = " + _visDbase + @";User Id =" + _visUSER + @";Password =" + _visPassword + @";Connection Timeout=" + tOut + _visIntegratedSecurity;
                Db_Connect(_visConString);
                // The open check reads the shared visModule.DB_SQLConn that Db_Connect sets. If it
                // is not open, no query runs and _newnum stays empty.
                if ((visModule.DB_SQLConn.State == System.Data.ConnectionState.Open))
                {
                    // Inum is converted to int in SQL, so the maximum is numeric rather than
                    // textual: 10 beats 9, where a string comparison would pick "9".
                    _visSql = "Select Max(Convert(int, [Inum])) As MaxNum From tblSaleInvoice Where PropID= " + GetPropId + " And IType=" + GetTp + ";";
                    System.Data.DataTable _visDt = GetData(_visConString, _visSql);
                    if (_visDt != null)
                    {
                        // A DBNull maximum means no invoice matched this PropID and IType, so the
                        // fallback branch further down is used.
                        if (!(_visDt.Rows[0]["MaxNum"] is DBNull))
                        {
                            // Numeric case, for example a maximum of 41, which becomes "42".
                            if (IsNumeric(_visDt.Rows[0]["MaxNum"]))
                            {
                                _newnum = Convert.ToString(Convert.ToDouble(_visDt.Rows[0]["MaxNum"]) + 1);
                            }
                            else
                            {
                                // Non-numeric case: the code tries to increment the trailing digit
                                // run of the value, starting by looking only at its last
                                // character.
                                int ended = 1;
                                string strSub = Right(_visDt.Rows[0]["MaxNum"].ToString(), ended);
                                if (IsNumeric(strSub))
                                {
                                    // A single trailing digit below 9 is simply bumped in place.
                                    // For example, "AB3" gives strSub "3" and the result "AB4".
                                    if (ToInt32(strSub) < 9)
                                    {
                                        strSub = (ToInt32(strSub) + 1).ToString();
                                        _newnum = Left(_visDt.Rows[0]["MaxNum"].ToString(), ToInt32( _visDt.Rows[0]["MaxNum"].ToString().Length) - 1) + strSub;

                                        visModule.GetInvoiceNumber = _newnum;

                                        // This early return skips the shared assignment at the end
                                        // of the method, which is why GetInvoiceNumber is set just
                                        // above it.
                                        return _newnum;
                                    }

                                    // Widens the suffix one character to the left at a time while
                                    // it stays numeric. For "AB19", ended goes 2 ("19") then 3
                                    // ("B19"). The non-numeric "B19" makes it step back to 2 and
                                    // stop, leaving strSub "19".
                                    while (IsNumeric(strSub) && ended <= ToInt32(_visDt.Rows[0]["MaxNum"].ToString().Length))
                                    {
                                        ended = ended + 1;
                                        strSub = Right(_visDt.Rows[0]["MaxNum"].ToString(), ended);

                                        if (!IsNumeric(strSub))
                                        {
                                            ended = ended - 1;
                                            strSub = Right(_visDt.Rows[0]["MaxNum"].ToString(), ended);
                                            break;
                                        }

                                    }

                                    if (ended > 0)
                                    {
                                        // The trailing digit run is incremented as a number, so
                                        // "19" becomes "20" and "099" becomes "100".
                                        strSub = (ToInt32(strSub) + 1).ToString();
                                        _newnum = Left(_visDt.Rows[0]["MaxNum"].ToString(), ended) + strSub;
                                    }
                                    else
                                    {
                                        _newnum = _visDt.Rows[0]["MaxNum"].ToString() + "1";

                                    }

                                }
                                else
                                {
                                    // When the last character is not a digit, "1" is appended, so
                                    // "AB" becomes "AB1".
                                    _newnum = _visDt.Rows[0]["MaxNum"].ToString() + "1";

                                }
                            }
                        }
                        else
                        {
                            // No existing invoice for this property and type: use the caller's
                            // FNum, or "1" when FNum is empty.
                            _newnum = FNum == "" ? "1" : FNum;

                        }
                    }
                    else
                    {
                        // GetData returned no table, so the same FNum or "1" fallback applies.
                        _newnum = FNum == "" ? "1" : FNum;

                    }
                }

                // The result is also stored in the shared GetInvoiceNumber. When the connection
                // did not open, the stored and returned value is an empty string.
                visModule.GetInvoiceNumber = _newnum;

                return _newnum;

            }
            catch (Exception)
            {
                // On any exception the caller's FNum is stored and returned unchanged, without the
                // "1" substitution used above.
                visModule.GetInvoiceNumber = FNum;

                return FNum;
            }
        }
        /// <summary>
        /// Builds one flat list of every unit a material can be sold in, taken from three sources
        /// in order. First come the primary unit of every material, then the secondary unit where
        /// uid2 &gt; 0, then the coded extra units Code2 to Code16. Entries for one material are
        /// spread across these groups, so consumers must filter by Mid.
        /// </summary>
        public async Task<List<VisMatUnits>> GetMatUnits()
        {
            string _visConString = "";
            string _visIPAdderss = "";
            string _visDbase = "";
            string _visUSER = "";
            string _visPassword = "";
            string _visSql = "";
            // A single counter spans all three passes, so Ord numbers every entry in the list
            // uniquely, starting at 1, in the order it was added.
            int _ord = 1;
            string unitar = "";
            string uniten = "";
            List<VisMatUnits> _units = new List<VisMatUnits>();
            // Lookup table of unit names, used to fill uANa and uENa on each entry.
            List<VisUnits> _allUnits = new List<VisUnits>();

            visServerInfo visCurrServInfo = visModule._visServerInfo;

            _visIPAdderss = visCurrServInfo.IPadderss;
            _visDbase = visCurrServInfo.Dbase;
            _visUSER = visCurrServInfo.User;
            _visPassword = visCurrServInfo.Password;

            string _visIntegratedSecurity;
            if (!("0" == "1"))
            {
                _visIntegratedSecurity = "";
            }
            else
            {
                _visIntegratedSecurity = ";Integrated Security=True";
            }
            try
            {
                _visConString = "Data Source=" + _visIPAdderss + @";Initial Catalog = " + _visDbase + @";User Id =" + _visUSER + @";Password =" + _visPassword + @";Connection Timeout=" + tOut + _visIntegratedSecurity;
                Db_Connect(_visConString);
                if ((visModule.DB_SQLConn.State == System.Data.ConnectionState.Open))
                {
                    // Seeding Uid 0 lets materials with unit id 0 resolve to the "Not defined"
                    // names instead of the default piece names.
                    _allUnits.Add(new VisUnits() { Uid = 0, ANa = "بدون تحديد", ENa = "Not defined" });
                    // If this query yields no table, only the Uid 0 entry is in the lookup, and
                    // every other unit falls back to the piece names.
                    _visSql = "SELECT UID, ANa, ENa FROM tblUnits";
                    System.Data.DataTable _visDt = GetData(_visConString, _visSql);
                    if (_visDt != null)
                    {
                        foreach (DataRow unitRow in _visDt.Rows)
                        {
                            VisUnits _row = new VisUnits();
                            _row.Uid = ToInt32(unitRow["UID"]);
                            _row.ANa = ToString(unitRow["ANa"]);
                            _row.ENa = ToString(unitRow["ENa"]);
                            _allUnits.Add(_row);
                        }
                    }
                    // Primary units have a conversion factor Cu fixed at 1.
                    _visSql = "SELECT 	Mid= i.mid, UID= i.uid, Cu= 1 FROM tblmats i";
                    var _dt = GetData(_visConString, _visSql);
                    if (_dt != null)
                    {
                        foreach (DataRow Sqldr in _dt.Rows)
                        {
                            VisMatUnits matUnit = new VisMatUnits();
                            matUnit.Mid = ToInt32(Sqldr["Mid"]);
                            matUnit.Uid = ToInt32(Sqldr["UID"]);
                            matUnit.Cu = ToDouble(Sqldr["Cu"]);
                            // Prz stays 0 for primary and secondary units. Only the coded units in
                            // the third pass read a value from the database.
                            matUnit.Prz = 0;
                            try
                            {
                                // Find returns null when no unit matches, and ?. turns that into a
                                // null name, which the lines below replace with default Arabic and
                                // English piece names.
                                unitar = _allUnits.Find(u => u.Uid == matUnit.Uid)?.ANa;
                                uniten = _allUnits.Find(u => u.Uid == matUnit.Uid)?.ENa;
                            }
                            catch (Exception)
                            {
                            }
                            matUnit.uANa = string.IsNullOrEmpty(unitar) ? "قطعة" : unitar;
                            matUnit.uENa = string.IsNullOrEmpty(uniten) ? "Piece" : uniten;
                            // Ord is set before the counter advances, so the first entry gets 1.
                            matUnit.Ord = _ord;
                            _units.Add(matUnit);
                            _ord++;
                        }
                    }
                    // Secondary units use uid2 with its own factor cu2. Materials with uid2 of 0
                    // or less have no secondary unit and are skipped.
                    _visSql = "SELECT Mid =i.mid, UID= i.uid2,	Cu=i.cu2 FROM tblmats i WHERE i.uid2>0";
                    _dt = GetData(_visConString, _visSql);
                    if (_dt != null)
                    {
                        foreach (DataRow Sqldr in _dt.Rows)
                        {
                            VisMatUnits matUnit = new VisMatUnits();
                            matUnit.Mid = ToInt32(Sqldr["Mid"]);
                            matUnit.Uid = ToInt32(Sqldr["UID"]);
                            matUnit.Cu = ToDouble(Sqldr["Cu"]);
                            matUnit.Prz = 0;
                            try
                            {
                                unitar = _allUnits.Find(u => u.Uid == matUnit.Uid)?.ANa;
                                uniten = _allUnits.Find(u => u.Uid == matUnit.Uid)?.ENa;
                            }
                            catch (Exception)
                            {
                            }
                            matUnit.uANa = string.IsNullOrEmpty(unitar) ? "قطعة" : unitar;
                            matUnit.uENa = string.IsNullOrEmpty(uniten) ? "Piece" : uniten;
                            matUnit.Ord = _ord;
                            _units.Add(matUnit);
                            _ord++;
                        }
                    }



                    // CROSS APPLY with VALUES turns the 15 column groups Code2 to Code16 of each
                    // material into separate rows (MID, Code, prz, Cu, UID). Each unit is resolved
                    // by matching its NCode name against either the Arabic or the English unit
                    // name, taking the first match. Rows with a null code or an unresolved unit
                    // are dropped. Results are ordered by MID within this pass only.
                    _visSql = @"SELECT t.* 
                            FROM tblmats
                            CROSS APPLY(
                                VALUES 
                                    (MID,Code2,PCode2,QtyCode2, (select top(1) UID from tblUnits where ANa = NCode2 OR ENa = NCode2)), 
                                    (MID,Code3,PCode3,QtyCode3, (select top(1) UID from tblUnits where ANa = NCode3 OR ENa = NCode3)), 
                                    (MID,Code4,PCode4,QtyCode4, (select top(1) UID from tblUnits where ANa = NCode4 OR ENa = NCode4)), 
                                    (MID,Code5,PCode5,QtyCode5, (select top(1) UID from tblUnits where ANa = NCode5 OR ENa = NCode5)), 
                                    (MID,Code6,PCode6,QtyCode6, (select top(1) UID from tblUnits where ANa = NCode6 OR ENa = NCode6)), 
                                    (MID,Code7,PCode7,QtyCode7, (select top(1) UID from tblUnits where ANa = NCode7 OR ENa = NCode7)), 
                                    (MID,Code8,PCode8,QtyCode8, (select top(1) UID from tblUnits where ANa = NCode8 OR ENa = NCode8)), 
                                    (MID,Code9,PCode9,QtyCode9, (select top(1) UID from tblUnits where ANa = NCode9 OR ENa = NCode9)), 
                                    (MID,Code10,PCode10,QtyCode10, (select top(1) UID from tblUnits where ANa = NCode10 OR ENa = NCode10)), 
                                    (MID,Code11,PCode11,QtyCode11, (select top(1) UID from tblUnits where ANa = NCode11 OR ENa = NCode11)), 
                                    (MID,Code12,PCode12,QtyCode12, (select top(1) UID from tblUnits where ANa = NCode12 OR ENa = NCode12)), 
                                    (MID,Code13,PCode13,QtyCode13, (select top(1) UID from tblUnits where ANa = NCode13 OR ENa = NCode13)), 
                                    (MID,Code14,PCode14,QtyCode14, (select top(1) UID from tblUnits where ANa = NCode14 OR ENa = NCode14)), 
                                    (MID,Code15,PCode15,QtyCode15, (select top(1) UID from tblUnits where ANa = NCode15 OR ENa = NCode15)), 
                                    (MID,Code16,PCode16,QtyCode16, (select top(1) UID from tblUnits where ANa = NCode16 OR ENa = NCode16)) 
                            ) t(MID, Code, prz, Cu, UID) 
                            where(not t.Code IS NULL) AND(not t.UID IS NULL) 
                            order by MID; ";

                    // _dt is reused for each query, so the null check below refers only to this
                    // third query.
                    _dt = GetData(_visConString, _visSql);

                    if (_dt != null)
                    {
                        foreach (DataRow Sqldr in _dt.Rows)
                        {
                            VisMatUnits matUnit = new VisMatUnits();
                            matUnit.Mid = ToInt32(Sqldr["Mid"]);
                            matUnit.Uid = ToInt32(Sqldr["UID"]);
                            matUnit.Cu = ToDouble(Sqldr["Cu"]);
                            // Coded units carry their own price from the PCodeN column, unlike the
                            // first two passes.
                            matUnit.Prz = ToDouble(Sqldr["prz"]);
                            try
                            {
                                unitar = _allUnits.Find(u => u.Uid == matUnit.Uid)?.ANa;
                                uniten = _allUnits.Find(u => u.Uid == matUnit.Uid)?.ENa;
                            }
                            catch (Exception)
                            {
                            }
                            matUnit.uANa = string.IsNullOrEmpty(unitar) ? "قطعة" : unitar;
                            matUnit.uENa = string.IsNullOrEmpty(uniten) ? "Piece" : uniten;
                            matUnit.Ord = _ord;
                            _units.Add(matUnit);
                            _ord++;
                        }                           
                    }
                }
                // When the connection did not open, this returns an empty list.
                return _units;
            }
            catch (Exception)
            {
                // Entries added before the failure are kept, so a partial list can be returned
                // without any sign of the error.
                return _units;
            }

        }

        /// <summary>
        /// Loads sellable items with their price columns, unit, tax and class fields. It picks a
        /// single effective Price per item based on the price type configured for the current sale
        /// property.
        /// </summary>
        public async Task<List<VisMobileItem>> GetMobileItems()
        {
            string _visConString = "";
            string _visIPAdderss = "";
            string _visDbase = "";
            string _visUSER = "";
            string _visPassword = "";
            string _visSql = "";
            List<VisMobileItem> _visMobileItems = new List<VisMobileItem>();
            visServerInfo visCurrServInfo = visModule._visServerInfo;
          
            _visIPAdderss = visCurrServInfo.IPadderss;
            _visDbase = visCurrServInfo.Dbase;
            _visUSER = visCurrServInfo.User;
            _visPassword = visCurrServInfo.Password;

            string _visIntegratedSecurity;
            if (!("0" == "1"))
            {
                _visIntegratedSecurity = "";
            }
            else
            {
                _visIntegratedSecurity = ";Integrated Security=True";
            }
            try
            {
                _visConString = "Data Source=" + _visIPAdderss + @";Initial Catalog = " + _visDbase + @";User Id =" + _visUSER + @";Password =" + _visPassword + @";Connection Timeout=" + tOut + _visIntegratedSecurity;
                Db_Connect(_visConString);
                if ((visModule.DB_SQLConn.State == System.Data.ConnectionState.Open))
                {
                    // 0 means no configured price type, which leads to the default Price column.
                    int priceTypeId = 0;

                    try
                    {
                        // The sale property id comes from the shared server info. Values of 0 or
                        // less skip the lookup.
                        int salepropid = visCurrServInfo.GetSalePropId;

                        if(salepropid > 0)
                        {
                            _visSql = @"SELECT TOP(1) Opt2 FROM  tblPropInvoice WHERE ZPRID =" + salepropid.ToString();

                            DataTable datPropInv = GetData(_visConString, _visSql);

                            if (datPropInv != null)
                            {
                                // Reading Rows[0] of an empty table throws. The empty catch below
                                // absorbs that, along with any conversion failure, so priceTypeId
                                // stays 0.
                                priceTypeId = ToInt32(datPropInv.Rows[0]["Opt2"]);
                            }
                        }
                        
                    }
                    catch (Exception)
                    {

                    }

                    // Every join is an inner join. Items with no tblMatPrices row, no tblUnits row
                    // for their UID, or no tblMatClass row for their CLAID are left out. The
                    // "Price" alias is p.Price4, so every branch below that reads "Price" yields
                    // Price4.
                    _visSql = @"SELECT i.Mid as Id, i.ANa as NameOther, i.ENa as NameEnglish, i.Note as Description, i.Code as ItemCode, i.CATID as CategoryId, p.Price4 as Price, i.UID as UnitId, u.ANa as UnitNameOther, u.ENa as UnitNameEnglish, i.TaxRate as Tax, i.Opt1 as TblMatsOpt1, i.Opt2 as TblMatsOpt2, p.Price1 as Price1, p.Price2 as Price2, p.Price3 as Price3, p.Price4 as Price4, p.Price5 as Price5, p.Price6 as Price6, p.Price7 as Price7, p.Price8 as Price8, p.Price9 as Price9, p.Price10 as Price10,p.Price11 as Price11, p.Price12 as Price12, i.UID as UID, i.UID2 as UID2, i.TaxRate, i.TaxRate2, i.TaxKind, i.TaxKind2, i.CH, i.CU2, i.WIDin, i.WIDout, i.SaleDis, c.Opt2 as matClass FROM tblMats i INNER JOIN tblMatPrices p ON i.MID = p.MID JOIN tblUnits u ON u.UID = i.UID INNER JOIN tblMatClass c ON i.CLAID = c.CLAID ";

                    DataTable dt = GetData(_visConString, _visSql);

                    if (dt != null)
                    {
                        foreach (DataRow Sqldr in dt.Rows)
                        {
                            VisMobileItem _row = new VisMobileItem();
                            _row.Id = ToInt32(Sqldr["Id"]);
                            _row.NameEnglish = ToString(Sqldr["NameEnglish"]);
                            _row.NameOther = ToString(Sqldr["NameOther"]);
                            _row.Description = ToString(Sqldr["Description"]);
                            _row.ItemCode = ToString(Sqldr["ItemCode"]);
                            _row.CategoryId = ToInt32(Sqldr["CategoryId"]);

                            // When no price type is configured, or it is 0 or negative, the else
                            // branch uses the Price column, which is Price4.
                            if (priceTypeId > 0)
                            {
                                // Maps the configured price type to a price column. For example,
                                // type 2 reads Price3 and type 5 reads Price1. Types 1, 9, 10, 12
                                // and any unlisted value all end up with Price4, either directly
                                // or through the "Price" alias.
                                switch (priceTypeId)
                                {
                                    case (0):
                                        _row.Price = ToDouble(Sqldr["Price"]);
                                        break;
                                    case (1):
                                        _row.Price = ToDouble(Sqldr["Price4"]);
                                        break;
                                    case (2):
                                        _row.Price = ToDouble(Sqldr["Price3"]);
                                        break;
                                    case (3):
                                        _row.Price = ToDouble(Sqldr["Price6"]);
                                        break;
                                    case (4):
                                        _row.Price = ToDouble(Sqldr["Price7"]);
                                        break;
                                    case (5):
                                        _row.Price = ToDouble(Sqldr["Price1"]);
                                        break;
                                    case (6):
                                        _row.Price = ToDouble(Sqldr["Price5"]);
                                        break;
                                    case (7):
                                        _row.Price = ToDouble(Sqldr["Price8"]);
                                        break;
                                    case (8):
                                        _row.Price = ToDouble(Sqldr["Price2"]);
                                        break;
                                    case (9):
                                        _row.Price = ToDouble(Sqldr["Price"]);
                                        break;
                                    case (10):
                                        _row.Price = ToDouble(Sqldr["Price"]);
                                        break;
                                    case (11):
                                        _row.Price = ToDouble(Sqldr["Price9"]);
                                        break;
                                    case (12):
                                        _row.Price = ToDouble(Sqldr["Price"]);
                                        break;
                                    default:
                                        _row.Price = ToDouble(Sqldr["Price"]);
                                        break;
                                }
                            }
                            else
                            {
                                _row.Price = ToDouble(Sqldr["Price"]);
                            }

                            // No image data is loaded here, so Image is always an empty string.
                            _row.Image = "";
                            _row.UnitId = ToInt32(Sqldr["UnitId"]);
                            _row.UnitNameEnglish = ToString(Sqldr["UnitNameEnglish"]);
                            _row.UnitNameOther = ToString(Sqldr["UnitNameOther"]);
                            _row.Tax = ToDouble(Sqldr["Tax"]);
                            _row.TblMatsOpt1 = ToInt32(Sqldr["TblMatsOpt1"]);
                            _row.TblMatsOpt2 = ToInt32(Sqldr["TblMatsOpt2"]);
                            // All twelve price columns are copied as well, so callers can switch
                            // price levels without querying again.
                            _row.Price1 = ToDouble(Sqldr["Price1"]);
                            _row.Price2 = ToDouble(Sqldr["Price2"]);
                            _row.Price3 = ToDouble(Sqldr["Price3"]);
                            _row.Price4 = ToDouble(Sqldr["Price4"]);
                            _row.Price5 = ToDouble(Sqldr["Price5"]);
                            _row.Price6 = ToDouble(Sqldr["Price6"]);
                            _row.Price7 = ToDouble(Sqldr["Price7"]);
                            _row.Price8 = ToDouble(Sqldr["Price8"]);
                            _row.Price9 = ToDouble(Sqldr["Price9"]);
                            _row.Price10 = ToDouble(Sqldr["Price10"]);
                            _row.Price11 = ToDouble(Sqldr["Price11"]);
                            _row.Price12 = ToDouble(Sqldr["Price12"]);
                            _row.UID = ToInt32(Sqldr["UID"]);
                            _row.UID2 = ToInt32(Sqldr["UID2"]);
                            _row.TaxRate = ToDouble(Sqldr["TaxRate"]);
                            _row.TaxRate2 = ToDouble(Sqldr["TaxRate2"]);
                            _row.TaxKind = ToInt32(Sqldr["TaxKind"]);
                            _row.TaxKind2 = ToInt32(Sqldr["TaxKind2"]);
                            // GetCu holds the secondary unit factor CU2, matching the cu2 used for
                            // secondary units in GetMatUnits.
                            _row.GetCh = ToDouble(Sqldr["Ch"]);
                            _row.GetCu = ToDouble(Sqldr["CU2"]);
                            _row.GetWIDin = ToInt32(Sqldr["WIDin"]);
                            _row.GetWIDout = ToInt32(Sqldr["WIDout"]);
                            _row.GetSaleDis = ToDouble(Sqldr["SaleDis"]);
                            // MatClass comes from the class table's Opt2 column, not from the
                            // material row.
                            _row.MatClass = ToInt32(Sqldr["matClass"]);
                            
                            _visMobileItems.Add(_row);
                        }
                    }
                }
                // When the connection did not open, this returns an empty list.
                return _visMobileItems;
            }
            catch (Exception)
            {
                // Items mapped before an exception are kept in the returned list.
                return _visMobileItems;
            }
        }

    }

}
