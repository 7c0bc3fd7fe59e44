using Core.Services;
using System.Collections.Generic;

using SYRENIA.Client.Common.Model;
using Core;
using Newtonsoft.Json.Converters;
using SYRENIA.Client.Common.Services.TokenAuth;
using SYRENIA.Client.Common.Model.Views;
using Newtonsoft.Json;

namespace SYRENIA.Client.Common.Services
{
	#region  Plus.SM.StartReport
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public partial class AgentDataFooter
    {
        [Newtonsoft.Json.JsonProperty("f1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F1 { get; set; }

        [Newtonsoft.Json.JsonProperty("f2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F2 { get; set; }

        [Newtonsoft.Json.JsonProperty("f3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F3 { get; set; }

        [Newtonsoft.Json.JsonProperty("f4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F4 { get; set; }

        [Newtonsoft.Json.JsonProperty("f5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F5 { get; set; }

        [Newtonsoft.Json.JsonProperty("f6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F6 { get; set; }

        [Newtonsoft.Json.JsonProperty("f7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F7 { get; set; }

        [Newtonsoft.Json.JsonProperty("f8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F8 { get; set; }

        [Newtonsoft.Json.JsonProperty("f9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F9 { get; set; }

        [Newtonsoft.Json.JsonProperty("f10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F10 { get; set; }

        [Newtonsoft.Json.JsonProperty("f11", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F11 { get; set; }

        [Newtonsoft.Json.JsonProperty("f12", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F12 { get; set; }

        [Newtonsoft.Json.JsonProperty("f13", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F13 { get; set; }

        [Newtonsoft.Json.JsonProperty("f14", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F14 { get; set; }

        [Newtonsoft.Json.JsonProperty("f15", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F15 { get; set; }

        [Newtonsoft.Json.JsonProperty("f16", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F16 { get; set; }

        [Newtonsoft.Json.JsonProperty("f17", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F17 { get; set; }

        [Newtonsoft.Json.JsonProperty("f18", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F18 { get; set; }

        [Newtonsoft.Json.JsonProperty("f19", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F19 { get; set; }

        [Newtonsoft.Json.JsonProperty("f20", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F20 { get; set; }

        [Newtonsoft.Json.JsonProperty("f21", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F21 { get; set; }

        [Newtonsoft.Json.JsonProperty("f22", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F22 { get; set; }

        [Newtonsoft.Json.JsonProperty("f23", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F23 { get; set; }

        [Newtonsoft.Json.JsonProperty("f24", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F24 { get; set; }

        [Newtonsoft.Json.JsonProperty("f25", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F25 { get; set; }

        [Newtonsoft.Json.JsonProperty("f26", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F26 { get; set; }

        [Newtonsoft.Json.JsonProperty("f27", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F27 { get; set; }

        [Newtonsoft.Json.JsonProperty("f28", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F28 { get; set; }

        [Newtonsoft.Json.JsonProperty("f29", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F29 { get; set; }

        [Newtonsoft.Json.JsonProperty("f30", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F30 { get; set; }

        [Newtonsoft.Json.JsonProperty("f31", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F31 { get; set; }

        [Newtonsoft.Json.JsonProperty("f32", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F32 { get; set; }

        [Newtonsoft.Json.JsonProperty("f33", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F33 { get; set; }

        [Newtonsoft.Json.JsonProperty("f34", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F34 { get; set; }

        [Newtonsoft.Json.JsonProperty("f35", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F35 { get; set; }

        [Newtonsoft.Json.JsonProperty("f36", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F36 { get; set; }

        [Newtonsoft.Json.JsonProperty("f37", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F37 { get; set; }

        [Newtonsoft.Json.JsonProperty("f38", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F38 { get; set; }

        [Newtonsoft.Json.JsonProperty("f39", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F39 { get; set; }

        [Newtonsoft.Json.JsonProperty("f40", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F40 { get; set; }

        [Newtonsoft.Json.JsonProperty("f41", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F41 { get; set; }

        [Newtonsoft.Json.JsonProperty("f42", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F42 { get; set; }

        [Newtonsoft.Json.JsonProperty("f43", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F43 { get; set; }

        [Newtonsoft.Json.JsonProperty("f44", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F44 { get; set; }

        [Newtonsoft.Json.JsonProperty("f45", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F45 { get; set; }

        [Newtonsoft.Json.JsonProperty("f46", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F46 { get; set; }

        [Newtonsoft.Json.JsonProperty("f47", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F47 { get; set; }

        [Newtonsoft.Json.JsonProperty("f48", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F48 { get; set; }

        [Newtonsoft.Json.JsonProperty("f49", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F49 { get; set; }

        [Newtonsoft.Json.JsonProperty("f50", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F50 { get; set; }

        [Newtonsoft.Json.JsonProperty("f51", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F51 { get; set; }

        [Newtonsoft.Json.JsonProperty("f52", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F52 { get; set; }

        [Newtonsoft.Json.JsonProperty("f53", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F53 { get; set; }

        [Newtonsoft.Json.JsonProperty("f54", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F54 { get; set; }

        [Newtonsoft.Json.JsonProperty("f55", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F55 { get; set; }

        [Newtonsoft.Json.JsonProperty("f56", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F56 { get; set; }

        [Newtonsoft.Json.JsonProperty("f57", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F57 { get; set; }

        [Newtonsoft.Json.JsonProperty("f58", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F58 { get; set; }

        [Newtonsoft.Json.JsonProperty("f59", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F59 { get; set; }

        [Newtonsoft.Json.JsonProperty("f60", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F60 { get; set; }

        [Newtonsoft.Json.JsonProperty("f61", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F61 { get; set; }

        [Newtonsoft.Json.JsonProperty("f62", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F62 { get; set; }

        [Newtonsoft.Json.JsonProperty("f63", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F63 { get; set; }

        [Newtonsoft.Json.JsonProperty("f64", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F64 { get; set; }

        [Newtonsoft.Json.JsonProperty("f65", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F65 { get; set; }

        [Newtonsoft.Json.JsonProperty("f66", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F66 { get; set; }

        [Newtonsoft.Json.JsonProperty("f67", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F67 { get; set; }

        [Newtonsoft.Json.JsonProperty("f68", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F68 { get; set; }

        [Newtonsoft.Json.JsonProperty("f69", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F69 { get; set; }

        [Newtonsoft.Json.JsonProperty("f70", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F70 { get; set; }

        [Newtonsoft.Json.JsonProperty("f71", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F71 { get; set; }

        [Newtonsoft.Json.JsonProperty("f72", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F72 { get; set; }

        [Newtonsoft.Json.JsonProperty("f73", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F73 { get; set; }

        [Newtonsoft.Json.JsonProperty("f74", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F74 { get; set; }

        [Newtonsoft.Json.JsonProperty("f75", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F75 { get; set; }

        [Newtonsoft.Json.JsonProperty("f76", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F76 { get; set; }

        [Newtonsoft.Json.JsonProperty("f77", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F77 { get; set; }

        [Newtonsoft.Json.JsonProperty("f78", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F78 { get; set; }

        [Newtonsoft.Json.JsonProperty("f79", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F79 { get; set; }

        [Newtonsoft.Json.JsonProperty("f80", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F80 { get; set; }

        [Newtonsoft.Json.JsonProperty("f81", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F81 { get; set; }

        [Newtonsoft.Json.JsonProperty("f82", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F82 { get; set; }

        [Newtonsoft.Json.JsonProperty("f83", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F83 { get; set; }

        [Newtonsoft.Json.JsonProperty("f84", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F84 { get; set; }

        [Newtonsoft.Json.JsonProperty("f85", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F85 { get; set; }

        [Newtonsoft.Json.JsonProperty("f86", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F86 { get; set; }

        [Newtonsoft.Json.JsonProperty("f87", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F87 { get; set; }

        [Newtonsoft.Json.JsonProperty("f88", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F88 { get; set; }

        [Newtonsoft.Json.JsonProperty("f89", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F89 { get; set; }

        [Newtonsoft.Json.JsonProperty("f90", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F90 { get; set; }

        [Newtonsoft.Json.JsonProperty("f91", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F91 { get; set; }

        [Newtonsoft.Json.JsonProperty("f92", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F92 { get; set; }

        [Newtonsoft.Json.JsonProperty("f93", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F93 { get; set; }

        [Newtonsoft.Json.JsonProperty("f94", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F94 { get; set; }

        [Newtonsoft.Json.JsonProperty("f95", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F95 { get; set; }

        [Newtonsoft.Json.JsonProperty("f96", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F96 { get; set; }

        [Newtonsoft.Json.JsonProperty("f97", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F97 { get; set; }

        [Newtonsoft.Json.JsonProperty("f98", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F98 { get; set; }

        [Newtonsoft.Json.JsonProperty("f99", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F99 { get; set; }

        [Newtonsoft.Json.JsonProperty("f100", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string F100 { get; set; }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public partial class AgentDataDto
    {
        [Newtonsoft.Json.JsonProperty("reportFile", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReportFile { get; set; }

        [Newtonsoft.Json.JsonProperty("preview", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool @Preview { get; set; }

        [Newtonsoft.Json.JsonProperty("doBarcode", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool DoBarcode { get; set; }

        [Newtonsoft.Json.JsonProperty("sendEmail", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool SendEmail { get; set; }

        [Newtonsoft.Json.JsonProperty("printer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Printer { get; set; }

        [Newtonsoft.Json.JsonProperty("componentName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ComponentName { get; set; }

        [Newtonsoft.Json.JsonProperty("header", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AgentDataHeader @Header { get; set; }

        [Newtonsoft.Json.JsonProperty("details", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<AgentDataDetail> @Details { get; set; }

        [Newtonsoft.Json.JsonProperty("footer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AgentDataFooter @Footer { get; set; }
    }

    #endregion

}
