/*
 * Holds a login record, and visModule keeps one in its static loginInfo field. IsLogin is a bool
 * while IsMain is an int, and Opt1 to Opt4 are longs.
 */
using System;

namespace SYRENIA.Client.Common.Models
{
    public class VisLoginInfo
    {
        public int UID { get; set; }
        public string ANa { get; set; }
        public string ENa { get; set; }
        public string Password { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// LoginDate defaults to DateTime.MinValue until set.
        /// </summary>
        public DateTime LoginDate { get; set; }
        public int PaymentPropId { get; set; }
        public int ReceivePropId { get; set; }
        public int SalePropId { get; set; }
        public int RetSalePropId { get; set; }
        public int PurchasePropId { get; set; }
        public int OrderPropId { get; set; }
        public long Opt1 { get; set; }
        public long Opt2 { get; set; }
        public long Opt3 { get; set; }
        public long Opt4 { get; set; }
        public bool IsLogin { get; set; }
        public int IsMain { get; set; }

    }
}
