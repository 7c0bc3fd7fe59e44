/*
 * Holds one stock's Id, name and quantity, with quantity as decimal.
 */
using System;

namespace SYRENIA.Client.Common.Models
{
    public class ItemStocksQuantity
    {
        public Guid StockId { get; set; }
        public string StockName { get; set; }
        public decimal Quantity { get; set; }
    }
}
