using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.CodeDom.Compiler;

namespace SYRENIA.Client.Common.Services
{
    [GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class Coordinate 
    {
        [JsonProperty("x", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double X { get; set; }

        [JsonProperty("y", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Y { get; set; }

        [JsonProperty("z", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Z { get; set; }

        [JsonProperty("m", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double M { get; set; }

        [JsonProperty("coordinateValue", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Coordinate CoordinateValue { get; set; }
    }
}
