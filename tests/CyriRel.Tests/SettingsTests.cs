/*
 * Drives the app through PhoneRun scripts to check that settings typed on the Settings page
 * survive a restart and shape what a sale prints. The first test saves in one run, then opens a
 * second run on the same data folder, reads the page back and prints. The second test reloads the
 * report cache and checks the HTML print built from it.
 */
using Xamarin.Essentials;
using Xunit;

namespace CyriRel.Tests
{
    [Collection("phone")]
    public class SettingsTests
    {
        [Fact]
        public void SettingsAreSavedReadBackAfterARestartAndUsedByTheSalePrint()
        {
            // Kept outside the first run so the second run opens the same app data folder, which
            // is what makes it a restart.
            string folder;
            using (var run = new PhoneRun())
            {
                folder = FileSystem.AppDataDirectory;
                run.Login();
                // Picker indexes come back below as names, such as PrnDevice 1 as the Bluetooth
                // printer and pickerFontSize 3 as Font size 18, so reordering a list changes these
                // expectations.
                var said = run.Do("tap Settings", "type MyCompanyName 'Syrenia Co'", "type MyVATNumber 300123", "type MyAddress 'King Fahd Road'",
                    "type 'Page Footer' 'See you soon'", "type 'QR Code Size' 250", "type 'Button size' 20",
                    "check Switch#1", "check Switch#2", "check Switch#3", "check Switch#4", "check Switch#6", "pick PrnDevice 1",
                    "pick pickerFontSize 3", "pick pickerHeaderTabletSize 4", "pick pickerDetailTabletSize 1", "pick pickerLblStyleSize 5",
                    "tap settingsBtn1");
                Assert.Contains("[toast] Save settings done", said);
            }
            using (var run = new PhoneRun(folder))
            {
                run.LoginAndLoadCaches();
                var shown = run.Do("tap Settings", "show");
                foreach (var value in new[] { "MyCompanyName = \"Syrenia Co\"", "MyVATNumber = \"300123\"", "MyAddress = \"King Fahd Road\"",
                    "= \"See you soon\" (Page Footer)", "= \"250\" (QR Code Size)", "= \"20\" (Button size)", "PrnDevice \"BT-Printer-58mm\"",
                    "\"Font size 18\"", "\"Header size 20\"", "\"Detail size 14\"", "\"Label size 24\"" })
                    Assert.Contains(value, shown);
                // Exactly five switches must read on: 1 to 4 and 6 were checked, and Switch#5 was
                // not.
                Assert.Equal(5, System.Text.RegularExpressions.Regex.Matches(shown, @"Switch#\d on").Count);

                run.Do("back", "tap Sale", "tap posBTN2", "type ItemCode 00000000001001", "tap ItemCode", "tap posBTN4", "tap posBTN6", "tap posBTN3");
                var printed = run.Do("tap posBTN9");
                // Each printed line carries the picked printer's name, so this proves PrnDevice
                // was applied and not only stored.
                Assert.Contains("[printer BT-Printer-58mm] Syrenia Co", printed);
                Assert.Contains("[printer BT-Printer-58mm] King Fahd Road", printed);
                Assert.Contains("[printer BT-Printer-58mm] VAT Number: 300123", printed);
                Assert.Contains("[printer BT-Printer-58mm] See you soon", printed);
            }
        }

        [Fact]
        public void ReportCacheGivesTheHtmlPrintItsHeaderColumnsAndFooter()
        {
            using (var run = new PhoneRun())
            {
                run.LoginAndLoadCaches();
                run.Do("tap Settings", "tap 'Reload reports'", "pick SaleReportPropList 'Sale invoice'", "type MyAddress 'King Fahd Road'",
                    "check Switch#5", "tap settingsBtn1", "back",
                    "tap Sale", "tap posBTN2", "type ItemCode 00000000001001", "tap ItemCode", "tap posBTN4", "tap posBTN6", "tap posBTN3");
                var html = run.Do("tap posBTN9");
                // MyCompanyName is never typed here, so the header name comes from the reloaded
                // report data; the typed address follows that report's Address label.
                Assert.Contains("<td style='width:100%; text-align: center;'>CyriRel Trading Co.</td>", html);
                Assert.Contains("<td style='width:100%; text-align: center;'>Address    King Fahd Road</td>", html);
                Assert.Contains("text-align:left;'>Code</th>", html);
                Assert.Contains("text-align:left;'>Total</th>", html);
                Assert.Contains("<td style='width:100%; text-align: center;'>Thank you for your visit</td>", html);
            }
        }
    }
}
