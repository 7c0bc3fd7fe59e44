using System.Collections.ObjectModel;
using System.Linq;
using Core.Common.Enums;
using Xunit;

namespace CyriRel.Tests
{
    [Collection("phone")]
    public class ReturnOrderTests
    {
        [Fact]
        public void SaleReturnOfTwoItemsIsPrintedAndListedAsAReturn()
        {
            using (var run = new PhoneRun())
            {
                run.LoginAndLoadCaches();
                // Emptying the shared customer list means the customer picker below has to be
                // filled anew from the cache that LoginAndLoadCaches loaded.
                Common.clsCommon.CustomerList = new ObservableCollection<SYRENIA.Client.Common.Models.MobileCustomer>(); // as when the app starts again
                // The category browser is closed without a pick, so only the items entered by code
                // and by name are added. RadioButton#3 chooses the cheque payment type that is
                // checked on the server.
                run.Do("tap 'Sale Return'", "tap posBTN1", "pick MyCategoryList Dairy", "tap Close", "tap posBTN2", "type ItemCode 00000000001001", "tap ItemCode", "tap posBTN4",
                    "type ItemCode labneh", "tap ItemCode", "tap posBTN4", "tap posBTN6", "tap posBTN3", "check RadioButton#3", "pick MyCustomerList 'Yasmin'");
                Assert.Contains("Labneh 500 g", run.Do("tap posBTN9"));
                // printed again: the toolbar comes back once
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(run.Do("tap posBTN9", "show"), "toolbar \"New\""));
                run.Do("tap posBTN8");

                // Single fails if no return, or more than one, was saved.
                var returned = run.Server(api => api.GetMobileRetInvoiceListAsync()).Single();
                Assert.Equal(enInvTransactionType.ReturnSaleInvoice, returned.TransactionTypeCode);
                Assert.Equal((enInvoiceBillingType.Chaque, "c0000000-0000-0000-0000-000000000003"), (returned.PaymentType, returned.CustomerId.ToString()));
                // The two details are the one entered by code and the one found by name.
                Assert.Equal(2, run.Server(api => api.GetMobileInvoiceAsync(returned.Id)).Details.Count);
                Assert.Empty(run.Server(api => api.GetMobileInvoiceListAsync()));

                // English print: the return's text goes to the Bluetooth printer
                run.Do("back", "tap Settings", "check Switch#3", "pick PrnDevice 1", "tap settingsBtn1", "back",
                    "tap 'Sale Return'", "tap posBTN2", "type ItemCode labneh", "tap ItemCode", "tap posBTN4", "tap posBTN6", "tap posBTN3");
                Assert.Contains("[printer BT-Printer-58mm] \nItems\n==============================\nLabneh 500 g", run.Do("tap posBTN9"));
            }
        }

        [Fact]
        public void OrderOfTwoItemsIsPrintedAndListedAsAnOrder()
        {
            using (var run = new PhoneRun())
            {
                run.LoginAndLoadCaches();
                Common.clsCommon.CustomerList = new ObservableCollection<SYRENIA.Client.Common.Models.MobileCustomer>();
                run.Do("tap Order", "tap posBTN1", "pick MyCategoryList Dairy", "tap posBTN11", "tap posBTN4", "type ItemCode 00000000001001", "tap Find", "type ItemQty 2");
                // The first save keeps the item found by code with quantity 2. The second save
                // reports that no item is selected, so a save clears the selection.
                Assert.DoesNotContain("Please select the item.", run.Do("tap 'Save item'"));
                Assert.Contains("Please select the item.", run.Do("tap 'Save item'"));
                run.Do("tap Close", "tap posBTN1", "pick MyCategoryList Bakery", "check itemListGrid 2", "tap posBTN10", "tap posBTN5",
                    "check InvOnCreate", "pick MyCustomerList 'Al Noor'");
                var printed = run.Do("tap posBTN9");
                // The printed line shows the item name cut to fit its column.
                Assert.Contains("Cheese Croissan    Piece  1   4.5", printed);
                Assert.Contains("Total: 6.50", printed);
                run.Do("tap posBTN8");

                var order = run.Server(api => api.GetMobileOrderListAsync()).Single();
                Assert.Equal(enInvTransactionType.SaleRequest, order.TransactionTypeCode);
                // The order's net equals the printed total.
                Assert.Equal(6.50m, order.InvoiceNet);
                Assert.Equal((enInvoiceBillingType.OnCredit, "c0000000-0000-0000-0000-000000000002"), (order.PaymentType, order.CustomerId.ToString()));
                // An order is listed as an order and not as a sale return.
                Assert.Empty(run.Server(api => api.GetMobileRetInvoiceListAsync()));

                // English print: the order's text goes to the Bluetooth printer
                run.Do("back", "tap Settings", "check Switch#3", "pick PrnDevice 1", "tap settingsBtn1", "back",
                    "tap Order", "tap posBTN4", "type ItemCode croissant", "tap Find", "tap 'Save item'", "tap Close", "tap posBTN5");
                // With English printing on, the output goes to the printer named BT-Printer-58mm
                // and starts with the Items heading.
                Assert.Contains("[printer BT-Printer-58mm] \nItems\n==============================\nCheese Croissant", run.Do("tap posBTN9"));
            }
        }
    }
}
