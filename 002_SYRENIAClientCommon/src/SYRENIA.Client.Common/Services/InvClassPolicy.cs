using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.CodeDom.Compiler;

namespace SYRENIA.Client.Common.Services
{
    [GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class InvClassPolicy 
    {
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Guid Id { get; set; }

        [JsonProperty("tag", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Tag { get; set; }

        [JsonProperty("rowVersion", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; }

        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }

        [JsonProperty("modifiedByUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? ModifiedByUserId { get; set; }

        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }

        [JsonProperty("organizationId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Guid OrganizationId { get; set; }

        [JsonProperty("organization", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GenOrganization Organization { get; set; }

        [JsonProperty("companyId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? CompanyId { get; set; }

        [JsonProperty("company", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GenCompany Company { get; set; }

        [JsonProperty("branchId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? BranchId { get; set; }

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

        [JsonProperty("itemClasses", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<InvItemClass> ItemClasses { get; set; }
    }
}
