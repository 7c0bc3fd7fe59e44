/*
 * Extends VisMobileReportData with two name strings in lowercase property names.
 */
namespace SYRENIA.Client.Common.Models
{
    public class MobileReportData : VisMobileReportData
    {
        public string nameEnglish { get; set; }
        public string nameOther { get; set; }
    }
}
