/*
 * Checks payment vouchers end to end through PhoneRun: entries missing a customer or an amount are
 * refused, cash and bank vouchers reach the server, and vouchers saved offline are sent after the
 * next online login. In that second test, a queued voucher the server rejects is reported and is
 * not sent again.
 */
using System.Linq;
using Core.Common.Enums;
using Xunit;

namespace CyriRel.Tests
{
    [Collection("phone")]
    public class VoucherTests
    {
        [Fact]
        public void CashAndBankVouchersAreSavedAndOnesWithoutCustomerOrAmountRefused()
        {
            using (var run = new PhoneRun())
            {
                run.LoginAndLoadCaches();
                // Typing "noor" alone does not select a customer. With no amount either, the two
                // taps must produce both refusal messages.
                var said = run.Do("tap Voucher", "tap voucherBtn1", "type CustomerCode noor", "tap voucherBtn1");
                Assert.Contains("Customer not selected ?", said);
                Assert.Contains("Amount not currect?", said);

                run.Do("type MyAmount 50", "type CustomerCode 'al noor'", "tap voucherBtn1", "type CustomerCode omar", "type MyAmount 75.5", "check InvOnBank", "tap voucherBtn1");
                // After two saved vouchers the form offers number 3.
                Assert.Contains("MyNumber = \"3\"", run.Do("show"));

                var customers = run.Server(api => api.GetCustomersDataAsync(0));
                // Sorted by number, so the amounts, payment types and customers line up in save
                // order.
                var vouchers = run.Server(api => api.GetMobilePaymentListAsync(0)).OrderBy(v => v.Number).ToList();
                Assert.Equal(new[] { 50m, 75.5m }, vouchers.Select(v => v.Amount));
                Assert.Equal(new[] { enumPaymentMethodType.CASH, enumPaymentMethodType.BANK_TRANSFER }, vouchers.Select(v => v.PaymentType));
                Assert.Equal(new[] { "Al Noor Supermarket", "Omar Haddad" }, vouchers.Select(v => customers.Single(c => c.Id == v.CustomerId).NameEnglish));
            }
        }

        [Fact]
        public void VoucherSavedOfflineIsSentAfterTheNextLogin()
        {
            using (var run = new PhoneRun())
            {
                run.LoginAndLoadCaches();
                // Logs in again while offline, saves a 20 voucher locally, then logs out, so
                // nothing reaches the server yet.
                run.Do("tap Logout", "offline", "type loginText1 admin", "type loginText2 admin123", "tap loginBtn1",
                    "tap Voucher", "type CustomerCode yasmin", "type MyAmount 20", "tap voucherBtn1", "back", "tap Logout");
                Assert.Empty(run.Server(api => api.GetMobilePaymentListAsync(0)));
                // one the server refuses (it has no Id) stays queued and is reported, not sent again and again
                var queue = Xamarin.Forms.DependencyService.Get<SYRENIA.Client.Common.Interfaces.IDatabase>();
                // Queued straight into the local database with no customer. Wait() makes sure it
                // is stored before the online login.
                System.Threading.Tasks.Task.Run(() => queue.AddPaymentVoucherAsync(new SYRENIA.Client.Common.Models.MobilPaymentVoucher { Number = 9, Amount = 1 })).Wait();

                var said = run.Do("online", "type loginText1 admin", "type loginText2 admin123", "tap loginBtn1", "wait 2");
                Assert.Contains("Error Sending Payments to the Server , payment 9 was refused", said);
                // Only the valid voucher arrives on the server; the refused one is not added
                // beside it.
                Assert.Equal(20m, run.Server(api => api.GetMobilePaymentListAsync(0)).Single().Amount);
            }
        }
    }
}
