namespace SYRENIA.Client.Common.Services
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Any role is a security unit and it is a set of permissions. 
    /// For example:
    /// Admin Role = [Permission1 = 'Load,Save,Update,Delete',Permission2 = 'Load,Save,Update,Delete']
    /// Sales Role = [Permission1 = 'Load']
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class AppRole
    {
        /// <summary>
        /// Mandatory, such as &quot;eed86183-a96d-04c4-b7d2-74404657b027&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;eb8ba894-d1ea-51c4-bf2f-c069c5ebd1db&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;cca7e854-8a35-bd45-bcd1-c6b199e4708b&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("normalizedName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NormalizedName { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;a7eb88ec-ecce-af4b-b616-9562d6727fcf&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("concurrencyStamp", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ConcurrencyStamp { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;0f429922&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("nameEnglish", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameEnglish { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;??????&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("nameOther", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameOther { get; set; }
        
        /// <summary>
        /// Optional such as XXXXXX
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("organizationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> OrganizationId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("organization", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenOrganization Organization { get; set; }
        
        /// <summary>
        /// Optional such as XXXXXX
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("companyId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> CompanyId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("company", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenCompany Company { get; set; }
        
        /// <summary>
        /// Optional such as XXXXXX
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("branchId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> BranchId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("branch", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenBranch Branch { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("enabled", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Enabled { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }
        
        /// <summary>
        /// Optional GrantPermissions will be fetch from _permission by rowversion comparasion
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("grant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<Permissions> Grant { get; set; }
        
        /// <summary>
        /// Optional RevokePermission will be fetch from _permission by rowversion comparasion
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("revoke", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<Permissions> Revoke { get; set; }
        
    }
    
    /// <summary>
    /// The class for Role Book. Derived by RowIdentity
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class GenBookRole
    {
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Tag { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> ModifiedByUserId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("roleId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid RoleId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("user", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AppRole User { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("bookId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid BookId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("book", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenBook Book { get; set; }
        
    }
}
