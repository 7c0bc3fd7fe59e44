/*
 * One SQLite row, keyed by Id, keeping the last invoice number as int and the last payment voucher
 * number as long.
 */
using SQLite;
using System;

namespace SYRENIA.Client.Common.Models
{
    public class Counters
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        public int LastInvoiceNumber { get; set; }
        public long LastPaymentVoucherNumber { get; set; }
    }
}
