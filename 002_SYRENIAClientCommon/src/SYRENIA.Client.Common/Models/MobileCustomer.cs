/*
 * A SQLite customer row keyed by a Guid Id; VisMobileCustomer carries the same names, number, tax
 * id, email and code but with an int Id.
 */
using Core.Common.Model.MobileModels.Interface;
using SQLite;
using System;

namespace SYRENIA.Client.Common.Models
{
    public class MobileCustomer : ICustomer
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        public string NameEnglish { get; set; }
        public string NameOther { get; set; }
        public string TaxIdNumber { get; set; }
        public string Number { get; set; }
        public string Email { get; set; }
        public string Code { get; set; }
    }
}
