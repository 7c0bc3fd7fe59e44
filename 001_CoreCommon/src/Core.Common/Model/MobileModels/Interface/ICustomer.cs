/*
 * Describes a customer for the mobile models as a Guid Id plus string fields, with the name kept
 * in an English form and a second-language form.
 */
using System;

namespace Core.Common.Model.MobileModels.Interface
{
    public interface ICustomer
    {
        Guid Id { get; set; }
        string NameEnglish { get; set; }
        string NameOther { get; set; }
        string TaxIdNumber { get; set; }
        string Number { get; set; }
        string Email { get; set; }
        string Code { get; set; }
    }
}
