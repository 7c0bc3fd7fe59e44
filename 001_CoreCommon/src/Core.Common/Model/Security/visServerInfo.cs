/*
 * Plain settable properties describing a database server connection and two int options; the class
 * has no behavior and only carries values.
 */
namespace Core.Common.Model.Security
{
    public class visServerInfo
    {
        public string IPadderss { get; set; }
        public string Dbase { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string Trusted { get; set; }
        public int GetSalePropId { get; set; }
        public int GetVisConnect { get; set; }
    }
}
