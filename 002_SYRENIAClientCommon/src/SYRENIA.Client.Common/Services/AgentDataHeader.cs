using Newtonsoft.Json;
using System.CodeDom.Compiler;
using Core.Common.Exceptions;
using System.Net.Http;

namespace SYRENIA.Client.Common.Services
{
    [GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class AgentDataHeader
    {
        [JsonProperty("f1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F1 { get; set; }

        [JsonProperty("f2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F2 { get; set; }

        [JsonProperty("f3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F3 { get; set; }

        [JsonProperty("f4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F4 { get; set; }

        [JsonProperty("f5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F5 { get; set; }

        [JsonProperty("f6", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F6 { get; set; }

        [JsonProperty("f7", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F7 { get; set; }

        [JsonProperty("f8", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F8 { get; set; }

        [JsonProperty("f9", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F9 { get; set; }

        [JsonProperty("f10", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F10 { get; set; }

        [JsonProperty("f11", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F11 { get; set; }

        [JsonProperty("f12", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F12 { get; set; }

        [JsonProperty("f13", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F13 { get; set; }

        [JsonProperty("f14", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F14 { get; set; }

        [JsonProperty("f15", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F15 { get; set; }

        [JsonProperty("f16", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F16 { get; set; }

        [JsonProperty("f17", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F17 { get; set; }

        [JsonProperty("f18", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F18 { get; set; }

        [JsonProperty("f19", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F19 { get; set; }

        [JsonProperty("f20", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F20 { get; set; }

        [JsonProperty("f21", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F21 { get; set; }

        [JsonProperty("f22", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F22 { get; set; }

        [JsonProperty("f23", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F23 { get; set; }

        [JsonProperty("f24", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F24 { get; set; }

        [JsonProperty("f25", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F25 { get; set; }

        [JsonProperty("f26", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F26 { get; set; }

        [JsonProperty("f27", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F27 { get; set; }

        [JsonProperty("f28", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F28 { get; set; }

        [JsonProperty("f29", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F29 { get; set; }

        [JsonProperty("f30", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F30 { get; set; }

        [JsonProperty("f31", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F31 { get; set; }

        [JsonProperty("f32", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F32 { get; set; }

        [JsonProperty("f33", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F33 { get; set; }

        [JsonProperty("f34", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F34 { get; set; }

        [JsonProperty("f35", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F35 { get; set; }

        [JsonProperty("f36", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F36 { get; set; }

        [JsonProperty("f37", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F37 { get; set; }

        [JsonProperty("f38", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F38 { get; set; }

        [JsonProperty("f39", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F39 { get; set; }

        [JsonProperty("f40", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F40 { get; set; }

        [JsonProperty("f41", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F41 { get; set; }

        [JsonProperty("f42", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F42 { get; set; }

        [JsonProperty("f43", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F43 { get; set; }

        [JsonProperty("f44", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F44 { get; set; }

        [JsonProperty("f45", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F45 { get; set; }

        [JsonProperty("f46", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F46 { get; set; }

        [JsonProperty("f47", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F47 { get; set; }

        [JsonProperty("f48", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F48 { get; set; }

        [JsonProperty("f49", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F49 { get; set; }

        [JsonProperty("f50", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F50 { get; set; }

        [JsonProperty("f51", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F51 { get; set; }

        [JsonProperty("f52", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F52 { get; set; }

        [JsonProperty("f53", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F53 { get; set; }

        [JsonProperty("f54", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F54 { get; set; }

        [JsonProperty("f55", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F55 { get; set; }

        [JsonProperty("f56", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F56 { get; set; }

        [JsonProperty("f57", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F57 { get; set; }

        [JsonProperty("f58", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F58 { get; set; }

        [JsonProperty("f59", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F59 { get; set; }

        [JsonProperty("f60", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F60 { get; set; }

        [JsonProperty("f61", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F61 { get; set; }

        [JsonProperty("f62", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F62 { get; set; }

        [JsonProperty("f63", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F63 { get; set; }

        [JsonProperty("f64", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F64 { get; set; }

        [JsonProperty("f65", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F65 { get; set; }

        [JsonProperty("f66", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F66 { get; set; }

        [JsonProperty("f67", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F67 { get; set; }

        [JsonProperty("f68", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F68 { get; set; }

        [JsonProperty("f69", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F69 { get; set; }

        [JsonProperty("f70", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F70 { get; set; }

        [JsonProperty("f71", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F71 { get; set; }

        [JsonProperty("f72", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F72 { get; set; }

        [JsonProperty("f73", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F73 { get; set; }

        [JsonProperty("f74", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F74 { get; set; }

        [JsonProperty("f75", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F75 { get; set; }

        [JsonProperty("f76", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F76 { get; set; }

        [JsonProperty("f77", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F77 { get; set; }

        [JsonProperty("f78", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F78 { get; set; }

        [JsonProperty("f79", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F79 { get; set; }

        [JsonProperty("f80", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F80 { get; set; }

        [JsonProperty("f81", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F81 { get; set; }

        [JsonProperty("f82", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F82 { get; set; }

        [JsonProperty("f83", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F83 { get; set; }

        [JsonProperty("f84", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F84 { get; set; }

        [JsonProperty("f85", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F85 { get; set; }

        [JsonProperty("f86", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F86 { get; set; }

        [JsonProperty("f87", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F87 { get; set; }

        [JsonProperty("f88", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F88 { get; set; }

        [JsonProperty("f89", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F89 { get; set; }

        [JsonProperty("f90", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F90 { get; set; }

        [JsonProperty("f91", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F91 { get; set; }

        [JsonProperty("f92", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F92 { get; set; }

        [JsonProperty("f93", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F93 { get; set; }

        [JsonProperty("f94", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F94 { get; set; }

        [JsonProperty("f95", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F95 { get; set; }

        [JsonProperty("f96", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F96 { get; set; }

        [JsonProperty("f97", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F97 { get; set; }

        [JsonProperty("f98", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F98 { get; set; }

        [JsonProperty("f99", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F99 { get; set; }

        [JsonProperty("f100", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string F100 { get; set; }
    }
}
