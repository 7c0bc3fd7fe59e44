/*
 * Adds to the partial GenReportOfflineDetailDto the JSON fields colName and colHeader.
 * Required.Default lets either field be missing, and null values are left out when written.
 */
namespace SYRENIA.Client.Common.Services
{
    public partial class GenReportOfflineDetailDto
    {
        [Newtonsoft.Json.JsonProperty("colName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ColName { get; set; }

        [Newtonsoft.Json.JsonProperty("colHeader", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ColHeader { get; set; }
    }
}
