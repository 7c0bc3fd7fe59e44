/*
 * Carries one record of flat, independently settable values with no behaviour, so any agreement
 * between its totals, flags and references is left to whoever fills it. Strings start as null,
 * numbers at zero and GetIcDate at DateTime.MinValue until assigned.
 */
using System;

namespace SYRENIA.Client.Common.Models
{
	public class VisInvoiceCheckPartsInfo
	{
		public int GetIcId { get; set; }
		public int GetIid { get; set; }
		public string GetINum { get; set; } = null;

		/// <summary>
		/// This is the only DateTime member; the date-like members below are strings that this
		/// class neither parses nor checks.
		/// </summary>
		public DateTime GetIcDate { get; set; }
		public int GetItype { get; set; }
		public string GetIBook { get; set; } = null;

		public double GetTotal { get; set; }
		public double GetLtotal { get; set; }
		public double GetMtotal { get; set; }
		public int GetCID { get; set; }
		public string GetBook { get; set; } = null;

		public int GetAID { get; set; }
		public string GetBank { get; set; } = null;

		public string GetCard { get; set; } = null;

		/// <summary>
		/// The Is-prefixed members here are ints and accept any integer; only GetIsColl at the end
		/// is declared bool.
		/// </summary>
		public int GetIsCheck { get; set; }
		public int GetIsCheck2 { get; set; }
		public int GetSID { get; set; }
		public int GetOrd { get; set; }
		public double GetTotal2 { get; set; }
		public double GetLtotal2 { get; set; }
		public double GetMTotal2 { get; set; }
		public int GetTp { get; set; }
		public int GetLic { get; set; }
		public string GetNote { get; set; } = null;

		public string GetTag { get; set; } = null;

		public string GetIcNum { get; set; } = null;

		public double GetCValue { get; set; }
		public int GetMyNum { get; set; }
		public string GetCheckNo { get; set; } = null;

		public string GetCheckDate { get; set; } = null;

		public int GetProjId { get; set; }
		public string GetDueDate { get; set; } = null;

		public int GetPropID { get; set; }
		public int GetWithEnt { get; set; }
		public int GetChkTp { get; set; }
		public int GetAIDdebt { get; set; }
		public int GetAIDcredit { get; set; }
		public int GetGNo { get; set; }
		public int GetGID { get; set; }
		public string GetDoc { get; set; } = null;

		public string GetSdate { get; set; } = null;

		public int GetChkPropID { get; set; }

		public bool GetIsColl { get; set; }
	}
}
