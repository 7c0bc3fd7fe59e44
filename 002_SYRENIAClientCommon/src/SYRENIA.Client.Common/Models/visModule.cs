/*
 * Process-wide shared state held in static members. It covers server info, a SQL connection and
 * transaction slot with its settings, language and login flags, the current user, and cached lists
 * of users, properties, currencies, accounts and units. Every member is static and the constructor
 * does nothing, so all code reads and writes the same values and sees changes at once.
 * visServerInterface reads GetUserName from here, so ServerInterface reflects whatever user name
 * is set.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;



namespace SYRENIA.Client.Common.Models
{
    public class visModule
    {

        public static Core.Common.Model.Security.visServerInfo _visServerInfo;

        public visModule()
        {
        }


        /// <summary>
        /// Created once at type initialization. Its GetUserName property reads
        /// visModule.GetUserName, so it stays current without being reassigned.
        /// </summary>
        public static visServerInterface ServerInterface = new visServerInterface();

        //-----------------------------
        public static string Sql_String = "";
        public static bool Sql_UseString = false;
        public static string DB_ConnString = "";
        /// <summary>
        /// Built with no connection string, so ConnectionString must be set before Open, or ADO.NET
        /// throws InvalidOperationException.
        /// </summary>
        public static SqlConnection DB_SQLConn = new SqlConnection();
        public static SqlTransaction mySqlTrans = null;
        public static bool Arab_Style = true;
        public static string ServerName = "Local";
        public static string Sql_UserName = "sa";
        public static string Sql_Password = "<sql-password>";
        public static int Sql_Auth = 0;
        public static int Sql_Timeout = 15;
        public static int Sql_Trs = 0;
        public static bool MyLangCon = false;
        public static bool Db_IsConnection = false;
        public static bool UserIsMain = false;
        public static bool UserIsLogin = false;
        public static bool Sty_Ar = false;  // Arabic | false=English
        //------------------------------
        public static string GetUserName = "";
        public static string GetInvoiceNumber = "1";
        public static int GetUID = 0;
        public static int GetIsMain = 0;
        public static int GetIsOffline = 0;
        public static VisLoginInfo loginInfo;
        /// <summary>
        /// Evaluates DateTime.Now on every read, so two reads can differ; the value is local time,
        /// not UTC.
        /// </summary>
        public static DateTime _mNowDateTime => DateTime.Now;
        public static int _mUserID => GetUID;
        /// <summary>
        /// Computed once at type initialization from this assembly's version, as four dotted parts.
        /// </summary>
        public static string G_AppVer = typeof(visModule).Assembly.GetName().Version.ToString();

        // users list
        public static List<VisUser> UserList = new List<VisUser>();
        // invoices List
        public static List<VisPropInvoiceList> InvoicePropertyList = new List<VisPropInvoiceList>();
        // sales return List
        public static List<VisPropertyInfo> RetSalePropertyList = new List<VisPropertyInfo>();
        // order List
        public static List<VisPropertyInfo> OrderPropertyList = new List<VisPropertyInfo>();
        // entry List
        public static List<VisPropVoucherList> EntryPropertyList = new List<VisPropVoucherList>();
        // payment List
        public static List<VisPropVoucherList> PaymentPropertyList = new List<VisPropVoucherList>();
        // receipt List
        public static List<VisPropVoucherList> ReceivePropertyList = new List<VisPropVoucherList>();
        // currency list
        public static List<VisCurrencyInfo> CurrencyList = new List<VisCurrencyInfo>();
        // account definition list
        public static List<VisAccountDef> AccountDefList = new List<VisAccountDef>();
        // list account
        public static List<VisAccounts> AccountsList = new List<VisAccounts>();
        // material units 
        public static List<VisMatUnits> ItemUnitsList = new List<VisMatUnits>();
        
        
        
    }
}
