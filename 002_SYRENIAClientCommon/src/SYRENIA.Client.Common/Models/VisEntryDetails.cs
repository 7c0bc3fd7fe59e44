/*
 * Maps one detail row to a SQLite table through sqlite-net attributes. ID is the auto-incremented
 * key, and the other public properties become columns. Its Guid GetEGUID matches, in name and
 * type, the primary key of VisTakePaymentInfo, which holds a list of these rows in GetEnt_LS. No
 * code here ties the two, so linking and saving each row falls to the caller.
 */
using SQLite;
using System;

namespace SYRENIA.Client.Common.Models
{
    public class VisEntryDetailsInfo
    {
        /// <summary>
        /// sqlite-net leaves ID out of the insert and then sets it from the new row id, so any
        /// value set before the insert is replaced.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public Guid GetEGUID { get; set; }
        public int GetEDID { get; set; }
        public int GetAIDdebt { get; set; }
        public int GetAIDcredit { get; set; }
        public int GetAIDdis { get; set; }
        public double GetTotal { get; set; }
        public double GetLtotal { get; set; }
        public double GetMtotal { get; set; }
        public int GetCID { get; set; }
        public int GetOrd { get; set; }
        public int GetEID { get; set; }
        public int GetEType { get; set; }
        public int GetEDtype { get; set; }
        public double GetDis { get; set; }
        public string GetNote { get; set; }
        public string GetTag { get; set; }
        public int GetLic { get; set; }
        public string GetANo { get; set; }
        public string GetANa { get; set; }
        public string GetENa { get; set; }
        public string GetdisAno { get; set; }
        public string GetdisANa { get; set; }
        public string GetdisENa { get; set; }
        public int GetIsFinal { get; set; }
        public int GetProjId { get; set; }
        public int GetASID { get; set; }
        public int GetInvType { get; set; }
        public string GetInvNum { get; set; }
        public string GetInvBook { get; set; }
        public double GetLastPay { get; set; }
        public int GetLColor { get; set; }
        public int GetPlanID { get; set; }
        /// <summary>
        /// GetDt2 defaults to DateTime.MinValue when not set.
        /// </summary>
        public DateTime GetDt2 { get; set; }
        public int GetCID2 { get; set; }
        public double GetCid_Rate { get; set; }
        public int GetDelegateID { get; set; }
        public int GetMt { get; set; }
        public int GetAccount2 { get; set; }
        public int GetTaxID { get; set; }
        public int GetTermID { get; set; }

    }
}
