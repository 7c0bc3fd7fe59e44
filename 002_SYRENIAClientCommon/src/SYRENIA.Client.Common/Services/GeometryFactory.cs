using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.CodeDom.Compiler;

namespace SYRENIA.Client.Common.Services
{
    [GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class GeometryFactory 
    {
        [JsonProperty("precisionModel", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public PrecisionModel PrecisionModel { get; set; }

        [JsonProperty("coordinateSequenceFactory", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public CoordinateSequenceFactory CoordinateSequenceFactory { get; set; }

        [JsonProperty("srid", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Srid { get; set; }
    }
}
