/*
 * Holds one flat record of ints, strings and a tax rate, including numbered Opt, MatAcc and
 * rptFile series, with no logic. Each value is stored exactly as assigned; strings start as null
 * and numbers at zero.
 */
namespace SYRENIA.Client.Common.Models
{
	public class VisPropInvoiceList
	{
		public int PRID { get; set; }
		public int ZPRID { get; set; }
		public string PRnum { get; set; } = null;

		public string ANa { get; set; } = null;

		public string ENa { get; set; } = null;

		public string SANa { get; set; } = null;

		public string SENa { get; set; } = null;

		public string Book { get; set; } = null;

		public string Fnum { get; set; } = null;

		public int CID { get; set; }
		public int TP { get; set; }
		/// <summary>
		/// Declared int, unlike VisCurrencyInfo's double Price, so it holds whole numbers only.
		/// </summary>
		public int Price { get; set; }
		public int WID { get; set; }
		public string SName { get; set; } = null;

		public string DName { get; set; } = null;

		/// <summary>
		/// Opt1 to Opt8 are independent ints; nothing here limits their range or relates them to
		/// one another.
		/// </summary>
		public int Opt1 { get; set; }
		public int Opt2 { get; set; }
		public int Opt3 { get; set; }
		public int Opt4 { get; set; }
		public int Opt5 { get; set; }
		public int Opt6 { get; set; }
		public int Opt7 { get; set; }
		public int Opt8 { get; set; }
		public int AIDmat { get; set; }
		public int AIDdis { get; set; }
		public int AIDadd { get; set; }
		public int AIDbox { get; set; }
		public int AIDcost { get; set; }
		public int AIDinv { get; set; }
		public int AIDsale { get; set; }
		public int AIDpurchase { get; set; }
		public int AIDtax { get; set; }
		/// <summary>
		/// TaxRate is stored beside TaxID but is not looked up from it, so the caller keeps the two
		/// in step.
		/// </summary>
		public int TaxID { get; set; }
		public double TaxRate { get; set; }
		public int ProjID { get; set; }
		/// <summary>
		/// These are seven separate string slots, rptFile to rptFile7, with no fallback from one to
		/// the next when one is null.
		/// </summary>
		public string rptFile { get; set; } = null;
		public string rptFile2 { get; set; } = null;
		public string rptFile3 { get; set; } = null;
		public string rptFile4 { get; set; } = null;
		public string rptFile5 { get; set; } = null;
		public string rptFile6 { get; set; } = null;
		public string rptFile7 { get; set; } = null;

		public string rptEmail { get; set; } = null;

		public int AIDpay { get; set; }
		public int AIDBank { get; set; }
		public int AIDVisa { get; set; }
		public int AIDcomp { get; set; }
		public int AIDsuq { get; set; }
		public int AccDes { get; set; }
		public int MaxDis { get; set; }
		public int MatAcc1 { get; set; }
		public int MatAcc2 { get; set; }
		public int MatAcc3 { get; set; }
		public int MatAcc4 { get; set; }
		public int MatAcc5 { get; set; }
		public int MatAcc6 { get; set; }
		public int AIDTaxLn { get; set; }
		public int BranchID { get; set; }
	}
}
