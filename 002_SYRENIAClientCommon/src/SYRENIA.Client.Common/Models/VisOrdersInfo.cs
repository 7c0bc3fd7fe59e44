/*
 * Holds one order header with its lines in GetMats_LS, as plain settable properties with no logic
 * or storage attributes. Strings start as null and numbers at zero, and both GetMats_LS and
 * GetGUID keep their defaults until assigned.
 */
using System;
using System.Collections.Generic;

namespace SYRENIA.Client.Common.Models
{
	public class VisOrdersInfo
	{

		/// <summary>
		/// With no initializer, this is null on a new instance, so callers must assign a list
		/// before adding lines.
		/// </summary>
		public List<VisOrderTafInfo> GetMats_LS { get; set; }

		public int GetOID { get; set; }

		public string GetONum { get; set; } = null;

		public int GetAID { get; set; }
		public string GetODate1 { get; set; } = null;

		public string GetODate2 { get; set; } = null;

		public int GetOtype { get; set; }
		/// <summary>
		/// The totals are stored as given, not summed from GetMats_LS.
		/// </summary>
		public double GetTotal { get; set; }
		public double GetLtotal { get; set; }
		public double GetMtotal { get; set; }
		public double GetTotQuant { get; set; }
		public double GetTotWeight { get; set; }
		public string GetOdoc { get; set; } = null;

		public int GetIsOrder { get; set; }
		public int GetIsFinish { get; set; }
		public string GetBook { get; set; } = null;

		public int GetMyNum { get; set; }
		public int GetTp { get; set; }
		public int GetCID { get; set; }
		public string GetDName { get; set; } = null;

		public string GetSName { get; set; } = null;

		public string GetCName { get; set; } = null;

		public int GetCustID { get; set; }
		public int GetSuppID { get; set; }
		public int GetPropID { get; set; }
		public int GetProjId { get; set; }
		public double GetDis { get; set; }
		public string GetNote { get; set; } = null;

		public string GetTag { get; set; } = null;

		public double GetCValue { get; set; }
		public int GetIsStop { get; set; }
		public int GetIsReady { get; set; }
		public string GetFPrnt { get; set; } = null;

		public int GetIsInternal { get; set; }
		public int GetMatTransId { get; set; }
		public string GetMatTransTg { get; set; } = null;

		public int GetBranchID { get; set; }
		/// <summary>
		/// Unlike VisInvoiceInfo.GetGUID, this has no initializer, so each new order carries the
		/// default Guid until a caller sets one.
		/// </summary>
		public Guid GetGUID { get; set; }
		public int GetFUserID { get; set; }
		public int GetTUserID { get; set; }
		public int GetDState { get; set; }
		public string GetDrem { get; set; } = null;

	}
}
