#pragma warning disable // Disable all warnings

namespace SYRENIA.Client.Common.Services
{
	using System = global::System;
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
	public class InvItemCode 
	{
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid Id { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Tag { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public byte[]? RowVersion { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? ModifiedBy { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? ModifiedByUserId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("itemId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid ItemId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("item", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public InvItem Item { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Code { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("price", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double Price { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("quantity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double Quantity { get; set; }

		[Newtonsoft.Json.JsonPropertyAttribute("rowNumber", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int RowNumber { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("itemClassificationValues", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? ItemClassificationValues { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
	public class InvItemDocument 
	{
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid Id { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Tag { get; set; }

		[Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public byte[]? RowVersion { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? ModifiedBy { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? ModifiedByUserId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("itemId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid ItemId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("item", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public InvItem Item { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("file", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public byte[]? File { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("type", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Type { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("fileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? FileName { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("creationDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset CreationDate { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
	public class InvItemAttachment 
	{
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid Id { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Tag { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public byte[]? RowVersion { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? ModifiedBy { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? ModifiedByUserId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("date", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset Date { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("file", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? File { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Description { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("isImage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsImage { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("title", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Title { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("itemId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid ItemId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("item", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public InvItem Item { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
	public class InvItem 
	{
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid Id { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Tag { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public byte[]? RowVersion { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? ModifiedBy { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? ModifiedByUserId { get; set; }

		[Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("organizationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid OrganizationId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("organization", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public GenOrganization Organization { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("companyId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? CompanyId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("company", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public GenCompany? Company { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("branchId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? BranchId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("branch", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public GenBranch? Branch { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("allowAccessToCompnies", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? AllowAccessToCompnies { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("allowAccessToBranches", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? AllowAccessToBranches { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("nameEnglish", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? NameEnglish { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("nameOther", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? NameOther { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("number", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Number { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("brand", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Brand { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Description { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("remark", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Remark { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("source", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Source { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("sourceCompany", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? SourceCompany { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("saleDiscountPercentage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double SaleDiscountPercentage { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("saleDiscountValue", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double SaleDiscountValue { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("defaultSaleStockLocationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid DefaultSaleStockLocationId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("defaultSaleStockLocation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public InvStockLocation DefaultSaleStockLocation { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("defaultPurchaseStockLocationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid DefaultPurchaseStockLocationId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("defaultPurchaseStockLocation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public InvStockLocation DefaultPurchaseStockLocation { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("classId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid ClassId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("class", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public InvItemClass Class { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("saleAccountId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? SaleAccountId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("saleAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public AccAccount? SaleAccount { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("purchaseAccountId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? PurchaseAccountId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("purchaseAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public AccAccount? PurchaseAccount { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("costAccountId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? CostAccountId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("costAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public AccAccount? CostAccount { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("saleReturnAccountId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? SaleReturnAccountId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("saleReturnAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public AccAccount? SaleReturnAccount { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("purchaseReturnAccountId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? PurchaseReturnAccountId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("purchaseReturnAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public AccAccount? PurchaseReturnAccount { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("inventoryAccountId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? InventoryAccountId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("inventoryAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public AccAccount? InventoryAccount { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("discountAccountId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? DiscountAccountId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("discountAccount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public AccAccount? DiscountAccount { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("categoryId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid CategoryId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("category", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Category Category { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("purchaseDiscountPercentage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double PurchaseDiscountPercentage { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("editPriceInputTransaction", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool EditPriceInputTransaction { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("editPriceOutputTransaction", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool EditPriceOutputTransaction { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("outputWithoutBalance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool OutputWithoutBalance { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("expiryDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool ExpiryDate { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("priceIncludeTax", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool PriceIncludeTax { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("itemAlternative", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool ItemAlternative { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("itemRental", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool ItemRental { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("itemAsset", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool ItemAsset { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("saleCommision", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double SaleCommision { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("itemBrandId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? ItemBrandId { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("specifications", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvItemSpecification>? Specifications { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("suppliers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvItemSupplier>? Suppliers { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("images", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvItemImage>? Images { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("taxes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvItemTax>? Taxes { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("policies", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvItemPolicy>? Policies { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("codes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvItemCode>? Codes { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("units", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvItemUnit>? Units { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("documents", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvItemDocument>? Documents { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("reportItemMaps", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<RptReportItemMap>? ReportItemMaps { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("attachments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvItemAttachment>? Attachments { get; set; }
	
		[Newtonsoft.Json.JsonPropertyAttribute("costCenters", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvItemCostCenter>? CostCenters { get; set; }
	}
}

#pragma warning restore  // Enable all warnings
