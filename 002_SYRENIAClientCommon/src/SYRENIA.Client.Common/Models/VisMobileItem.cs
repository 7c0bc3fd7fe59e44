/*
 * Item data with int ids and every amount as double, whereas MobileItem uses Guid ids and decimal
 * amounts, so copying between them needs conversion of each id and can carry double's binary
 * rounding, such as 0.1 held as 0.1000000000000000055, into the decimals.
 */
namespace SYRENIA.Client.Common.Models
{
    public class VisMobileItem
    {
        public int Id { get; set; }
        public int CategoryId { get; set; }
        public string ItemCode { get; set; }
        public string NameEnglish { get; set; }
        public string NameOther { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// Price plus Price1 through Price12 make thirteen price fields, while MobileItem has a
        /// single Price, so any mapping keeps at most one of them.
        /// </summary>
        public double Price { get; set; }
        public double Price1 { get; set; }
        public double Price2 { get; set; }
        public double Price3 { get; set; }
        public double Price4 { get; set; }
        public double Price5 { get; set; }
        public double Price6 { get; set; }
        public double Price7 { get; set; }
        public double Price8 { get; set; }
        public double Price9 { get; set; }
        public double Price10 { get; set; }
        public double Price11 { get; set; }
        public double Price12 { get; set; }
        /// <summary>
        /// Tax sits beside two kinds and two rates here; MobileItem keeps only Tax and
        /// PriceIncludeTax.
        /// </summary>
        public double Tax { get; set; }
        public int TaxKind { get; set; }
        public int TaxKind2 { get; set; }
        public double TaxRate { get; set; }
        public double TaxRate2 { get; set; }
        public bool EditPriceOutputTransaction { get; set; }
        public bool PriceIncludeTax { get; set; }
        /// <summary>
        /// A double here, but a decimal in MobileItem and MobileInvoiceDetail.
        /// </summary>
        public double ConvertionRate { get; set; }
        public int UnitId { get; set; }
        public string UnitNameEnglish { get; set; }
        public string UnitNameOther { get; set; }
        public int UID { get; set; }
        public int UID2 { get; set; }
        public int MatClass { get; set; }
        public int TblMatsOpt1 { get; set; }
        public int TblMatsOpt2 { get; set; }
        public int TblMatClassOpt { get; set; }
        public int TblMatClassOpt2 { get; set; }
        public double GetCh { get; set; }
        public double GetCu { get; set; }
        public double GetSaleDis { get; set; }
        public int GetWIDin { get; set; }
        public int GetWIDout { get; set; }
    }
}
