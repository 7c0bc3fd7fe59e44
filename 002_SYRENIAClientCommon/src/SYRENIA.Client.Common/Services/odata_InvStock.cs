namespace SYRENIA.Client.Common.Services
{
    using Newtonsoft.Json;
    using SYRENIA.Client.Common;
    using System = global::System;

    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class InvStock
    {
        [JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
    
        [JsonProperty("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Tag { get; set; }
    
        [JsonProperty("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; }
    
        [JsonProperty("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }
    
        [JsonProperty("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? ModifiedByUserId { get; set; }
    
        [JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; } = false;
    
        [JsonProperty("organizationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid OrganizationId { get; set; }
    
        [JsonProperty("organization", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GenOrganization Organization { get; set; }
    
        [JsonProperty("companyId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? CompanyId { get; set; }
    
        [JsonProperty("company", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GenCompany Company { get; set; }
    
        [JsonProperty("branchId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? BranchId { get; set; }
    
        [JsonProperty("branch", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GenBranch Branch { get; set; }
    
        [JsonProperty("allowAccessToCompnies", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? AllowAccessToCompnies { get; set; }
    
        [JsonProperty("allowAccessToBranches", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? AllowAccessToBranches { get; set; }
    
        [JsonProperty("nameEnglish", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NameEnglish { get; set; }
    
        [JsonProperty("nameOther", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NameOther { get; set; }
    
        [JsonProperty("parentStockId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? ParentStockId { get; set; }
    
        [JsonProperty("parentStock", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public InvStock ParentStock { get; set; }
    
        [JsonProperty("number", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Number { get; set; }
    
        [JsonProperty("remarks", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Remarks { get; set; }
    
        [JsonProperty("geoLocation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Geometry GeoLocation { get; set; }
    
        [JsonProperty("categoryId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid CategoryId { get; set; }
    
        [JsonProperty("category", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Category Category { get; set; }
    
        [JsonProperty("childrenStocks", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvStock> ChildrenStocks { get; set; }
    
        [JsonProperty("locations", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvStockLocation> Locations { get; set; }
    
    }
    
}
