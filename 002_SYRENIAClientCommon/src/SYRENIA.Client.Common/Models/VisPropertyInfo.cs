/*
 * Holds a small record of two ids, two names and an int type, with no logic.
 */
namespace SYRENIA.Client.Common.Models
{
	public class VisPropertyInfo
	{
		public int GetId { get; set; }
		public int GetZprid { get; set; }
		public string GetAna { get; set; } = null;

		public string GetEna { get; set; } = null;


		public int GetTp { get; set; }
	}
}
