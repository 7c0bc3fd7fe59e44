using SQLite;
using System;
using System.Collections.Generic;

namespace SYRENIA.Client.Common.Models
{
    public class VisTakePaymentInfo
    {

        [PrimaryKey]
        public Guid GetEGUID { get; set; } = Guid.NewGuid();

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
        public string GetDrem { get; set; }

    }

}
