using System.IO;
using System.Linq;
using CyriRel.Views;
using Xamarin.Essentials;
using Xunit;

namespace CyriRel.Tests
{
    [Collection("phone")]
    public class SaleTests
    {
        // adds the three items of the sale: from the browser's Dairy category, then by code and by name (two of them)
        static void AddThreeItems(PhoneRun run)
        {
            // Rows are numbered in the order they are added: the browser item, then the one by
            // code, then the one by name with quantity 2.
            run.Do("tap posBTN1", "pick MyCategoryList Dairy", "check itemListGrid 1", "tap posBTN10",
                "tap posBTN2", "type ItemCode 00000000001001", "tap ItemCode", "tap posBTN4",
                "type ItemCode croissant", "tap ItemCode", "type ItemQty 2", "tap posBTN4", "tap posBTN6");
        }

        [Fact]
        public void SaleOfThreeItemsIsPrintedSavedToTheServerAndANewInvoiceFollows()
        {
            using (var run = new PhoneRun())
            {
                run.LoginAndLoadCaches();
                run.Do("tap Sale");
                AddThreeItems(run);
                // lstUserItems counts from 0, so 2 is the third row, the item found by name. Its
                // quantity goes from 2 to 3, then a discount of 5 is entered.
                run.Do("select lstUserItems 2", "tap Edit", "type ItemQty 3", "tap posBTN5", "type Discount 5");
                Assert.Contains("Net: 20.50", run.Do("show"));

                run.Do("tap posBTN3", "pick MyCustomerList 'Al Noor'");
                var printed = run.Do("tap posBTN9");
                Assert.Contains("[print]   prnItems", printed);
                Assert.Contains("Customer: Al Noor Supermarket", printed);
                Assert.Contains("Total: 20.50", printed);
                // the print area's QR: empty seller and VAT number, the ISO time, total and tax as TLV fields
                var qr = System.Convert.FromBase64String(printed.Split("QR_CODE \"")[1].Split('"')[0]);
                // Each field is a tag byte, a length byte and the value. Tags 1 and 2 have length
                // 0. Tag 3 has length 0x14, the 20 characters of a time in the form
                // yyyy-MM-ddTHH:mm:ssz. Tag 4 has length 5, for "20.50".
                Assert.Matches(@"^\x01\x00\x02\x00\x03\x14\d{4}-\d\d-\d\dT\d\d:\d\d:\d\dz\x04\x0520\.50\x05", System.Text.Encoding.UTF8.GetString(qr));
                Assert.True(File.Exists(Path.Combine(FileSystem.AppDataDirectory, "lormetroSale.pdf")));
                // printed again: the toolbar comes back once
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(run.Do("tap posBTN9", "show"), "toolbar \"New\""));

                run.Do("tap posBTN8");
                var saved = run.Server(api => api.GetMobileInvoiceListAsync()).Single();
                var rows = run.Server(api => api.GetMobileInvoiceAsync(saved.Id)).Details.OrderBy(d => d.RowNumber).ToList();
                // The codes follow the order in which the rows were added.
                Assert.Equal(new[] { "00000000003002", "00000000001001", "00000000002003" }, rows.Select(r => r.Code));
                Assert.Equal(new[] { 1m, 1m, 3m }, rows.Select(r => r.Qty));
                Assert.Equal(20.50m, saved.InvoiceNet);
                Assert.Equal(5m, saved.InvoiceDiscount);
                Assert.Equal(1, saved.InvoiceNumber);
                // After a save, the next invoice shows number 2 in its disabled number field.
                Assert.Contains("MyNumber (disabled) = \"2\"", run.Do("tap posBTN3", "show"));

                // the server gone: the item browser's category and search say so, not an empty list alone
                run.Erp.Stop();
                var said = run.Do("tap posBTN1", "pick MyCategoryList Bakery", "type itemListSearch2 milk", "tap itemListSearch2");
                // One alert comes from picking the category and one from the search.
                Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(said, @"\[alert\] Error: ").Count);
            }
        }

        [Fact]
        public void EmptyInvoiceIsRefused()
        {
            using (var run = new PhoneRun())
            {
                run.LoginAndLoadCaches();
                var said = run.Do("tap Sale", "tap posBTN3", "tap posBTN8");
                Assert.Contains("There is no data to save ?", said);
                Assert.Empty(run.Server(api => api.GetMobileInvoiceListAsync()));
            }
        }

        [Fact]
        public void InvoiceSavedOfflineIsSentAfterTheNextLogin()
        {
            using (var run = new PhoneRun())
            {
                run.LoginAndLoadCaches();
                // The login saved by the earlier online login lets this offline login through.
                run.Do("tap Logout", "offline", "type loginText1 admin", "type loginText2 admin123", "tap loginBtn1", "tap Sale");
                AddThreeItems(run);
                run.Do("tap posBTN3", "tap posBTN8", "back", "tap Logout");
                // Saved offline, the invoice waits in the local queue, and the server has none.
                Assert.Empty(run.Server(api => api.GetMobileInvoiceListAsync()));
                // one the server refuses (it has no Id) stays queued and is reported, not sent again and again
                var queue = Xamarin.Forms.DependencyService.Get<SYRENIA.Client.Common.Interfaces.IDatabase>();
                // The invoice has no Id, so the server refuses it. It is queued off the phone's
                // main thread.
                System.Threading.Tasks.Task.Run(() => queue.AddInvoiceAsync(new SYRENIA.Client.Common.Models.MobileInvoice { InvoiceNumber = 9 })).Wait();

                // "wait 2" gives the sending that follows the login time to run.
                var said = run.Do("online", "type loginText1 admin", "type loginText2 admin123", "tap loginBtn1", "wait 2");
                Assert.Contains("Error Sending invoices to the Server , invoice 9 was refused", said);
                // Only the refused invoice is left in the queue; the other was sent and removed.
                Assert.Equal(1, System.Threading.Tasks.Task.Run(() => queue.GetSaleCountAsync()).Result);
                var sent = run.Server(api => api.GetMobileInvoiceListAsync()).Single();
                // The same three items, with quantities 1, 1 and 2 and no discount, give 21.
                Assert.Equal(21m, sent.InvoiceNet);
                Assert.Equal(3, run.Server(api => api.GetMobileInvoiceAsync(sent.Id)).Details.Count);
            }
        }

        [Fact]
        public void EnglishPrintGoesToTheBluetoothPrinterAndHtmlPrintToTheWebPrinter()
        {
            using (var run = new PhoneRun())
            {
                run.LoginAndLoadCaches();
                run.Do("tap Settings", "type MyCompanyName 'Syrenia Co'", "type MyVATNumber 300123", "check Switch#3", "pick PrnDevice 1", "tap settingsBtn1", "back",
                    "tap Sale", "tap posBTN2", "type ItemCode 00000000001001", "tap ItemCode", "tap posBTN4", "tap posBTN6", "tap posBTN3");
                var printed = run.Do("tap posBTN9");
                Assert.Contains("[printer BT-Printer-58mm] Syrenia Co", printed);
                Assert.Contains("[printer BT-Printer-58mm] VAT Number: 300123", printed);
                // the QR string: seller, VAT number, time, total and tax as TLV fields, in base 64
                const string qrLine = "[printer BT-Printer-58mm] QR ";
                // The single output line that starts with the QR prefix carries the base 64 text.
                var qr = printed.Split('\n').Single(l => l.StartsWith(qrLine)).Substring(qrLine.Length).Trim();
                var tlv = System.Convert.FromBase64String(qr);
                Assert.Equal("Syrenia Co", System.Text.Encoding.UTF8.GetString(tlv, 2, tlv[1]));
                // With tlv[1] as the seller's length n, the second field's tag is at 2+n, its
                // length at 3+n and its value from 4+n. For a 10-byte name those are 12, 13 and
                // 14.
                Assert.Equal("300123", System.Text.Encoding.UTF8.GetString(tlv, 4 + tlv[1], tlv[3 + tlv[1]]));

                // Settings is changed again through Switch#3 and Switch#5, and the same
                // single-item sale is printed. This time the HTML goes to the web printer.
                run.Do("back", "tap Settings", "check Switch#3", "check Switch#5", "tap settingsBtn1", "back",
                    "tap Sale", "tap posBTN2", "type ItemCode 00000000001001", "tap ItemCode", "tap posBTN4", "tap posBTN6", "tap posBTN3");
                printed = run.Do("tap posBTN9");
                Assert.Contains("[web print]", printed);
                // The item entered by code appears as a left-aligned HTML table cell.
                Assert.Contains("<td style='width:50%; border:0px solid black;text-align:left;'>Mineral Water 600 ml</td>", printed);
            }
        }
    }
}
