/*
 * Plain settable properties for a login result with no logic; the fields from UserName on match
 * LoginInfo's except AuthToken, so one can be copied into the other.
 */
using System;

namespace Core.Common.Model.Security
{
    public class AuthenticationResponse
    {
        public string UserName { get; set; }
        public string AuthToken { get; set; }
        public bool IsLogin { get; set; }
        public Guid SaleBookCategoryId { get; set; }
        public Guid RetSaleBookCategoryId { get; set; }
        public Guid PurchaseBookCategoryId { get; set; }
        public Guid OrderBookCategoryId { get; set; }
        public Guid PaymentBookCategoryId { get; set; }
        public string Grant { get; set; }
        public string Revoke { get; set; }
    }
}
