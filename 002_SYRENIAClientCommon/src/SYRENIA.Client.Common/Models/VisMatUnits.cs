/*
 * Two plain records. VisMatUnits pairs a Mid with a Uid plus Cu, Prz, Ord and two names, and
 * VisUnits holds a Uid with two names.
 */
namespace SYRENIA.Client.Common.Models
{
    public class VisMatUnits
    {

        public int Mid { get; set; }
        public int Uid { get; set; }
        public double Cu { get; set; }
        public string uANa { get; set; }
        public string uENa { get; set; }
        public double Prz { get; set; }
        public int Ord { get; set; }
    }

    public class VisUnits
    {

        public int Uid { get; set; }
        public string ANa { get; set; }
        public string ENa { get; set; }
    }
}
