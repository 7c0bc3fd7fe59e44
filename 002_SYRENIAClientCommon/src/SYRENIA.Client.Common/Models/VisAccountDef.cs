/*
 * Holds an Aid, a BranchId and two strings that start out null.
 */
namespace SYRENIA.Client.Common.Models
{
	public class VisAccountDef
	{
		public int Aid { get; set; }
		public string ANa { get; set; } = null;

		public string Note { get; set; } = null;

		public int BranchId { get; set; }
	}
}
