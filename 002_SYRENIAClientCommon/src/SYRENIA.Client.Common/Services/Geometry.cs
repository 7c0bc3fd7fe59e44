using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.CodeDom.Compiler;

namespace SYRENIA.Client.Common.Services
{
    [GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class Geometry 
    {
        [JsonProperty("factory", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public GeometryFactory Factory { get; set; }

        [JsonProperty("userData", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public object UserData { get; set; }

        [JsonProperty("srid", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Srid { get; set; }

        [JsonProperty("geometryType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string GeometryType { get; set; }

        [JsonProperty("ogcGeometryType", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public OgcGeometryType OgcGeometryType { get; set; }

        [JsonProperty("precisionModel", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public PrecisionModel PrecisionModel { get; set; }

        [JsonProperty("coordinate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Coordinate Coordinate { get; set; }

        [JsonProperty("coordinates", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Coordinate> Coordinates { get; set; }

        [JsonProperty("numPoints", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int NumPoints { get; set; }

        [JsonProperty("numGeometries", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int NumGeometries { get; set; }

        [JsonProperty("isSimple", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsSimple { get; set; }

        [JsonProperty("isValid", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsValid { get; set; }

        [JsonProperty("isEmpty", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsEmpty { get; set; }

        [JsonProperty("area", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Area { get; set; }

        [JsonProperty("length", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Length { get; set; }

        [JsonProperty("centroid", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Point Centroid { get; set; }

        [JsonProperty("interiorPoint", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Point InteriorPoint { get; set; }

        [JsonProperty("pointOnSurface", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Point PointOnSurface { get; set; }

        [JsonProperty("dimension", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Dimension Dimension { get; set; }

        [JsonProperty("boundary", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Geometry Boundary { get; set; }

        [JsonProperty("boundaryDimension", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Dimension BoundaryDimension { get; set; }

        [JsonProperty("envelope", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Geometry Envelope { get; set; }

        [JsonProperty("envelopeInternal", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Envelope EnvelopeInternal { get; set; }

        [JsonProperty("isRectangle", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsRectangle { get; set; }
    }
}
