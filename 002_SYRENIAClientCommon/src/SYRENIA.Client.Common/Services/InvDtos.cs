using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SYRENIA.Client.Common.Services {
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class StockPolicyItem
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
        
        [JsonProperty("stockPolicyId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid StockPolicyId { get; set; }
        
        [JsonProperty("stockPolicy", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public StockPolicy StockPolicy { get; set; }
        
        [JsonProperty("itemId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid ItemId { get; set; }
        
        [JsonProperty("itemUnit", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public InvItemUnit ItemUnit { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class StockPolicyItemCategory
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
        
        [JsonProperty("stockPolicyId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid StockPolicyId { get; set; }
        
        [JsonProperty("stockPolicy", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public StockPolicy StockPolicy { get; set; }
        
        [JsonProperty("categoryId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid CategoryId { get; set; }
        
        [JsonProperty("category", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Category Category { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class StockPolicyPerson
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
        
        [JsonProperty("stockPolicyId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid StockPolicyId { get; set; }
        
        [JsonProperty("stockPolicy", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public StockPolicy StockPolicy { get; set; }
        
        [JsonProperty("personId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid PersonId { get; set; }
        
        [JsonProperty("person", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GenPerson Person { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class StockPolicyPersonCategory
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
        
        [JsonProperty("stockPolicyId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid StockPolicyId { get; set; }
        
        [JsonProperty("stockPolicy", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public StockPolicy StockPolicy { get; set; }
        
        [JsonProperty("categoryId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid CategoryId { get; set; }
        
        [JsonProperty("category", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Category Category { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class StockPolicy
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
        
        [JsonProperty("code", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }
        
        [JsonProperty("policyType", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public SalePolicyTypes PolicyType { get; set; }
        
        [JsonProperty("items", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<StockPolicyItem> Items { get; set; }
        
        [JsonProperty("itemCategories", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<StockPolicyItemCategory> ItemCategories { get; set; }
        
        [JsonProperty("persons", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<StockPolicyPerson> Persons { get; set; }
        
        [JsonProperty("personCategories", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<StockPolicyPersonCategory> PersonCategories { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class UserDefaultStockPolicy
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
        
        [JsonProperty("userDefaultId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid UserDefaultId { get; set; }
        
        [JsonProperty("userDefault", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public UserDefault UserDefault { get; set; }
        
        [JsonProperty("stockPolicyId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid StockPolicyId { get; set; }
        
        [JsonProperty("stockPolicy", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public StockPolicy StockPolicy { get; set; }
    }
}
