/*
 * One invoice line stored in SQLite and tied to its MobileInvoice by InvoiceId.
 */
using Core.Common.Model.MobileModels.Interface;
using SQLite;
using System;

namespace SYRENIA.Client.Common.Models
{
    /// <summary>
    /// Sets the stored table name, so rows go to InvoiceDetail rather than a table named after the
    /// class.
    /// </summary>
    [Table("InvoiceDetail")]
    public class MobileInvoiceDetail : IInvoiceDetail
    {
        [PrimaryKey, AutoIncrement]
        public Guid Id { get; set; }
        public Guid InvoiceId { get; set; }
        public string ItemName { get; set; }
        public string ItemFullName { get; set; }
        public Guid ItemUnitId { get; set; }
        public decimal Price { get; set; }
        public decimal Qty { get; set; }
        public int RowNumber { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }
        public Guid UnitId { get; set; }
        public string UnitName { get; set; }
        public string Code { get; set; }
        public decimal ConvertionRate { get; set; }
        public string Image { get; set; }
        public bool PriceIncludeTax { get; set; }
    }
}
