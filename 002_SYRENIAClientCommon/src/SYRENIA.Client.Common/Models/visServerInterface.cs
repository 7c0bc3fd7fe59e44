/*
 * Plain settable record with one computed member: GetUserName has no setter and returns
 * visModule.GetUserName on each read. Serializing an instance therefore writes the shared user
 * name, but deserializing cannot set it, and every instance reports the same value.
 */
using System;


namespace SYRENIA.Client.Common.Models
{
    public class visServerInterface
    {
        public long GetAllOp { get; set; }
        public string GetUsr { get; set; }
        public string GetCop { get; set; }
        public int GetAmd { get; set; }
        public bool GetSty { get; set; }
        public string GetSvr { get; set; }
        public string GetDbsName { get; set; }

        public bool GetTru { get; set; }
        public string GetPas { get; set; }
        public string GetPas2 { get; set; }
        public string GetDsn { get; set; }
        public bool GetCtd { get; set; }
        public bool GetCtd2 { get; set; }
        public int GetUID { get; set; }
        public bool GetIsMain { get; set; }
        public int GetCnt { get; set; }
        public int GetLic { get; set; }
        /// <summary>
        /// GetOp1 to GetOp4 and GetOpSp are longs, matching VisLoginInfo's Opt1 to Opt4 in type,
        /// but nothing here copies one into the other.
        /// </summary>
        public long GetOp1 { get; set; }
        public long GetOp2 { get; set; }
        public long GetOp3 { get; set; }
        public long GetOp4 { get; set; }
        public long GetOpSp { get; set; }
        public string GetUCode { get; set; }
        public int GetUCnt { get; set; }
        public bool GetIsAccFinish { get; set; }
        public string GetCPass { get; set; }
        public long GetBackColor { get; set; }
        public long GetForeColor { get; set; }
        /// <summary>
        /// GetExpDate defaults to DateTime.MinValue when not set.
        /// </summary>
        public DateTime GetExpDate { get; set; }
        public int GetBranchID { get; set; }
        public int GetYearsID { get; set; }
        public string GetBranchName { get; set; }
        public bool GetUserIsLogin {get;set;}
        public bool GetDbIsConnect { get; set; }
        public string GetUserName => visModule.GetUserName;


    }
}
