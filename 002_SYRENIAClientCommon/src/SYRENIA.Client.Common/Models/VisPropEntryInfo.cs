/*
 * Plain property bag with no attributes or logic. Its first nine members (GetPRID through GetTp)
 * repeat those of VisPropVoucherList in name and type. The two classes share no base type, so
 * values must be copied field by field to move between them.
 */
namespace SYRENIA.Client.Common.Models
{
    public class VisPropEntryInfo
    {
        
        public int GetPRID { get; set; }
        public int GetZPRID { get; set; }
        public string GetPRnum { get; set; }
        public string GetANa { get; set; }
        public string GetENa { get; set; }
        public string GetSANa { get; set; }
        public string GetSENa { get; set; }
        public string GetBook { get; set; }
        public int GetTp { get; set; }
        public int GetAIDpay { get; set; }
        public int GetAIDtake { get; set; }
        public int GetAIDdis { get; set; }
        public int GetAIDadd { get; set; }
        public int GetAIDbox { get; set; }
        public int GetAIDcost { get; set; }
        public int GetOpt1 { get; set; }
        public int GetOpt2 { get; set; }
        public string GetFNum { get; set; }
        public int GetCID { get; set; }
        public int GetIsMain { get; set; }
        public int GetInvTp { get; set; }
        public string GetInvBook { get; set; }
        public int GetBank { get; set; }
        public int GetCard { get; set; }
        public int GetProjID { get; set; }
        /// <summary>
        /// Spelled GetUserID here but GetUserId in VisPropVoucherList, so case-sensitive name
        /// matching treats them as different members.
        /// </summary>
        public int GetUserID { get; set; }
        public int GetBranchID { get; set; }
    }
}
