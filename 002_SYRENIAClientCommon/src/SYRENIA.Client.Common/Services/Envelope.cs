using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.CodeDom.Compiler;

namespace SYRENIA.Client.Common.Services
{
    [GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class Envelope 
    {
        [JsonProperty("isNull", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsNull { get; set; }

        [JsonProperty("width", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Width { get; set; }

        [JsonProperty("height", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Height { get; set; }

        [JsonProperty("diameter", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Diameter { get; set; }

        [JsonProperty("minX", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MinX { get; set; }

        [JsonProperty("maxX", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MaxX { get; set; }

        [JsonProperty("minY", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MinY { get; set; }

        [JsonProperty("maxY", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MaxY { get; set; }

        [JsonProperty("area", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Area { get; set; }

        [JsonProperty("minExtent", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MinExtent { get; set; }

        [JsonProperty("maxExtent", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MaxExtent { get; set; }

        [JsonProperty("centre", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Coordinate Centre { get; set; }
    }
}
