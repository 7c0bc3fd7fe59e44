/*
 * Two plain data types. VisPropVoucherList carries scalar fields plus GetFldCol, a list of
 * VisPropGridInfo entries, and VisPropGridInfo holds one entry's ids, order, names, flags and tag.
 * Nothing but that list links them, and neither type has attributes or methods.
 */
using System.Collections.Generic;

namespace SYRENIA.Client.Common.Models
{
    public class VisPropVoucherList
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
        public int GetOrd { get; set; }
        public int GetOpt1 { get; set; }
        public int GetOpt2 { get; set; }
        public int GetFld1 { get; set; }
        public int GetFld2 { get; set; }
        public int GetAIDdis { get; set; }
        public int GetAIDadd { get; set; }
        public int GetAIDbox { get; set; }
        public int GetAIDCost { get; set; }
        public string GetFNum { get; set; }
        public int GetCID { get; set; }
        public int GetIsMain { get; set; }
        public int GetLic { get; set; }
        public string GetNote { get; set; }
        public string GetTag { get; set; }
        public int GetUserId { get; set; }
        public int GetProjId { get; set; }
        public int GetAIDEx { get; set; }
        public int GetAIDExCom { get; set; }
        public string GetRptFile { get; set; }
        public string GetRptFile1 { get; set; }
        /// <summary>
        /// GetFldCol is a public field, not a property. It starts as an empty list, so it is
        /// non-null until reassigned, but serializers and data binding that handle only properties
        /// skip it.
        /// </summary>
        public List<VisPropGridInfo> GetFldCol = new List<VisPropGridInfo>();
        public int GetProp_Hi { get; set; }
        public int GetBranchID { get; set; }

    }

    public class VisPropGridInfo
    {

        public int GetPGID { get; set; }
        /// <summary>
        /// GetPRID has the same name and type as VisPropVoucherList.GetPRID, but nothing here
        /// checks that an entry's value matches its owning list.
        /// </summary>
        public int GetPRID { get; set; }
        public int GetTp { get; set; }
        public int GetFld { get; set; }

        public int GetOrd { get; set; }
        public string GetANa { get; set; }
        public string GetENa { get; set; }
        public int GetOpt { get; set; }
        /// <summary>
        /// GetIsShow and GetOpt are ints, not bools, so the code that reads them decides what each
        /// value means.
        /// </summary>
        public int GetIsShow { get; set; }
        public string GetTag { get; set; }
        public int GetWID { get; set; }

    }
}
