/*
 * Describes an item for the mobile models, with price and tax figures, unit names in two
 * languages, a conversion rate, and flags for editing the price and including tax in it.
 */
using System;

namespace Core.Common.Model.MobileModels.Interface
{
    public interface IItem
    {
        string Description { get; set; }
        Guid Id { get; set; }
        /// <summary>
        /// Not nullable, unlike IItemCategory.ParentId, so every item holds some category Guid.
        /// </summary>
        Guid CategoryId { get; set; }
        string ItemCode { get; set; }
        string NameEnglish { get; set; }
        string NameOther { get; set; }
        decimal Price { get; set; }
        decimal Tax { get; set; }
        string UnitNameEnglish { get; set; }
        string UnitNameOther { get; set; }
        string Image { get; set; }
        bool EditPriceOutputTransaction { get; set; }
        bool PriceIncludeTax { get; set; }
        decimal ConvertionRate { get; set; }
        Guid UnitId { get; set; }
    }
}
