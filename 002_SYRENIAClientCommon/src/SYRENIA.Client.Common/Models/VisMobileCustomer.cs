/*
 * Customer data with an int Id, unlike MobileCustomer's Guid, plus an int Aid; it has no SQLite
 * key attribute.
 */
namespace SYRENIA.Client.Common.Models
{
    public class VisMobileCustomer
    {
        public int Id { get; set; }
        public string NameEnglish { get; set; }
        public string NameOther { get; set; }
        public string Number { get; set; }
        public string TaxIdNumber { get; set; }
        public string Email { get; set; }
        public string Code { get; set; }
        public int Aid { get; set; }
    }
}
