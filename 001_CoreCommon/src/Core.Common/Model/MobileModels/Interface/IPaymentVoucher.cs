/*
 * Describes a payment voucher with a 64-bit Number, an amount, an enumPaymentMethodType, and a
 * CustomerId that is required here, unlike the nullable one in IInvoice.
 */
using Core.Common.Enums;
using System;
namespace Core.Common.Model.MobileModels.Interface
{
    public interface IPaymentVoucher
    {
        Guid Id { get; set; }
        DateTime Date { get; set; }
        Int64 Number { get; set; }
        Guid CustomerId { get; set; }
        decimal Amount { get; set; }
        enumPaymentMethodType PaymentType { get; set; }
    }
}
