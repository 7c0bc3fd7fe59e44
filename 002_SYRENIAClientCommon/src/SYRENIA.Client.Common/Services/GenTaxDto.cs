using SYRENIA.Admin;
using System;



namespace SYRENIA.Client.Common.Services
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
	public class GenTaxDto 
	{
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid Id { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("organizationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid OrganizationId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("nameEnglish", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string NameEnglish { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("nameOther", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string NameOther { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("taxCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string TaxCode { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("taxPercentage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double TaxPercentage { get; set; }
        [Newtonsoft.Json.JsonPropertyAttribute("taxFixed", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double TaxFixed { get; set; }
        [Newtonsoft.Json.JsonPropertyAttribute("accountId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid AccountId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("type", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public EnTaxType Type { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("calculationType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public EnTaxCalculationType CalculationType { get; set; }
    }


}
