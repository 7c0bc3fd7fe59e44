using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using Core.Common;

namespace SYRENIA.Client.Common.Services
{
    #region Entities

    #region Inventory Service

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class InvTransactionDetail 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Tag { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> ModifiedByUserId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("transactionMasterId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid TransactionMasterId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("transactionMaster", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public InvTransactionMaster TransactionMaster { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("fromStockLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> FromStockLocationId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("fromStockLocation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public InvStockLocation FromStockLocation { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("toStockLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> ToStockLocationId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("toStockLocation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public InvStockLocation ToStockLocation { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("itemUnitId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid ItemUnitId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("itemUnit", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public InvItemUnit ItemUnit { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("quantity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Quantity { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("giftQuantity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double GiftQuantity { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("quantityDelivered", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double QuantityDelivered { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("price", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Price { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("total", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Total { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("planId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> PlanId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("plan", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenPlan Plan { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("discount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Discount { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("discount2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Discount2 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("remark", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Remark { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("rowNumber", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int RowNumber { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("taxTermId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> TaxTermId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("taxTerm", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenTaxTerm TaxTerm { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supplierId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> SupplierId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supplier", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenPerson Supplier { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("saleAccountId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid SaleAccountId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("saleAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AccAccount SaleAccount { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("purchaseAccountId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid PurchaseAccountId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("purchaseAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AccAccount PurchaseAccount { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("costAccountId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid CostAccountId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("costAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AccAccount CostAccount { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("saleReturnAccountId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid SaleReturnAccountId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("saleReturnAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AccAccount SaleReturnAccount { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("purchaseReturnAccountId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid PurchaseReturnAccountId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("purchaseReturnAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AccAccount PurchaseReturnAccount { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("inventoryAccountId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid InventoryAccountId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("inventoryAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AccAccount InventoryAccount { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("itemInfo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ItemInfo { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("dateIn", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset DateIn { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("dateOut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset DateOut { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("sourceInvoiceId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> SourceInvoiceId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("sourceInvoice", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public InvTransactionMaster SourceInvoice { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("itemUnitPricesId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> ItemUnitPricesId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("itemUnitPrices", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public InvItemUnitPrice ItemUnitPrices { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("costPrice", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CostPrice { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("middlePrice", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double MiddlePrice { get; set; }
         
        [Newtonsoft.Json.JsonPropertyAttribute("purchasePrice", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PurchasePrice { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("bonus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Bonus { get; set; }


        [Newtonsoft.Json.JsonPropertyAttribute("priceTax", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PriceTax { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("costCenters", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<GenCostCenterEntry> CostCenters { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("transactionDetailTaxes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvTransactionDetailTaxes> TransactionDetailTaxes { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("accTransactionDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<AccTransactionDetails> AccTransactionDetails { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stockData", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvStockData> StockData { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class InvItemUnit 
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Tag { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> ModifiedByUserId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("organizationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid OrganizationId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("organization", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenOrganization Organization { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("companyId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> CompanyId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("company", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenCompany Company { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("branchId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> BranchId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("branch", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenBranch Branch { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("allowAccessToCompnies", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> AllowAccessToCompnies { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("allowAccessToBranches", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> AllowAccessToBranches { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("itemId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid ItemId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("item", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public InvItem Item { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("invUnitId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid InvUnitId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("invUnit", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public InvUnit InvUnit { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stockLocationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid StockLocationId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stockLocation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public InvStockLocation StockLocation { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("convertionRate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ConvertionRate { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("mainUnit", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool MainUnit { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("codeFrom", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CodeFrom { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("codeTo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CodeTo { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("itemAltCodes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ItemUnitAltCodes> ItemAltCodes { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("altCodes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AltCodes { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("minimumStock", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double MinimumStock { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("maximumStock", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double MaximumStock { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("orderStock", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double OrderStock { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("items", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvItem> Items { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("invTransactionDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvTransactionDetail> InvTransactionDetails { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locations", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvStockData> Locations { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("prices", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvItemUnitPrice> Prices { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class InvUnit
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Tag { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> ModifiedByUserId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("organizationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid OrganizationId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("organization", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenOrganization Organization { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("companyId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> CompanyId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("company", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenCompany Company { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("branchId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> BranchId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("branch", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenBranch Branch { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("allowAccessToCompnies", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> AllowAccessToCompnies { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("allowAccessToBranches", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> AllowAccessToBranches { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("nameEnglish", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameEnglish { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("nameOther", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameOther { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("number", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Number { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("itemUnits", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvItemUnit> ItemUnits { get; set; }

        
        [Newtonsoft.Json.JsonPropertyAttribute("userDefault", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<UserDefault> UserDefault { get; set; }
    }

    #endregion

    #endregion
}
