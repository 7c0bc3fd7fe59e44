namespace SYRENIA.Client.Common.Services
{
    using Newtonsoft.Json;
    using System;
    
    
    /// <summary>
    /// The class for User Book. Derived by RowIdentity
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class GenBookUser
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
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid UserId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("user", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AppUser User { get; set; }
        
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
