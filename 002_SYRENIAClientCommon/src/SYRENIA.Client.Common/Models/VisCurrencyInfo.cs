/*
 * Holds one currency record as plain settable properties with no logic; its strings start as null
 * and its numbers at zero until a caller fills them.
 */
namespace SYRENIA.Client.Common.Models
{
	public class VisCurrencyInfo
	{
		public int CID { get; set; }
		public string ANa { get; set; } = null;

		public string ENa { get; set; } = null;

		public string Code { get; set; } = null;

		public string SubNa { get; set; } = null;

		public int SubCnt { get; set; }
		public double Price { get; set; }
		public int IsMain { get; set; }
		public int IsLocal { get; set; }
		public string SANa { get; set; } = null;

		public string SENa { get; set; } = null;

		public string SubEa { get; set; } = null;
	}
}
