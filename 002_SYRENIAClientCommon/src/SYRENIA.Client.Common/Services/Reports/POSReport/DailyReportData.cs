using SYRENIA.Admin;
using SYRENIA.BookTransaction;

namespace SYRENIA.Client.Common.Services
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class DailyReportData 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("saleInvDiscount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double SaleInvDiscount { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("saleInvTax", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double SaleInvTax { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("saleInvTotal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double SaleInvTotal { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("saleInvNet", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double SaleInvNet { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("salePaymentCash", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double SalePaymentCash { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("salePaymentVisa", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double SalePaymentVisa { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("salePaymentBank", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double SalePaymentBank { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("saleReturnValue", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double SaleReturnValue { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("saleInvCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double SaleInvCount { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("returnSaleInvDiscount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReturnSaleInvDiscount { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("returnSaleInvTax", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReturnSaleInvTax { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("returnSaleInvTotal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReturnSaleInvTotal { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("returnSaleInvNet", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReturnSaleInvNet { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("returnSalePaymentCash", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReturnSalePaymentCash { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("returnSalePaymentVisa", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReturnSalePaymentVisa { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("returnSalePaymentBank", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReturnSalePaymentBank { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("returnSaleReturnValue", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReturnSaleReturnValue { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("returnSaleInvCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ReturnSaleInvCount { get; set; }
    }
}
