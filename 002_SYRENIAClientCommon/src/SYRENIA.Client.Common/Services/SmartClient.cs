using Newtonsoft.Json;
using System;
using System.Collections.Generic;

	namespace SYRENIA.Client.Common.Services
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class InvoiceDetail 
    {
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
    
        [JsonProperty("invoiceId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid InvoiceId { get; set; }
    
        [JsonProperty("rowNumber", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int RowNumber { get; set; }
    
        [JsonProperty("itemUnitId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid ItemUnitId { get; set; }
    
        [JsonProperty("qty", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Qty { get; set; }
    
        [JsonProperty("price", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Price { get; set; }
    
        [JsonProperty("total", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Total { get; set; }
    
        [JsonProperty("tax", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Tax { get; set; }
    
        [JsonProperty("itemName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ItemName { get; set; }
    
        [JsonProperty("unitName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UnitName { get; set; }
    
        [JsonProperty("unitId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid UnitId { get; set; }
    
        [JsonProperty("code", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }
    
        [JsonProperty("convertionRate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ConvertionRate { get; set; }
    
    
    }
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class Invoice 
    {
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
    
        [JsonProperty("invoiceDate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset InvoiceDate { get; set; }
    
        [JsonProperty("invoiceNumber", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int InvoiceNumber { get; set; }
    
        [JsonProperty("invoiceToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string InvoiceToken { get; set; }
    
        [JsonProperty("customerId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? CustomerId { get; set; }
    
        [JsonProperty("paymentType", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public EnInvoiceBillingType PaymentType { get; set; }
    
        [JsonProperty("invoiceNet", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double InvoiceNet { get; set; }
    
        [JsonProperty("invoiceTax", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double InvoiceTax { get; set; }
    
        [JsonProperty("year", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Year { get; set; }
    
        [JsonProperty("month", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Month { get; set; }
    
        [JsonProperty("day", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Day { get; set; }
    
        [JsonProperty("paymnetCash", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PaymnetCash { get; set; }
    
        [JsonProperty("paymnetVisa", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PaymnetVisa { get; set; }
    
        [JsonProperty("paymnetBank", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PaymnetBank { get; set; }
    
        [JsonProperty("paymnetReturn", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PaymnetReturn { get; set; }
    
        [JsonProperty("document", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Document { get; set; }
    
        [JsonProperty("statment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Statment { get; set; }
    
        [JsonProperty("discount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Discount { get; set; }
    
        [JsonProperty("invoiceDiscount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double InvoiceDiscount { get; set; }
    
        [JsonProperty("bookNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BookNumber { get; set; }
    
        [JsonProperty("details", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvoiceDetail> Details { get; set; }
    
    
    }
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class LookupItemPrices 
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }
    
        [JsonProperty("text", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Text { get; set; }
    
        [JsonProperty("costPrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double CostPrice { get; set; }
    
        [JsonProperty("middlePrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MiddlePrice { get; set; }
    
        [JsonProperty("purchasePrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PurchasePrice { get; set; }
    
        [JsonProperty("salePrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double SalePrice { get; set; }
    
        [JsonProperty("price", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Price { get; set; }
    
        [JsonProperty("itemUnitPricesId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ItemUnitPricesId { get; set; }
    
    
    }
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class ItemPriceUpdateDto 
    {
        [JsonProperty("companyId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? CompanyId { get; set; }
    
        [JsonProperty("branchId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? BranchId { get; set; }
    
        [JsonProperty("itemUnitCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ItemUnitCode { get; set; }
    
        [JsonProperty("salePrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double SalePrice { get; set; }
    
        [JsonProperty("costPrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double CostPrice { get; set; }
    
        [JsonProperty("middlePrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MiddlePrice { get; set; }
    
        [JsonProperty("purchasePrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PurchasePrice { get; set; }
    
        [JsonProperty("specialPrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double SpecialPrice { get; set; }
    
        [JsonProperty("wholeSalePrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double WholeSalePrice { get; set; }
    
        [JsonProperty("halfWholeSalePrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double HalfWholeSalePrice { get; set; }
    
        [JsonProperty("exportPrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ExportPrice { get; set; }
    
        [JsonProperty("distributerPrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double DistributerPrice { get; set; }
    
        [JsonProperty("manufacturePrice", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ManufacturePrice { get; set; }
    
    
    }
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class TransactionListFilter 
    {
        [JsonProperty("currentUserLangauge", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CurrentUserLangauge { get; set; }
    
        [JsonProperty("startRow", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int StartRow { get; set; }
    
        [JsonProperty("endRow", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int EndRow { get; set; }
    
        [JsonProperty("fromDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? FromDate { get; set; }
    
        [JsonProperty("toDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ToDate { get; set; }
    
        [JsonProperty("invoiceType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<int> InvoiceType { get; set; }
    
        [JsonProperty("companies", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? Companies { get; set; }
    
        [JsonProperty("branchs", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? Branchs { get; set; }
    
        [JsonProperty("costCenters", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> CostCenters { get; set; }
    
        [JsonProperty("showMonthTotals", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ShowMonthTotals { get; set; }
    
        [JsonProperty("showExtraInformation", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ShowExtraInformation { get; set; }
    
        [JsonProperty("groupKeys", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> GroupKeys { get; set; }
    
        [JsonProperty("invoiceState", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<int> InvoiceState { get; set; }
    
        [JsonProperty("invoiceBillingType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<int> InvoiceBillingType { get; set; }
    
        [JsonProperty("invoiceCollection", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<int> InvoiceCollection { get; set; }
    
        [JsonProperty("bookType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> BookType { get; set; }
    
        [JsonProperty("bookStateId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? BookStateId { get; set; }
    
        [JsonProperty("accounts", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> Accounts { get; set; }
    
    
    }
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class InvItemBrandDto 
    {
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
    
        [JsonProperty("nameEnglish", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NameEnglish { get; set; }
    
        [JsonProperty("nameOther", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NameOther { get; set; }
    
        [JsonProperty("image", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Image { get; set; }
    
        [JsonProperty("companyId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? CompanyId { get; set; }
    
        [JsonProperty("branchId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? BranchId { get; set; }
    
    
    }

}
