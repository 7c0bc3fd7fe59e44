using Newtonsoft.Json;
using SYRENIA.Client.Common.Services;
using System;
using System.Collections.Generic;
namespace SYRENIA.Client.Common.Services
{
    #region Main
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class GenReportsOffline
    {
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        [JsonProperty("tag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Tag { get; set; }

        [JsonProperty("rowVersion", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; }

        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }

        [JsonProperty("modifiedByUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? ModifiedByUserId { get; set; }

        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }

        [JsonProperty("organizationId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid OrganizationId { get; set; }

        [JsonProperty("organization", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GenOrganization Organization { get; set; }

        [JsonProperty("companyId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? CompanyId { get; set; }

        [JsonProperty("company", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GenCompany Company { get; set; }

        [JsonProperty("branchId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? BranchId { get; set; }

        [JsonProperty("branch", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GenBranch Branch { get; set; }

        [JsonProperty("allowAccessToCompnies", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? AllowAccessToCompnies { get; set; }

        [JsonProperty("allowAccessToBranches", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? AllowAccessToBranches { get; set; }

        [JsonProperty("nameEnglish", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NameEnglish { get; set; }

        [JsonProperty("nameOther", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NameOther { get; set; }

        [JsonProperty("reportTypeCode", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ReportTypeCode { get; set; }

        [JsonProperty("lHead1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LHead1 { get; set; }

        [JsonProperty("lHead2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LHead2 { get; set; }

        [JsonProperty("lHead3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LHead3 { get; set; }

        [JsonProperty("lHead4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LHead4 { get; set; }

        [JsonProperty("lHead5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LHead5 { get; set; }

        [JsonProperty("mHead1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MHead1 { get; set; }

        [JsonProperty("rHead1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RHead1 { get; set; }

        [JsonProperty("rHead2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RHead2 { get; set; }

        [JsonProperty("rHead3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RHead3 { get; set; }

        [JsonProperty("rHead4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RHead4 { get; set; }

        [JsonProperty("rHead5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RHead5 { get; set; }

        [JsonProperty("reportHeader", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ReportHeader { get; set; }

        [JsonProperty("footer1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Footer1 { get; set; }

        [JsonProperty("footer2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Footer2 { get; set; }

        [JsonProperty("footer3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Footer3 { get; set; }

        [JsonProperty("footer4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Footer4 { get; set; }

        [JsonProperty("footer5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Footer5 { get; set; }

        [JsonProperty("reportWidth", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ReportWidth { get; set; }

        [JsonProperty("lHead1_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int LHead1_Width { get; set; }

        [JsonProperty("lHead2_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int LHead2_Width { get; set; }

        [JsonProperty("lHead3_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int LHead3_Width { get; set; }

        [JsonProperty("lHead4_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int LHead4_Width { get; set; }

        [JsonProperty("lHead5_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int LHead5_Width { get; set; }

        [JsonProperty("singleReportHeader", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool SingleReportHeader { get; set; }

        [JsonProperty("lineBetweenItems", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool LineBetweenItems { get; set; }

        [JsonProperty("showPageHeader1", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ShowPageHeader1 { get; set; }

        [JsonProperty("showPageHeader2", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ShowPageHeader2 { get; set; }

        [JsonProperty("showPageHeader3", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ShowPageHeader3 { get; set; }

        [JsonProperty("showPageHeader4", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ShowPageHeader4 { get; set; }

        [JsonProperty("showPageHeader5", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ShowPageHeader5 { get; set; }

        [JsonProperty("showPageFooter1", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ShowPageFooter1 { get; set; }

        [JsonProperty("showPageFooter2", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ShowPageFooter2 { get; set; }

        [JsonProperty("showPageFooter3", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ShowPageFooter3 { get; set; }

        [JsonProperty("showPageFooter4", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ShowPageFooter4 { get; set; }

        [JsonProperty("showPageFooter5", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ShowPageFooter5 { get; set; }

        [JsonProperty("pageHeader1_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageHeader1_Width { get; set; }

        [JsonProperty("pageHeader2_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageHeader2_Width { get; set; }

        [JsonProperty("pageHeader3_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageHeader3_Width { get; set; }

        [JsonProperty("pageHeader4_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageHeader4_Width { get; set; }

        [JsonProperty("pageHeader5_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageHeader5_Width { get; set; }

        [JsonProperty("pageFooter1_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageFooter1_Width { get; set; }

        [JsonProperty("pageFooter2_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageFooter2_Width { get; set; }

        [JsonProperty("pageFooter3_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageFooter3_Width { get; set; }

        [JsonProperty("pageFooter4_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageFooter4_Width { get; set; }

        [JsonProperty("pageFooter5_Width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageFooter5_Width { get; set; }

        [JsonProperty("pLHeader1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PLHeader1 { get; set; }

        [JsonProperty("pLHeader2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PLHeader2 { get; set; }

        [JsonProperty("pLHeader3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PLHeader3 { get; set; }

        [JsonProperty("pLHeader4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PLHeader4 { get; set; }

        [JsonProperty("pLHeader5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PLHeader5 { get; set; }

        [JsonProperty("pRHeader1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PRHeader1 { get; set; }

        [JsonProperty("pRHeader2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PRHeader2 { get; set; }

        [JsonProperty("pRHeader3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PRHeader3 { get; set; }

        [JsonProperty("pRHeader4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PRHeader4 { get; set; }

        [JsonProperty("pRHeader5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PRHeader5 { get; set; }

        [JsonProperty("pLFooter1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PLFooter1 { get; set; }

        [JsonProperty("pLFooter2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PLFooter2 { get; set; }

        [JsonProperty("pLFooter3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PLFooter3 { get; set; }

        [JsonProperty("pLFooter4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PLFooter4 { get; set; }

        [JsonProperty("pLFooter5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PLFooter5 { get; set; }

        [JsonProperty("pRFooter1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PRFooter1 { get; set; }

        [JsonProperty("pRFooter2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PRFooter2 { get; set; }

        [JsonProperty("pRFooter3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PRFooter3 { get; set; }

        [JsonProperty("pRFooter4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PRFooter4 { get; set; }

        [JsonProperty("pRFooter5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PRFooter5 { get; set; }

        [JsonProperty("rpt_Options1", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Rpt_Options1 { get; set; }

        [JsonProperty("details", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<GenReportOfflineDetail> Details { get; set; }
    }
    #endregion
}
