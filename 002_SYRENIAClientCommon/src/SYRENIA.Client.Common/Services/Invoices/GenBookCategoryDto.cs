namespace SYRENIA.Client.Common.Services {
    using System = global::System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public partial class GenBookCategoryDto
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("companyId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> CompanyId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("branchId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> BranchId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("nameEnglish", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameEnglish { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("nameOther", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameOther { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("accTransactionTypeCode", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnAccTransactionType AccTransactionTypeCode { get; set; } = new EnAccTransactionType();
        
        [Newtonsoft.Json.JsonPropertyAttribute("invTransactionTypeCode", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnInvTransactionType InvTransactionTypeCode { get; set; } = new EnInvTransactionType();
        
        [Newtonsoft.Json.JsonPropertyAttribute("purchaseAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> PurchaseAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("purchaseReturnAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> PurchaseReturnAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("saleAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> SaleAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("saleReturnAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> SaleReturnAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("cashAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> CashAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("purchaseDiscountAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> PurchaseDiscountAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("saleDiscountAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> SaleDiscountAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("taxAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> TaxAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("suppliersAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> SuppliersAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("customersAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> CustomersAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("inventoryAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> InventoryAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("purchaseCostAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> PurchaseCostAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("bankAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> BankAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("visaAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> VisaAccountId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("fromStockLocationId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> FromStockLocationId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("toStockLocationId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> ToStockLocationId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("reportFileName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReportFileName { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("printPreview", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PrintPreview { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("agentId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> AgentId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("reportWebId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> ReportWebId { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("books", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<GenBookDto> Books { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("options1", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Options1 { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("options2", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Options2 { get; set; } = default!;
        
        [Newtonsoft.Json.JsonPropertyAttribute("options3", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Options3 { get; set; } = default!;
    }
}
