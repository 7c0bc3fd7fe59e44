/*
 * Holds header, footer and column-title text for a report, a long options value, and a Guid Id
 * that is generated fresh each time an instance is constructed.
 */
using System;

namespace SYRENIA.Client.Common.Models
{
	public class VisMobileReportData
	{
		public string HeaderImage { get; set; } = null;


		public string HeaderLeft { get; set; } = null;
		public string HeaderCenter { get; set; } = null;
		public string HeaderRight { get; set; } = null;

		public string FooterImage { get; set; } = null;
		public string FooterLeft { get; set; } = null;
		public string FooterCenter { get; set; } = null;
		public string FooterRight { get; set; } = null;
		public long ReportOptions { get; set; } = 0;
		public string ColumnsTitle { get; set; } = null;

		public Guid Id { get; set; } = Guid.NewGuid();
	}
}
