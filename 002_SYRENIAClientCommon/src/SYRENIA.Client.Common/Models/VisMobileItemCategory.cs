/*
 * Category data with int ids; ParentId is a plain int, so unlike MobileItemCategory it cannot be
 * null.
 */
namespace SYRENIA.Client.Common.Models
{
    public class VisMobileItemCategory
    {
        public int Id { get; set; }
        public string NameEnglish { get; set; }
        public string NameOther { get; set; }
        public int ParentId { get; set; }
        public int Type { get; set; }
        public string Image { get; set; }
    }
}
