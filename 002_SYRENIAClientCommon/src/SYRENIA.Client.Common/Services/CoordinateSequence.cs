using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.CodeDom.Compiler;

namespace SYRENIA.Client.Common.Services
{
    [GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class CoordinateSequence 
    {
        [JsonProperty("dimension", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Dimension { get; set; }

        [JsonProperty("measures", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Measures { get; set; }

        [JsonProperty("spatial", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Spatial { get; set; }

        [JsonProperty("ordinates", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Ordinates Ordinates { get; set; }

        [JsonProperty("hasZ", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasZ { get; set; }

        [JsonProperty("hasM", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasM { get; set; }

        [JsonProperty("zOrdinateIndex", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ZOrdinateIndex { get; set; }

        [JsonProperty("mOrdinateIndex", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int MOrdinateIndex { get; set; }

        [JsonProperty("count", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Count { get; set; }
    }
}
