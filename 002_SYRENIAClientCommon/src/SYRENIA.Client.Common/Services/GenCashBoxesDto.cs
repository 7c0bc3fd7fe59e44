namespace SYRENIA.Client.Common.Services {
    using System = global::System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public partial class GenCashBoxesDto
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("number", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Number { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("organizationId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid OrganizationId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("companyId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> CompanyId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("branchId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> BranchId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("nameEnglish", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameEnglish { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("nameOther", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameOther { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("accountId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid AccountId { get; set; } = default!;
    }
}
