using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Core.Common.Model.Security;
using Microsoft.Data.Sqlite;
using CyriRel.Services;
using Plugin.Connectivity;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using SYRENIA.Client.Common.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace CyriRel.Tests
{
    // the "Vis" back end through the app's own AppService, on the SQL Server stand-in (one database file per test)
    [Collection("phone")]
    public class VisTests : IDisposable
    {
        /// <summary>
        /// Filled by the replacement alert handler. A test that expects a silent run asserts this
        /// is empty.
        /// </summary>
        readonly List<string> alerts = new List<string>();
        /// <summary>
        /// Captured when the field is initialized, before the constructor swaps in its handler, so
        /// Dispose can put it back.
        /// </summary>
        readonly Func<string, string, string, string, Task<bool>> oldAlerts = Page.AlertHandler;
        readonly AppService app;

        public VisTests()
        {
            // Clears any synchronization context so the app's awaited continuations don't post
            // back to one while the test awaits them.
            SynchronizationContext.SetSynchronizationContext(null);
            // A new folder per test keeps the Vis cache file and app data from leaking between
            // tests.
            FileSystem.AppDataDirectory = Directory.CreateTempSubdirectory("cyrirel-vis").FullName;
            Environment.SetEnvironmentVariable("VIS_SQL_DIR", Path.Combine(FileSystem.AppDataDirectory, "sql"));
            // Closing here matters because a connection left open by an earlier test would still
            // point at that test's database.
            visModule.DB_SQLConn.Close(); // the Vis connection is static: let it open this test's file
            // Answers every alert with false (the cancel choice) and records it as "title:
            // message".
            Page.AlertHandler = (title, message, accept, cancel) => { alerts.Add(title + ": " + message); return Task.FromResult(false); };
            // Creating the App registers the services fetched next and starts building the Vis
            // cache.
            new App();
            // The cast exposes the Vis-specific members that IMainService lacks.
            app = (AppService)DependencyService.Get<IMainService>();
            WaitForTheVisCache();
            DependencyService.Get<ISLSAPI>().SaveVisServerInfo(new visServerInfo
            {
                IPadderss = "127.0.0.1", Dbase = "VisDemo", User = "sa", Password = "any", Trusted = "0", GetSalePropId = 1, GetVisConnect = 1
            });
        }

        public void Dispose()
        {
            // Undoes the offline switch that the login test sets, which would otherwise carry into
            // later tests.
            CrossConnectivity.Current.IsConnected = true;
            Page.AlertHandler = oldAlerts;
            visModule.DB_SQLConn.Close();
        }

        // the app makes its Vis cache in the background as it starts; a person logs in after that
        static void WaitForTheVisCache()
        {
            // Polls up to 200 times with 50 ms between tries, about 10 s. If the table never
            // appears, it returns without failing, and the test's own calls fail instead.
            var file = Path.Combine(FileSystem.AppDataDirectory, "LORMETROVisDataV1.db");
            for (int i = 0; i < 200; i++, Thread.Sleep(50))
            {
                try
                {
                    // The connection is read-only and unpooled, so polling never holds the cache
                    // file open against the app that is writing it.
                    using (var c = new SqliteConnection("Data Source=" + file + ";Mode=ReadOnly;Pooling=False"))
                    using (var cmd = c.CreateCommand())
                    {
                        c.Open();
                        // Readiness is taken to be the moment this table exists in the cache.
                        cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE name = 'VisTakePaymentInfo_GetEGUID'";
                        if (Convert.ToInt64(cmd.ExecuteScalar()) == 1)
                            return;
                    }
                }
                catch (SqliteException) { }
            }
        }

        static DataTable Query(string sql)
        {
            // A new connection is opened for each query. The rows are copied into a DataTable, so
            // the connection can close before the caller reads them.
            using (var c = new SqlConnection("Data Source=127.0.0.1;Initial Catalog=VisDemo"))
            {
                c.Open();
                var t = new DataTable();
                new SqlDataAdapter(sql, c).Fill(t);
                return t;
            }
        }

        /// <summary>
        /// Reads item mid's balance in warehouse 1 (WID 1); Rows[0] throws if that item has no row.
        /// </summary>
        static double Balance(int mid) => Convert.ToDouble(Query("SELECT Balance FROM tblMatBalance WHERE MID = " + mid + " AND WID = 1").Rows[0][0]);

        [Fact]
        public async Task LoginLoadsEveryListIntoTheCacheAndReadsItBackOffline()
        {
            // A wrong password gives null instead of throwing.
            Assert.Null(await app.LoginVisAsync("admin", "wrong", false));
            var login = await app.LoginVisAsync("admin", "1234", false);
            Assert.Equal(1, login.UID);

            // Reads the same ten lists twice, once online and once offline, so the two string
            // arrays can be compared as a whole.
            Func<Task<string[]>> lists = async () => new[]
            {
                string.Join(",", (await app.GetVisItemCategories()).Select(c => c.Id + c.NameEnglish)),
                string.Join(",", (await app.LoadVisItemsList()).Select(i => i.ItemCode + i.NameEnglish + i.Price)),
                string.Join(",", (await app.LoadCustomersList()).Select(c => c.Id + c.NameEnglish)),
                string.Join(",", (await app.LoadCurrencyList()).Select(c => c.Code + c.Price)),
                string.Join(",", (await app.LoadAccountsList()).Select(a => a.Aid + a.ENa)),
                string.Join(",", (await app.LoadAccountDefList()).Select(a => a.Aid + a.ANa)),
                string.Join(",", (await app.LoadItemUnitsList()).Select(u => u.Mid + "/" + u.Uid + u.uENa + u.Cu)),
                string.Join(",", (await app.GetSettingsPropInvoices()).Select(p => p.ZPRID + "/" + p.TP + p.Book)),
                string.Join(",", (await app.GetSettingsPropEntry()).Select(p => p.GetPRID + "/" + p.GetTp)),
                string.Join(",", (await app.GetSettingsPropOrders()).Select(p => p.GetZprid + "/" + p.GetTp)),
            };
            // Changes item 1 on the server before the lists are reloaded, so the loaded units must
            // reflect this row.
            Query("UPDATE tblMats SET Code3 = '6281000000042', PCode3 = 6, QtyCode3 = 6, NCode3 = 'عبوة' WHERE MID = 1"); // a pack named by its Arabic unit name
            // lists not loaded yet (null) are loaded on first use
            visModule.InvoicePropertyList = null; visModule.OrderPropertyList = null; visModule.EntryPropertyList = null;
            visModule.CurrencyList = null; visModule.ItemUnitsList = null; visModule.AccountDefList = null; visModule.AccountsList = null;
            var online = await lists();
            Assert.Equal("1Beverages,2Snacks,3Dairy", online[0]);
            Assert.Contains("1002Cola Can 355ml2.5", online[1]);
            // Counts for lists 1 to 9 in order: items, customers, currencies, accounts, account
            // definitions, units, invoice, entry and order properties.
            Assert.Equal(new[] { 5, 3, 2, 12, 4, 10, 3, 2, 1 }, online.Skip(1).Select(l => l.Split(',').Length));
            // Item 1's unit 3 carries the factor 6 set by the UPDATE above and keeps the English
            // name Bottle.
            Assert.Contains("1/3Bottle6", online[6]);
            Assert.Equal("1/22A,2/23R,3/20P", online[7]);
            Assert.Equal("1/36", online[9]);
            // Cleared again so the GetAll* calls must load these lists themselves, and must give
            // the same result as the GetSettings* calls.
            visModule.InvoicePropertyList = null; visModule.OrderPropertyList = null; visModule.EntryPropertyList = null;
            Assert.Equal(online[7], string.Join(",", (await app.GetAllPropInvoices()).Select(p => p.ZPRID + "/" + p.TP + p.Book)));
            Assert.Equal(online[8], string.Join(",", (await app.GetAllPropEntry()).Select(p => p.GetPRID + "/" + p.GetTp)));
            Assert.Equal(online[9], string.Join(",", (await app.GetAllPropOrders()).Select(p => p.GetZprid + "/" + p.GetTp)));

            // Search by code also matches names ("Fresh" gives 1005), and search by name matches
            // any word of it (both "Chips" and "Potato" give 1003).
            Assert.Equal("Mineral Water 330ml", (await app.GetVisItemByCode(22, "1001")).Single().NameEnglish);
            Assert.Equal("1003", (await app.GetVisItemByName(22, "Chips")).Single().ItemCode);
            Assert.Equal("1003", (await app.GetVisItemByName(22, "Potato")).Single().ItemCode);
            Assert.Equal("1005", (await app.GetVisItemByCode(22, "Fresh")).Single().ItemCode);
            // No invoice has been saved yet, so the numbering starts at 1.
            Assert.Equal(1, await app.NextInvoiceNumber());

            // With connectivity off, every list must come from the local cache and match the
            // online read exactly.
            CrossConnectivity.Current.IsConnected = false;
            Assert.Equal(online, await lists());
            Assert.Equal("1001", (await app.GetVisItemByCode(22, "1001")).Single().ItemCode);
            Assert.Empty(alerts);
        }

        [Fact]
        public async Task SaleInvoiceOfTwoItemsIsSavedAndMovesTheBalances()
        {
            await app.LoginVisAsync("admin", "1234", false);
            var water = (await app.GetVisItemByCode(22, "1001")).Single();
            var chips = (await app.GetVisItemByCode(22, "1003")).Single();
            // Water is priced 1 and chips 3, as the saved moves show. So 3 × 1 + 3 × 3 = 12 is the
            // total, and 1.8 is 15% of that.
            var invoice = new VisInvoiceInfo
            {
                GetINum = (await app.NextInvoiceNumber()).ToString(), GetIType = 22, GetTp = 22, GetPropID = 1, GetBook = "A", GetIDate = DateTime.Today, GetC_Time = DateTime.Now.ToString("HH:mm:ss"),
                GetUserInvName = "admin", GetDebt = 3, GetCredit = 6, GetTotal = 12, GetTaxTotal = 1.8, GetCValue = 1,
                Details = new List<VisMatMoves>
                {
                    new VisMatMoves { GetMID = water.Id, GetQuant = 3, GetPrice = water.Price, GetUnit = water.UnitId, GetWID = 1, GetTaxRate = 15 },
                    new VisMatMoves { GetMID = chips.Id, GetQuant = 3, GetPrice = chips.Price, GetUnit = chips.UnitId, GetWID = 1, GetTaxRate = 15 },
                },
            };
            Assert.True(await app.AddVisInvoice(invoice));

            // Single() also proves exactly one invoice head was written.
            var head = Query("SELECT IID, Inum, Itype, Total, GUID FROM tblSaleInvoice").Rows.Cast<DataRow>().Single();
            Assert.Equal("1", head["Inum"]);
            // The GUID the app gives the invoice object during the save is the one stored on the
            // server.
            Assert.Equal(invoice.GetGUID, head["GUID"]);
            var moves = Query("SELECT MID, Quant, Price, IType FROM tblMatMoves WHERE IID = " + head["IID"] + " ORDER BY MID").Rows.Cast<DataRow>();
            Assert.Equal(new[] { "1 3 1 22", "3 3 3 22" }, moves.Select(r => string.Join(" ", r.ItemArray)));
            // Items 1 and 3 were sold. Item 2, not on this invoice, is checked as a control.
            Assert.Equal(237, Balance(1));
            Assert.Equal(77, Balance(3));
            Assert.Equal(120, Balance(2));
            // Numbering continues from the saved invoice.
            Assert.Equal(2, await app.NextInvoiceNumber());

            // expiry-tracked lines (Opt2 bit 4) and a fractional quantity, saved under a culture with day-first dates and a decimal comma
            Query("INSERT INTO tblMatExpBalance (Tp, MID, WID, ExpDate, BIn, BOut) VALUES (1, 4, 1, '2027-03-05', 10, 0), (1, 4, 1, '2027-01-31', 10, 0), (1, 5, 1, '2027-02-28', 10, 0), (1, 2, 1, '2027-01-10', 5, 0), (1, 2, 1, '2027-02-10', 5, 0), (1, 2, 1, '2027-03-10', 5, 0)");
            var second = new VisInvoiceInfo
            {
                GetINum = "2", GetIType = 22, GetTp = 22, GetPropID = 1, GetBook = "A", GetIDate = DateTime.Today, GetC_Time = "10:00:00", GetUserInvName = "admin", GetDebt = 3, GetCredit = 6, GetCValue = 1,
                Details = new List<VisMatMoves>
                {
                    new VisMatMoves { GetMID = 4, GetQuant = 4, GetPrice = 4.5, GetWID = 1, GetOpt2 = 16, GetExpDate = "2027-01-31" },
                    new VisMatMoves { GetMID = 5, GetQuant = 2, GetPrice = 6, GetWID = 1, GetOpt2 = 16, GetExpDate = "2027-06-30" },
                    new VisMatMoves { GetMID = 2, GetQuant = 12, GetPrice = 2.5, GetWID = 1, GetOpt2 = 16 },
                    new VisMatMoves { GetMID = 3, GetQuant = 1.5, GetPrice = 3, GetWID = 1, GetOpt2 = 16 },
                    new VisMatMoves { GetMID = 1, GetQuant = 1, GetPrice = 1, GetWID = 1, GetIIgnore = 1 },
                },
            };
            var culture = CultureInfo.CurrentCulture;
            // fr-FR uses a decimal comma and day-first dates, so a culture-dependent conversion of
            // 1.5 or of the expiry dates would break the save.
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            bool saved = await app.AddVisInvoice(second);
            // Restored before asserting, so a failed assert does not leave fr-FR set for later
            // tests.
            CultureInfo.CurrentCulture = culture;
            Assert.True(saved);
            var iid = Query("SELECT IID FROM tblSaleInvoice WHERE Inum = '2'").Rows[0][0];
            moves = Query("SELECT MID, Quant, Price1 FROM tblMatMoves WHERE IID = " + iid + " ORDER BY VID").Rows.Cast<DataRow>();
            // Price1 is checked apart from the prices passed in. The line with GetIIgnore = 1 is
            // still saved.
            Assert.Equal(new[] { "4 4 2.7", "5 2 4.2", "2 12 1.5", "3 1.5 1.8", "1 1 1" }, moves.Select(r => string.Join(" ", r.ItemArray)));
            // Item 4's 4 go to its 2027-01-31 batch and leave 2027-03-05 at 0. Item 5's 2027-06-30
            // has no batch, so its only batch takes 2. Item 2's 12 fill the 02-10 and 03-10
            // batches with 5 each and put the remaining 2 on 01-10. Item 3 has no batch and
            // changes none.
            Assert.Equal(new[] { 0.0, 4, 2, 2, 5, 5 }, Query("SELECT BOut FROM tblMatExpBalance ORDER BY ID").Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[0])));
            // 77 after the first invoice, less this invoice's 1.5, gives 75.5.
            Assert.Equal(75.5, Balance(3));
            Assert.Empty(alerts);
        }

        [Fact]
        public async Task PaymentVoucherIsSavedWithItsMove()
        {
            await app.LoginVisAsync("admin", "1234", false);
            // Calls the Vis database layer directly, without going through AppService.
            IVisDbase vis = new visDbase();
            var voucher = new VisTakePaymentInfo { GetVtype = 1, GetVDate = DateTime.Today, GetAccNo = 4, GetUser = 1, GetVal = 150, GetNote = "Paid on account" };
            int pid = await vis.AddVoucherAsync(voucher);
            Assert.True(pid > 0);
            // Sending the same object again, with the same GUID, returns 0. The Single() below
            // shows no second head was written.
            Assert.Equal(0, await vis.AddVoucherAsync(voucher)); // sent again, e.g. on a retry

            var head = Query("SELECT PID, AID, Cred, GUID FROM tblTakePayment").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { pid, 4L, 150.0, voucher.GetGUID }, head.ItemArray);
            var move = Query("SELECT VID, AID, Deb, Price, Note, UserID FROM tblTakePaymentMoves").Rows.Cast<DataRow>().Single();
            // The move's VID is the new head's PID, so head and move are linked by that id.
            Assert.Equal(new object[] { pid, 4L, 150.0, 150.0, "Paid on account", 1 }, move.ItemArray);

            // a card rate of 1.02 takes 95% of 2% off the amount; saved under a culture with day-first dates
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            // 2% of 200 is 4, and 95% of that is 3.8, so 196.2 is expected below.
            pid = await vis.AddVoucherAsync(new VisTakePaymentInfo { GetVtype = 1, GetVDate = new DateTime(2026, 1, 31), GetAccNo = 4, GetUser = 1, GetVal = 200, GetCcRate = 1.02 });
            CultureInfo.CurrentCulture = culture;
            // The 31st cannot be read as a month, so swapping day and month would fail here.
            Assert.Equal(new DateTime(2026, 1, 31), Query("SELECT VDate FROM tblTakePayment WHERE PID = " + pid).Rows[0][0]);
            Assert.Equal(196.2, Convert.ToDouble(Query("SELECT Deb FROM tblTakePaymentMoves WHERE VID = " + pid).Rows[0][0]), 6);
            Assert.Empty(alerts);
        }
    }
}
