/*
 * A user record of ints and strings with no logic; ExpDate is a string, so any check against a
 * date must parse it first.
 */
namespace SYRENIA.Client.Common.Models
{
    public class VisUser
    {
        public int UID { get; set; }
        public string ANa { get; set; }
        public string ENa { get; set; }
        public string Password { get; set; }
        public int BranchID { get; set; }
        public string ExpDate { get; set; }
        public int IsMain { get; set; }
        public int Opt1 { get; set; }
        public int Opt2 { get; set; }
        public int Opt3 { get; set; }
        public int Opt4 { get; set; }
        public int Aid { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
    }
}
