/*
 * Pairs an item Id with its sale and purchase prices as decimals.
 */
using System;

namespace SYRENIA.Client.Common.Models
{
    public class ItemPrices
    {
        public Guid ItemId { get; set; }
        public decimal SalePrice { get; set; }
        public decimal PurchasePrice { get; set; }
    }
}
