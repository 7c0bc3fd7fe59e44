/*
 * Describes an invoice header for the mobile models, combining a billing type, a transaction type,
 * totals, discounts and separate cash, visa, bank and return payment amounts.
 */
using Core.Common.Enums;
using System;

namespace Core.Common.Model.MobileModels.Interface
{
    public interface IInvoice
    {
        /// <summary>
        /// Nullable, so an invoice can carry no customer.
        /// </summary>
        Guid? CustomerId { get; set; }
        Guid Id { get; set; }
        DateTime InvoiceDate { get; set; }
        decimal InvoiceNet { get; set; }
        int InvoiceNumber { get; set; }
        decimal InvoiceTax { get; set; }
        string InvoiceToken { get; set; }
        enInvoiceBillingType PaymentType { get; set; }
        /// <summary>
        /// Year, Month and Day are separate from InvoiceDate, and nothing in this interface keeps
        /// them in step.
        /// </summary>
        int Year { get; set; }
        int Month { get; set; }
        int Day { get; set; }
        decimal PaymnetCash { get; set; }
        decimal PaymnetVisa { get; set; }
        decimal PaymnetBank { get; set; }
        decimal PaymnetReturn { get; set; }
        string Document { get; set; }
        string Statment { get; set; }
        decimal Discount { get; set; }
        decimal InvoiceDiscount { get; set; }
        string BookNumber { get; set; }
         enInvTransactionType TransactionTypeCode { get; set; }
    }
}
