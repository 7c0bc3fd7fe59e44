/*
 * Plain data record with no attributes or logic. Unlike VisTakePaymentInfo, which uses a Guid
 * primary key, its GetGuid is a string, so comparing or converting between the two needs
 * Guid.Parse or ToString.
 */
using System;

namespace SYRENIA.Client.Common.Models
{
    public class VisTakePaySndInfo
    {
        public bool Style { get; set; } = false;
        public string GetGuid { get; set; }
        public int GetSID { get; set; }
        public double GetTotal { get; set; }
        public double GetLtotal { get; set; }
        public double GetMtotal { get; set; }
        public int GetCID { get; set; }
        public string GetSNum { get; set; }
        public string GetSdoc { get; set; }
        /// <summary>
        /// GetSdate is a DateTime and defaults to DateTime.MinValue. GetCheckDate and GetDueDate
        /// are strings with no enforced format, so they must be parsed before any date arithmetic.
        /// </summary>
        public DateTime GetSdate { get; set; }
        public int GetGID { get; set; }
        public double GetDis { get; set; }
        public bool GetIsDel { get; set; }
        public bool GetIsTrans { get; set; }
        public string GetNote { get; set; }
        public string GetTag { get; set; }
        public double GetCValue { get; set; }
        public string GetBook { get; set; }
        public int GetTp { get; set; }
        public int GetAccDebt { get; set; }
        public int GetAccCredit { get; set; }

        public int GetAccDis { get; set; }
        /// <summary>
        /// GetTotDis sits beside GetDis and GetAccDis with no rule tying them together, so any
        /// total must be computed by the caller.
        /// </summary>
        public double GetTotDis{ get; set; }
        public string GetCheckNo { get; set; }
        public string GetCheckDate { get; set; }
        public string GetBank { get; set; }
        public int GetGNo { get; set; }
        public int GetLic { get; set; }
        public string GetDueDate { get; set; }
        public int GetInvID { get; set; }
        public int GetInvType { get; set; }
        public string GetInvNum { get; set; }
        public string GetInvBook { get; set; }
        public int GetMyNum { get; set; }
        public int GetInvCRID { get; set; }
        public int GetProjId { get; set; }
        public int GetPropID { get; set; }
        /// <summary>
        /// GetIsParts and GetIsExchange default to false, like every bool here, so an unset record
        /// reads as neither.
        /// </summary>
        public bool GetIsParts { get; set; }
        public bool GetIsExchange { get; set; }
        public int GetBranchID { get; set; }
        public int GetFUserID { get; set; }
        public int GetTUserID { get; set; }
        public int GetDState { get; set; }
        public string GetDrem { get; set; }
        public int GetConID { get; set; }
    }
}
