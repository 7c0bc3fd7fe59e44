/*
 * A catalog item stored as a SQLite row keyed by Id that also implements INotifyPropertyChanged
 * for a selection mark; only IsChecked raises PropertyChanged, so a binding sees later changes to
 * that property alone.
 */
using Core.Common.Model.MobileModels.Interface;
using SQLite;
using System;
using System.ComponentModel;

namespace SYRENIA.Client.Common.Models
{
    public class MobileItem : IItem, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for IsChecked; it is never written to the database.
        /// </summary>
        private bool isChecked;

        public event PropertyChangedEventHandler PropertyChanged;

        [PrimaryKey]
        public Guid Id { get; set; }
        public Guid CategoryId { get; set; }
        public string ItemCode { get; set; }
        public string NameEnglish { get; set; }
        public string NameOther { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public decimal Tax { get; set; }
        public string UnitNameEnglish { get; set; }
        public string UnitNameOther { get; set; }
        public string Image { get; set; }
        public bool EditPriceOutputTransaction { get; set; }
        public bool PriceIncludeTax { get; set; }
        public decimal ConvertionRate { get; set; }
        public Guid UnitId { get; set; }

        /// <summary>
        /// Ignore keeps the selection out of the table, so every item read from SQLite starts
        /// unchecked; the setter raises PropertyChanged even when the value is unchanged.
        /// </summary>
        [Ignore]
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChecked)));
            }
        }
    }
}
