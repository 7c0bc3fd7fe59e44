/*
 * An invoice header stored as a SQLite row keyed by Id; its lines live in separate
 * MobileInvoiceDetail rows that point back through InvoiceId, and Details only holds them in
 * memory.
 */
using Core.Common.Enums;
using Core.Common.Model.MobileModels.Interface;
using SQLite;
using System;
using System.Collections.Generic;

namespace SYRENIA.Client.Common.Models
{
    public class MobileInvoice : IInvoice
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        /// <summary>
        /// Nullable, so an invoice may be saved with no customer at all.
        /// </summary>
        public Guid? CustomerId { get; set; }
        public DateTime InvoiceDate { get; set; }
        public decimal InvoiceNet { get; set; }
        public int InvoiceNumber { get; set; }
        public decimal InvoiceTax { get; set; }
        public string InvoiceToken { get; set; }
        public enInvoiceBillingType PaymentType { get; set; }
        /// <summary>
        /// Year, Month and Day are columns of their own beside InvoiceDate; whoever sets the date
        /// sets these too, as nothing in this class derives them.
        /// </summary>
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
        public decimal PaymnetCash { get; set; }
        public decimal PaymnetVisa { get; set; }
        public decimal PaymnetBank { get; set; }
        public decimal PaymnetReturn { get; set; }
        public string Document { get; set; }
        public string Statment { get; set; }
        public decimal Discount { get; set; }
        public decimal InvoiceDiscount { get; set; }
        public string BookNumber { get; set; }
        public enInvTransactionType TransactionTypeCode { get; set; }

        /// <summary>
        /// Ignore keeps the list out of the table, so an invoice read from SQLite comes back with
        /// an empty list, never null, and its lines must be queried by InvoiceId.
        /// </summary>
        [Ignore]
        public List<MobileInvoiceDetail> Details { get; set; } = new List<MobileInvoiceDetail>();
    }
}
