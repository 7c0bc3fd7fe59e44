// Stand-in for the SYRENIA ERP server, written for the CyriRel project: the shape of its seed file, seed.json.
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace ErpStandIn
{
    public class Seed
    {
        public List<SeedUser> Users { get; set; } = new List<SeedUser>();
        public List<SeedStore> Stores { get; set; } = new List<SeedStore>();
        public List<SeedCategory> Categories { get; set; } = new List<SeedCategory>();
        public List<SeedItem> Items { get; set; } = new List<SeedItem>();
        public List<SeedCustomer> Customers { get; set; } = new List<SeedCustomer>();
        // GenReportOfflineDto objects as the client reads them (camelCase names)
        public JsonArray Reports { get; set; } = new JsonArray();
    }

    public class SeedUser
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public Guid SaleBookCategoryId { get; set; }
        public Guid RetSaleBookCategoryId { get; set; }
        public Guid PurchaseBookCategoryId { get; set; }
        public Guid OrderBookCategoryId { get; set; }
        public Guid PaymentBookCategoryId { get; set; }
        public string Grant { get; set; }
        public string Revoke { get; set; }
    }

    public class SeedStore
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string NameOther { get; set; }
    }

    public class SeedCategory
    {
        public Guid Id { get; set; }
        public string NameEnglish { get; set; }
        public string NameOther { get; set; }
        public Guid? ParentId { get; set; }
        public int Type { get; set; }
    }

    public class SeedItem
    {
        public Guid Id { get; set; }
        public Guid CategoryId { get; set; }
        public string Code { get; set; }
        public string Barcode { get; set; }
        public string NameEnglish { get; set; }
        public string NameOther { get; set; }
        public string Description { get; set; }
        public Guid UnitId { get; set; }
        public string UnitNameEnglish { get; set; }
        public string UnitNameOther { get; set; }
        public decimal SalePrice { get; set; }
        public decimal PurchasePrice { get; set; }
        public decimal Tax { get; set; }
        public bool PriceIncludeTax { get; set; }
        public decimal ConvertionRate { get; set; }
        public bool EditPriceOutputTransaction { get; set; }
        // quantity per store name
        public Dictionary<string, decimal> Stocks { get; set; } = new Dictionary<string, decimal>();
    }

    public class SeedCustomer
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string NameEnglish { get; set; }
        public string NameOther { get; set; }
        public string TaxIdNumber { get; set; }
        public string Number { get; set; }
        public string Email { get; set; }
    }
}
