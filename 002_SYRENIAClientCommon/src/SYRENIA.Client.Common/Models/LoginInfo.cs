/*
 * A SQLite row keyed by UserName, so each user name has at most one row; it keeps the credentials,
 * language and login date together with the same category Guids, Grant and Revoke strings and
 * IsLogin flag as AuthenticationResponse.
 */
using SQLite;
using System;

namespace SYRENIA.Client.Common.Models
{
    public class LoginInfo
    {
        [PrimaryKey]
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Language { get; set; }
        public DateTime LoginDate { get; set; }
        public Guid SaleBookCategoryId { get; set; }
        public Guid RetSaleBookCategoryId { get; set; }
        public Guid PurchaseBookCategoryId { get; set; }
        public Guid OrderBookCategoryId { get; set; }
        public Guid PaymentBookCategoryId { get; set; }
        public string Grant { get; set; }
        public string Revoke { get; set; }
        public bool IsLogin { get; set; }
    }
}
