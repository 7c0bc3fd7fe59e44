namespace SYRENIA.Client.Common.Services
{
    using Newtonsoft.Json;
    using SYRENIA.Client.Common;
    using System = global::System;

    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class InvStockLocation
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
    
        [JsonProperty("stockId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid StockId { get; set; }
    
        [JsonProperty("stock", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public InvStock Stock { get; set; }
    
        [JsonProperty("nameEnglish", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NameEnglish { get; set; }
    
        [JsonProperty("nameOther", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NameOther { get; set; }
    
        [JsonProperty("geoLocation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Geometry GeoLocation { get; set; }
    
        [JsonProperty("accountId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? AccountId { get; set; }
    
        [JsonProperty("account", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public AccAccount Account { get; set; }
    
        [JsonProperty("defaultSaleItems", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvItem> DefaultSaleItems { get; set; }
    
        [JsonProperty("defaultPurcahseItems", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvItem> DefaultPurcahseItems { get; set; }
    
        [JsonProperty("itemUnitLocations", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvStockData> ItemUnitLocations { get; set; }
    
        [JsonProperty("itemUnitTransferFrom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvItemUnitTransfer> ItemUnitTransferFrom { get; set; }
    
        [JsonProperty("itemUnitTransferTo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvItemUnitTransfer> ItemUnitTransferTo { get; set; }
    
        [JsonProperty("userDefault", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<UserDefault> UserDefault { get; set; }
    
    }
    
}
