using CyriRel.Views;
using Xunit;

namespace CyriRel.Tests
{
    /// <summary>
    /// The "phone" collection turns off parallel runs, because runs share static state such as the
    /// app data folder, connectivity and the common lists.
    /// </summary>
    [Collection("phone")]
    public class AppTests
    {
        [Fact]
        public void StartShowsTheLoginPage()
        {
            using (var run = new PhoneRun())
            {
                Assert.IsType<LoginPage>(run.Page);
                Assert.Contains("loginBtn1 [Login]", run.Do("show"));
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedAndTheRightOneOpensTheMenu()
        {
            using (var run = new PhoneRun())
            {
                var said = run.Do("type loginText1 admin", "type loginText2 wrong", "tap loginBtn1");
                Assert.Contains("Invalid user name or password", said);
                Assert.IsType<LoginPage>(run.Page);

                run.Do("type loginText2 admin123", "check SavePassword", "tap loginBtn1");
                Assert.IsType<TasksPage>(run.Page);
                run.Do("tap Logout");
                Assert.IsType<LoginPage>(run.Page);
                // SavePassword was checked at the successful login, so after logout the password
                // field is filled in again.
                Assert.Contains("loginText2 = \"admin123\"", run.Do("show"));
            }
        }

        [Fact]
        public void OfflineLoginUsesTheSavedLogin()
        {
            using (var run = new PhoneRun())
            {
                // Offline, with no login saved on this phone yet, even the right password leaves
                // the login page up.
                run.Do("offline", "type loginText1 admin", "type loginText2 admin123", "tap loginBtn1");
                Assert.IsType<LoginPage>(run.Page);

                // The online login, with the fields still filled, saves the login, so after logout
                // the same offline login now succeeds.
                run.Do("online", "tap loginBtn1", "tap Logout", "offline", "type loginText1 admin", "type loginText2 admin123", "tap loginBtn1");
                Assert.IsType<TasksPage>(run.Page);
                // the second login path keeps the saved book categories too
                var app = (SYRENIA.Client.Common.Services.MainService)Xamarin.Forms.DependencyService.Get<SYRENIA.Client.Common.Interfaces.IMainService>();
                // Runs off the phone's main thread. It reads the saved category, logs in again
                // through LoginAsync2, then reads the category again, so books[0] equals books[2]
                // only if that login keeps the stored value.
                var books = System.Threading.Tasks.Task.Run(async () => new[] { (await app.GetLoginInfo()).SaleBookCategoryId,
                    (await app.LoginAsync2("admin", "admin123", true)).SaleBookCategoryId, (await app.GetLoginInfo()).SaleBookCategoryId }).Result;
                Assert.NotEqual(System.Guid.Empty, books[0]);
                Assert.Equal(books[0], books[2]);
                // Still offline, a wrong password does not match the saved login.
                run.Do("tap Logout", "type loginText2 wrong", "tap loginBtn1");
                Assert.IsType<LoginPage>(run.Page);
            }
        }

        [Fact]
        public void EachMenuEntryOpensItsPageAndBackReturns()
        {
            using (var run = new PhoneRun())
            {
                run.Login();
                var pages = new[] { ("Sale", typeof(POSPage)), ("Sale Return", typeof(POSRetPage)), ("Voucher", typeof(VoucherPage)),
                    ("Order", typeof(POSOrder)), ("Settings", typeof(SettingsPage)), ("Statistics", typeof(InfoPage)) };
                foreach (var (entry, page) in pages)
                {
                    // Each caption is quoted, since some contain a space.
                    var said = run.Do("tap \"" + entry + "\"");
                    Assert.IsType(page, run.Page);
                    Assert.DoesNotContain("[error]", said);
                    run.Do("back");
                    Assert.IsType<TasksPage>(run.Page);
                }
            }
        }

        [Fact]
        public void StatisticsCountsTheLocalCache()
        {
            using (var run = new PhoneRun())
            {
                run.Login();
                run.Do("tap Settings", "tap btnCommand1", "tap btnCommand2", "back", "tap Statistics");
                var said = run.Do("show");
                Assert.Contains("MyItemCount = \"12\"", said);
                Assert.Contains("MyCustomerCount = \"5\"", said);
                Assert.Contains("MyInvoiceCount = \"0\"", said);
            }
        }
    }
}
