/*
 * A SQLite row for a payment voucher keyed by Id; Number is Int64 like
 * Counters.LastPaymentVoucherNumber, and PaymentType uses enumPaymentMethodType.
 */
using Core.Common.Enums;
using Core.Common.Model.MobileModels.Interface;
using SQLite;
using System;

namespace SYRENIA.Client.Common.Models
{
    public class MobilPaymentVoucher : IPaymentVoucher
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        public DateTime Date { get; set; }
        public Int64 Number { get; set; }
        public Guid CustomerId { get; set; }
        public decimal Amount { get; set; }
        public enumPaymentMethodType PaymentType { get; set; }
    }
}
