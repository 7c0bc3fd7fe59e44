/*
 * Maps a payment header to a SQLite table through sqlite-net. GetEGUID is the primary key, and
 * GetEnt_LS, a list of VisEntryDetailsInfo rows, is excluded from the table. Saving a header
 * therefore does not save its detail rows; they must be stored separately, and their Guid GetEGUID
 * can carry this header's key. Every other public property becomes a column.
 */
using SQLite;
using System;
using System.Collections.Generic;

namespace SYRENIA.Client.Common.Models
{
    public class VisTakePaymentInfo
    {

        /// <summary>
        /// Each new instance gets a fresh Guid, so a header built in code already has a unique key.
        /// When sqlite-net reads a row, it sets the property after construction and replaces that
        /// Guid with the stored one. Inserting such a read-back object again with the same key
        /// violates the primary key constraint.
        /// </summary>
        [PrimaryKey]
        public Guid GetEGUID { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Stays null until assigned, and sqlite-net never reads or writes it because of Ignore.
        /// </summary>
        [Ignore]
        public List<VisEntryDetailsInfo> GetEnt_LS { get; set; }

        public int GetPID { get; set; }
        public double GetTotal { get; set; }
        public double GetLtotal { get; set; }
        public double GetMtotal { get; set; }
        public int GetCID { get; set; }
        public string GetPnum { get; set; }
        public string GetPdoc { get; set; }
        public DateTime GetPDate { get; set; }
        public int GetGID { get; set; }
        public double GetDis { get; set; }
        public bool GetIsDel { get; set; }
        public bool GetIsTrans { get; set; }
        public string GetNote { get; set; }
        public string GetTag { get; set; }
        public double GetCValue { get; set; }
        public string GetBook { get; set; }
        public int GetTp { get; set; }
        public int GetAcc181 { get; set; }
        public int GetAccDis { get; set; }
        public double GetTotDis { get; set; }
        public int GetGNo { get; set; }
        public int GetLic { get; set; }
        public int GetMyNum { get; set; }
        public int GetPropID { get; set; }
        public int GetProjId { get; set; }
        public string GetCheckNo { get; set; }
        public string GetCheckDate { get; set; }
        public string GetBank { get; set; }
        public int GetInvID { get; set; }
        public int GetInvType { get; set; }
        public string GetInvNum { get; set; }
        public string GetInvBook { get; set; }
        public double GetLastPay { get; set; }     
        public int GetBranchID { get; set; }
        public int GetPlanID { get; set; }
        public int GetFUserID { get; set; }
        public int GetTUserID { get; set; }
        public int GetDState { get; set; }
        public string GetDRem { get; set; }
        /// <summary>
        /// GetGUID gets its own NewGuid, independent of GetEGUID, so a new instance carries two
        /// different Guids unless one is copied into the other.
        /// </summary>
        public Guid GetGUID { get; set; } = Guid.NewGuid();
        public int GetTtp { get; set; }
        public string GetNum { get; set; }
        public int GetPubNum { get; set; }
        /// <summary>
        /// DateTime fields here default to DateTime.MinValue when not set. GetDueDate is a DateTime
        /// here, not a string as in VisTakePaySndInfo.
        /// </summary>
        public DateTime GetDate { get; set; }
        public DateTime GetDueDate { get; set; }
        public double GetTotalNet { get; set; }
        public int GetAccMain { get; set; }
        public int GetOposit { get; set; }
        public double GetRate { get; set; }
        public int GetMatCnt { get; set; }
        public double GetProfit { get; set; }
        public string GetRefrens { get; set; }
        public int GetCashID { get; set; }
        public int GetLimiteID { get; set; }
        public double GetPayment2 { get; set; }
        public int GetSubNum { get; set; }
        public int GetSessionID { get; set; }
        public string GetC_Time { get; set; }
        public int GetVtype { get; set; }
        public int GetVid { get; set; }
        public DateTime GetVDate { get; set; }
        public int GetAccNo { get; set; }
        public int GetUser { get; set; }
        public string GetDocNo { get; set; }
        public double GetVal { get; set; }
        public double GetCcRate { get; set; }
        public int GetForType { get; set; }
        public int GetBookType { get; set; }
        public int GetBookNo { get; set; }
        public int GetCashG { get; set; }
        public int GetNoteToCash { get; set; }
        public int GetPosNo { get; set; }
        public int GetDrawerNo { get; set; }

    }

}
