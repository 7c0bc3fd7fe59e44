/*
 * Describes an invoice line for the mobile models with price, quantity, tax, total and unit data.
 * InvoiceId is a plain Guid, and nothing in this interface ties it to an IInvoice.
 */
using System;

namespace Core.Common.Model.MobileModels.Interface
{
    public interface IInvoiceDetail
    {
        Guid Id { get; set; }
        Guid InvoiceId { get; set; }
        string ItemName { get; set; }
        Guid ItemUnitId { get; set; }
        decimal Price { get; set; }
        decimal Qty { get; set; }
        int RowNumber { get; set; }
        decimal Tax { get; set; }
        decimal Total { get; set; }
        Guid UnitId { get; set; }
        string UnitName { get; set; }
        string Code { get; set; }
        decimal ConvertionRate { get; set; }
    }
}
