namespace SYRENIA.Client.Common.Services
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public partial class GenReportOfflineDto 
    {
        [Newtonsoft.Json.JsonProperty("organizationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid OrganizationId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("companyId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? CompanyId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("branchId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? BranchId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nameEnglish", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameEnglish { get; set; }
        
        [Newtonsoft.Json.JsonProperty("nameOther", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameOther { get; set; }
        
        [Newtonsoft.Json.JsonProperty("reportTypeCode", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ReportTypeCode { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lHead1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LHead1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lHead2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LHead2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lHead3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LHead3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lHead4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LHead4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lHead5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LHead5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("mHead1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MHead1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("rHead1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RHead1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("rHead2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RHead2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("rHead3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RHead3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("rHead4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RHead4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("rHead5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RHead5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("reportHeader", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReportHeader { get; set; }
        
        [Newtonsoft.Json.JsonProperty("footer1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Footer1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("footer2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Footer2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("footer3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Footer3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("footer4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Footer4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("footer5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Footer5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("reportWidth", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReportWidth { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lHead1_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LHead1_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lHead2_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LHead2_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lHead3_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LHead3_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lHead4_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LHead4_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lHead5_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LHead5_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("singleReportHeader", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool SingleReportHeader { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lineBetweenItems", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool LineBetweenItems { get; set; }
        
        [Newtonsoft.Json.JsonProperty("showPageHeader1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowPageHeader1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("showPageHeader2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowPageHeader2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("showPageHeader3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowPageHeader3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("showPageHeader4", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowPageHeader4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("showPageHeader5", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowPageHeader5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("showPageFooter1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowPageFooter1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("showPageFooter2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowPageFooter2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("showPageFooter3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowPageFooter3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("showPageFooter4", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowPageFooter4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("showPageFooter5", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowPageFooter5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pageHeader1_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PageHeader1_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pageHeader2_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PageHeader2_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pageHeader3_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PageHeader3_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pageHeader4_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PageHeader4_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pageHeader5_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PageHeader5_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pageFooter1_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PageFooter1_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pageFooter2_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PageFooter2_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pageFooter3_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PageFooter3_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pageFooter4_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PageFooter4_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pageFooter5_Width", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PageFooter5_Width { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pLHeader1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PLHeader1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pLHeader2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PLHeader2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pLHeader3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PLHeader3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pLHeader4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PLHeader4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pLHeader5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PLHeader5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pRHeader1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PRHeader1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pRHeader2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PRHeader2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pRHeader3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PRHeader3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pRHeader4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PRHeader4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pRHeader5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PRHeader5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pLFooter1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PLFooter1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pLFooter2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PLFooter2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pLFooter3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PLFooter3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pLFooter4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PLFooter4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pLFooter5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PLFooter5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pRFooter1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PRFooter1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pRFooter2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PRFooter2 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pRFooter3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PRFooter3 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pRFooter4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PRFooter4 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pRFooter5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PRFooter5 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("rpt_Options1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Rpt_Options1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("details", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<GenReportOfflineDetailDto> Details { get; set; }
    
    }

}
