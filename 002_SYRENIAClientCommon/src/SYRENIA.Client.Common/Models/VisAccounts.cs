/*
 * Account row with Debt and Credit kept as separate doubles; no balance is derived here.
 */
namespace SYRENIA.Client.Common.Models
{
    public class VisAccounts
    {

        public int Aid { get; set; }
        public string ANo { get; set; }
        public string ANa { get; set; }
        public string ENa { get; set; }
        public double Debt { get; set; }
        public double Credit { get; set; }

    }
}
