namespace SYRENIA.Client.Common.Services
{
    using Newtonsoft.Json;
    using SYRENIA.Client.Common;
    using System = global::System;

    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class Category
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
    
        [JsonProperty("parentCategoryId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? ParentCategoryId { get; set; }
    
        [JsonProperty("parentCategory", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Category ParentCategory { get; set; }
    
        [JsonProperty("accountId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? AccountId { get; set; }
    
        [JsonProperty("account", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public AccAccount Account { get; set; }
    
        [JsonProperty("leafCategory", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool LeafCategory { get; set; } = false;
    
        [JsonProperty("categoryTypeCode", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public EnCategoryType CategoryTypeCode { get; set; }
    
        [JsonProperty("childrenCategories", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<Category> ChildrenCategories { get; set; }
    
        [JsonProperty("branchsCategories", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<BranchCategory> BranchsCategories { get; set; }
    
        [JsonProperty("companiesCategories", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<CompanyCategory> CompaniesCategories { get; set; }
    
        [JsonProperty("itemsCategories", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvItem> ItemsCategories { get; set; }
    
        [JsonProperty("personsCategories", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<GenPerson> PersonsCategories { get; set; }
    
        [JsonProperty("assetsCategories", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ASAsset> AssetsCategories { get; set; }
    
        [JsonProperty("employees", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<HREmployee> Employees { get; set; }
    
        [JsonProperty("plansCategories", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<GenPlan> PlansCategories { get; set; }
    
        [JsonProperty("stocksCategories", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvStock> StocksCategories { get; set; }
    
        [JsonProperty("userDefault", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<UserDefault> UserDefault { get; set; }
    
    }
    
}
