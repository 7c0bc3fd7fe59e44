using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel;
using System.CodeDom.Compiler;

namespace SYRENIA.Client.Common.Services
{
    [GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class BranchCategory 
    {
        [JsonProperty("categoryId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Guid CategoryId { get; set; }

        [JsonProperty("category", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Category Category { get; set; }

        [JsonProperty("brnachId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Guid BrnachId { get; set; }

        [JsonProperty("branch", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GenBranch Branch { get; set; }
    }
}
