using System;
using System.Collections.Generic;

namespace SYRENIA.Client.Common.Services
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class TaxReportFilter 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("companies", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> Companies { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("branchs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> Branchs { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("taxTerm", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> TaxTerm { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("taxPreviousTerm", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> TaxPreviousTerm { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("currentUserLangauge", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CurrentUserLangauge { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("fromDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> FromDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("toDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ToDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("bookType",
            Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ICollection<string> BookType { get; set; }
    }
}
