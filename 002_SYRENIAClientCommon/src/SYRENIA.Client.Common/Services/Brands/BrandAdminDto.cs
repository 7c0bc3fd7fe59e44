namespace SYRENIA.Client.Common.Services {
    using System = global::System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public partial class BrandAdminDto
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("marketId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MarketId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("nameEnglish", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameEnglish { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("nameOther", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameOther { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("brand", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Brand { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("image", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Image { get; set; } = default!;
    }
}
