 
/*
 * Holds one line of data as plain settable properties with no attributes, key or logic, so every
 * value is whatever the caller assigns. Amounts are doubles, so sums of prices or quantities can
 * carry binary rounding.
 */
namespace SYRENIA.Client.Common.Models
{
    public class VisOrderTafInfo
    {

        public int GetOTID { get; set; }
        public int GetOID { get; set; }
        public int GetMID { get; set; }
        /// <summary>
        /// Three quantities sit side by side; nothing here relates them to each other or to GetCu.
        /// </summary>
        public double GetQuant1 { get; set; }
        public double GetQuant2 { get; set; }
        public double GetQuant3 { get; set; }
        /// <summary>
        /// GetPrice, GetLPrice and GetMPrice are independent doubles; no conversion between them is
        /// computed here.
        /// </summary>
        public double GetPrice { get; set; }
        public double GetLPrice { get; set; }
        public double GetMPrice { get; set; }
        public double GetWeight { get; set; }
        public double GetWeightPrice { get; set; }
        public int GetWID { get; set; }
        public int GetUID { get; set; }
        public double GetCu { get; set; }
        public int GetOrd { get; set; }
        public int GetLic { get; set; }
        public int GetProjId { get; set; }
        public int GetVID { get; set; }
        public int GetOpt1 { get; set; }
        public int GetOpt2 { get; set; }
        public string GetNote { get; set; }
        public string GetTag { get; set; }
        public int GetAcc2 { get; set; }
        public double GetVol2 { get; set; }
        public double GetPer2 { get; set; }
        public int GetAcc3 { get; set; }
        public double GetVol3 { get; set; }
        public double GetPer3 { get; set; }
        public int GetCn { get; set; }
        public int GetSz { get; set; }
        public string GetFPrnt { get; set; }
        public int GetMatG { get; set; }
        public int GetMatOp { get; set; }
        /// <summary>
        /// GetVolume is stored, not computed from GetWidth, GetLength and GetHeight, so changing a
        /// dimension leaves it unchanged until it is set again.
        /// </summary>
        public double GetWidth { get; set; }
        public double GetLength { get; set; }
        public double GetHeight { get; set; }
        public double GetVolume { get; set; }
        /// <summary>
        /// GetRDate is an int rather than a DateTime, so the code that fills it decides how the
        /// value is encoded.
        /// </summary>
        public int GetRDate { get; set; }
        public string GetSubCode { get; set; }
        public double GetCPrice { get; set; }
        public int GetOOid { get; set; }
        public int GetCostAcc { get; set; }
        public int GetPlanAcc { get; set; }
        public double GetCostPrice { get; set; }
        public string GetRem2 { get; set; }
        public string GetRem3 { get; set; }
        public string GetNum { get; set; }
        public string GetNa { get; set; }
        public string GetNe { get; set; }
        public string GetUna { get; set; }
        public string GetCode { get; set; }
        /// <summary>
        /// The up and down prices and percentages are four separate fields, and nothing checks that
        /// they agree.
        /// </summary>
        public double GetPriceUp { get; set; }
        public double GetPriceDn { get; set; }
        public double GetPerUp { get; set; }
        public double GetPerDn { get; set; }
        public int GetMatAcc { get; set; }

    }
}
