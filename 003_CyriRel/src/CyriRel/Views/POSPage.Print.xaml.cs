/*
 * Builds and prints a sales invoice for the POS page from the view model's UserGridList and the
 * values entered on the page. OnPrintCommand picks one of three paths from a stored options
 * bitmask. The first is an HTML invoice that HTML_Invoice assembles from the GetReportHeader,
 * GetPageHeader, GetReportDetails, GetPageFooter and GetReportFooter fragments, sent to a platform
 * IWebPrintService. The second is InvoiceToPrint_En; the third is a text print area followed by a
 * downloaded PDF opened in the app. The HTML fragments read shared fields (rptOpt, colsTitle,
 * header and footer texts and images) that ReadReportData fills, so it must finish first for the
 * stored layout to apply. DoPrintArea and OnPrnStatusChanged are a pair: the first hides the
 * toolbar and background for printing, the second restores them once prnStatus reads 1.
 */
using Plugin.Connectivity;
using Plugin.Permissions;
using Plugin.XamarinFormsSaveOpenPDFPackage;
using CyriRel.Views;
using SYRENIA.Client.Common.Models;
using CyriRel.Common;
using SYRENIA.Client.Common.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using Xamarin.Essentials;
using SYRENIA.Client.Common.ViewModels;
using System.Net.Http;

namespace CyriRel.Views
{
    public partial class POSPage : ContentPage
    {
        /// <summary>
        /// Entry point for printing. It validates that there are lines, gathers company, customer
        /// and amount data, then branches on the stored options bitmask; every failure on any path
        /// ends in the catch, which shows the exception message.
        /// </summary>
        private async void OnPrintCommand(object sender, EventArgs e)
        {  
            try
            {
                // A null list and an empty list get the same alert and stop the print before any
                // layout or download work starts.
                if (_viewModel.UserGridList == null)
                {
                    await Application.Current.MainPage.DisplayAlert("Error saving", lang == "ar" ? " ?لا يوجد بيانات للطباعة" : "There is no data to print ?", "Ok");
                    return;
                }

                if (_viewModel.UserGridList.Count <= 0)
                {
                    await Application.Current.MainPage.DisplayAlert("Error saving", lang == "ar" ? " ?لا يوجد بيانات للطباعة" : "There is no data to print ?", "Ok");
                    return;
                }

                MyPrintArea.HorizontalOptions = lang == "en" ? LayoutOptions.StartAndExpand : LayoutOptions.StartAndExpand;
              

                // A fresh MobileCustomer stands in when nothing is selected, so myCust is never
                // null in the third branch's name lookup.
                MobileCustomer myCust = new MobileCustomer();
                if (MyCustomerList.SelectedIndex != -1)
                {
                    myCust = (MobileCustomer)MyCustomerList.SelectedItem;
                }

                // Each setting falls back to an empty string when unset; rptOpts falls back to 0,
                // which clears every flag and sends control to the final else branch.
                string compName = Preferences.Get("LORMETROCompanyName", "");
                string vatno = Preferences.Get("SLSVATNumber", "");
                string address = Preferences.Get("LORMETROAddress", "");

                long rptOpts = Preferences.Get("LORMETROSettingsOptions", 0);

                string dateTime = _viewModel.GetDateString(MyDate.Date.ToShortDateString() + " " + MyTime.Time.ToString());
                // Net amount before tax, e.g. amount 115 and tax 15 give "100"; this net figure is
                // what goes into the QR string for the image printed on the HTML path.
                string total = (clsCommon.ToDouble(MyAmount.Text) - clsCommon.ToDouble(MyTax.Text)).ToString();
                string QRString = _viewModel.GetQRCodeString(dateTime, total, MyTax.Text);


                // Bit 5 (value 32) selects the HTML path; e.g. rptOpts 34 gives 34 & 32 = 32,
                // which is true, while rptOpts 2 gives 0 and falls through to the next test.
                if (Convert.ToBoolean(rptOpts & (Convert.ToInt64(Math.Pow(2, 5)))))
                {
                    // The WebView is never placed on the page; it only carries the HTML source
                    // into the print service.
                    WebView browser = new WebView();
                    IWebPrintService printService = DependencyService.Get<IWebPrintService>();
                    // The QR text is rendered to image bytes at 220×220 here; HTML_Invoice embeds
                    // these bytes, and its own size setting only controls the displayed width and
                    // height.
                    byte[] qrArr = printService.ConvertImageStream(QRString, 220, 220);
                    var html = new HtmlWebViewSource();
                    // The empty HtmlWebViewSource created above is replaced by the one
                    // HTML_Invoice returns.
                    html = await HTML_Invoice(qrArr);
                    browser.Source = html;
                    printService.Print(browser);
                }
                else if (Convert.ToBoolean((rptOpts & (Convert.ToInt64(Math.Pow(2, (int)SettingOpt.PrintInvoiceInEnglish))))))
                {
                    InvoiceToPrint_En(compName, vatno, address);
                }
                else
                {
                    // Fills the text print area with the invoice text; the customer name follows
                    // the UI language, English name for "en" and the other name otherwise.
                    prnItems.Text = _viewModel.Print_Invoice_Data(compName, address, vatno, MyAmount.Text, MyTax.Text, MyNumber.Text, MyDate.Date, MyTime.Time.ToString(), lang == "en" ? myCust.NameEnglish : myCust.NameOther);
                    // DoPrintArea is async void, so control returns here without waiting for the
                    // printing to finish.
                    DoPrintArea();
                  
                    var httpClient = new HttpClient();
                    // The PDF address comes from a stored setting, with a built-in sample address
                    // used when none is stored.
                    Stream stream = await httpClient.GetStreamAsync(Preferences.Get("LORMETROSamplePdfURL", "https://www.antennahouse.com/hubfs/xsl-fo-sample/pdf/basic-link-1.pdf?hsLang=en"));
                   
                    // The network stream is copied into a MemoryStream, which is the type handed
                    // to SaveAndView, and the using block disposes the buffer after the viewer
                    // call returns.
                    using (MemoryStream MyMemoryStream = new MemoryStream())
                    {
                        await stream.CopyToAsync(MyMemoryStream);
                        await CrossXamarinFormsSaveOpenPDFPackage.Current.SaveAndView("lormetroSale.pdf", "application/pdf", MyMemoryStream, PDFOpenContext.InApp);
                    }
  
                }
            }
            catch (Exception er)
            {
                await DisplayAlert("Error", er.Message, "Ok");
            }
        }
  

   /// <summary>
   /// Loads the layout definition for the invoice report whose id is stored in preferences and
   /// copies it into the page fields that the HTML builders read. Being async void, callers cannot
   /// await it, so a print started before it completes uses whatever values those fields held
   /// before.
   /// </summary>
   private async void ReadReportData()
        {
            try
            {
                string invId = Preferences.Get("LORMETROSaleReportPropId", "");
                // With no stored id the fields keep their previous values and only an alert is
                // shown.
                if (string.IsNullOrEmpty(invId))    
                {
                    await DisplayAlert("Error", "The invoice report not selected ?", "Ok");
                    return;
                }

                // A stored value that is not a valid GUID makes this constructor throw a
                // FormatException, which the catch turns into an alert.
                Guid pId = new Guid(invId); 
                MobileReportData rptProp = await appService.GetReportDataAsync(pId);
                // A null result leaves every field unchanged rather than clearing them.
                if (rptProp != null)
                {
                    base64Header = rptProp.HeaderImage;
                    HeaderLeft = rptProp.HeaderLeft;
                    HeaderCenter = rptProp.HeaderCenter;
                    HeaderRight = rptProp.HeaderRight;

                    base64Footer = rptProp.FooterImage;  
                    FooterLeft = rptProp.FooterLeft;
                    FooterCenter = rptProp.FooterCenter;
                    FooterRight = rptProp.FooterRight;

                    // rptOpt is the bitmask every HTML builder tests, and colsTitle holds the
                    // '~'-separated column headings used by GetReportDetails.
                    rptOpt = rptProp.ReportOptions;
                    colsTitle = rptProp.ColumnsTitle;
                }
            }
            catch (Exception er)
            {
                await DisplayAlert("Error", er.Message, "Ok");
            }

        }
   
        /// <summary>
        /// Returns the top block of the HTML invoice: either the stored header image or a table of
        /// header text lines followed by the address, with a trailing &lt;br&gt;.
        /// </summary>
        private string GetReportHeader(bool headerImage)
        {
            string reportHeader = "";
            bool printByImage = false;

            string address = Preferences.Get("LORMETROAddress", "");
            // The stored RTL setting is the string "1" for right-to-left; any other value,
            // including the default "0", counts as left-to-right.
            int isRTL = Preferences.Get("LORMETROPrintRTL", "0") == "1" ? 1 : 0;

            // Same bit 5 test as in OnPrintCommand, here against rptOpt loaded by ReadReportData.
            if (Convert.ToBoolean(rptOpt & (Convert.ToInt64(Math.Pow(2, 5))))) //printByImage
            {
                printByImage = true;
            }
            else
            {
                printByImage = false;
            }

            if (headerImage)
            {
                reportHeader += "<div>" + Environment.NewLine;
                // base64Header is placed into src exactly as stored, so it must already be a
                // complete image source such as a data URL.
                reportHeader += "<img src='" + base64Header + "' style='max-width: 100%;' alt = 'Header' /> " + Environment.NewLine;
                reportHeader += "</div>" + Environment.NewLine;
            }
            else
            {   //--------------------------   1- left header, 2- right header [~ new line]
                // '~' separates header lines. The row count is one less than the piece count, so
                // "A~B~" splits into ["A","B",""] and prints rows A and B.
                string[] temp1 = HeaderLeft.Split('~');
                string[] temp2 = HeaderRight.Split('~');

                int rowsCount = temp1.Length - 1;
                // The longer side decides the row count. E.g. 3 left pieces and 4 right pieces
                // give 3 rows, and the index guards below print an empty cell where the shorter
                // side runs out.
                if ((temp2.Length - 1) > rowsCount)
                {
                    rowsCount = temp2.Length - 1;
                }
                // The address gets a localized label prefix matching the print direction.
                if (isRTL == 1)
                {
                    address = "العنوان    " + address;
                }
                else
                {
                    address = "Address    " + address;
                }

                // In print-by-image layout only the left header lines are printed, one centered
                // cell per row; the right header lines appear only in the two-column layout below.
                if (printByImage)
                {
                    reportHeader += "<table style='width:100%; '>" + Environment.NewLine;

                    for (int i = 0; i < rowsCount; i++)
                    {
                        reportHeader += "<tr style='width:100%'>" + Environment.NewLine;
                        reportHeader += "<td style='width:100%; text-align: center;'>" + (i < temp1.Length ? temp1[i] : "") + "</td>" + Environment.NewLine;
                        reportHeader += "</tr>" + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(address))
                    {
                        reportHeader += "<tr style='width:100%'>" + Environment.NewLine;
                        reportHeader += "<td style='width:100%; text-align: center;'>" + address + "</td>" + Environment.NewLine;
                        reportHeader += "</tr style='width:100%'>" + Environment.NewLine;
                    }
                    reportHeader += "</table>" + Environment.NewLine;
                }
                else
                {
                    reportHeader += "<table style='width:100%; '>" + Environment.NewLine;

                    for (int i = 0; i < rowsCount; i++)
                    {
                        reportHeader += "<tr style='width:100%'>" + Environment.NewLine;
                        // Two-column layout: left lines are left-aligned and right lines
                        // right-aligned, each cell taking half the width.
                        reportHeader += "<td style='width:50%; text-align: left;'>" + (i < temp1.Length ? temp1[i] : "") + "</td>" + Environment.NewLine;
                        reportHeader += "<td style='width:50%; text-align: right;'>" + (i < temp2.Length ? temp2[i] : "") + "</td>" + Environment.NewLine;
                        reportHeader += "</tr>" + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(address))
                    {
                        reportHeader += "<tr style='width:100%'>" + Environment.NewLine;
                        reportHeader += "<td style='width:100%; text-align: center;'>" + address + "</td>" + Environment.NewLine;
                        reportHeader += "</tr style='width:100%'>" + Environment.NewLine;
                    }
                    reportHeader += "</table>" + Environment.NewLine;
                }
            }

            if (!string.IsNullOrEmpty(reportHeader))
            {
                reportHeader += "<br>" + Environment.NewLine;
            }
            return reportHeader;
        }

        /// <summary>
        /// Returns the invoice identity table with the number, date and time, and customer rows,
        /// aligned by the print direction and followed by &lt;br&gt;.
        /// </summary>
        private string GetPageHeader()
        {
            int isRTL = Preferences.Get("LORMETROPrintRTL", "0") == "1" ? 1 : 0;  
            string pageHeader = "";

            // TimeSpan.ToString() on a picker time gives "hh:mm:ss", e.g. "13:45:00", so the first
            // 8 characters are the full time.
            string strTime = MyTime.Time.ToString().Substring(0, 8);
            string strDate = MyDate.Date.ToShortDateString() + " " + strTime;

            // Text aligns right for RTL and left otherwise; the print-by-image flag overrides both
            // with centering.
            string _style = isRTL == 1 ? "text-align:right;" : "text-align:left;";

            bool printByImage = false;
            if (Convert.ToBoolean(rptOpt & (Convert.ToInt64(Math.Pow(2, 5))))) //printByImage
            {
                printByImage = true;
            }
            else
            {
                printByImage = false;
            }
            if (printByImage)  
            {
                _style = "text-align:center;";
            }

            MobileCustomer myCust = new MobileCustomer();
            if (MyCustomerList.SelectedIndex != -1)
            {
                myCust = (MobileCustomer)MyCustomerList.SelectedItem;
            }

            pageHeader += "<table style='width:100%; '>" + Environment.NewLine;

            pageHeader += "<tr style='width:100%'>" + Environment.NewLine;
            if (isRTL == 1)
            {
                pageHeader += "<td style='width:100%; " + _style + "'>الرقم :" + MyNumber.Text + "</td>" + Environment.NewLine;
            }
            else
            {
                pageHeader += "<td style='width:100%; " + _style + "'>Number :" + MyNumber.Text + "</td>" + Environment.NewLine;
            }
            pageHeader += "</tr>" + Environment.NewLine;

            pageHeader += "<tr style='width:100%'>" + Environment.NewLine;
            if (isRTL == 1)
            {
                pageHeader += "<td style='width:100%; " + _style + "'>التاريخ :" + strDate + "</td>" + Environment.NewLine;
            }
            else
            {
                pageHeader += "<td style='width:100%; " + _style + "'>Date :" + strDate + "</td>" + Environment.NewLine;
            }
            pageHeader += "</tr>" + Environment.NewLine;

            // The customer row appears only for a selected customer with a non-empty Id, so the
            // placeholder MobileCustomer created above adds nothing.
            if (myCust != null)
            {
                if (myCust.Id != Guid.Empty)
                {
                    pageHeader += "<tr style='width:100%'>" + Environment.NewLine;
                    if (isRTL == 1)
                    {
                        // RTL prints use the customer's other-language name and LTR prints the
                        // English name.
                        pageHeader += "<td style='width:100%; " + _style + "'>العميل :" + myCust.NameOther + "</td>" + Environment.NewLine;
                    }
                    else
                    {
                        pageHeader += "<td style='width:100%; " + _style + "'>Customer :" + myCust.NameEnglish + "</td>" + Environment.NewLine;
                    }
                    pageHeader += "</tr>" + Environment.NewLine;

                }
            }
            pageHeader += "</table>" + Environment.NewLine;
            if (!string.IsNullOrEmpty(pageHeader))
            { 
                pageHeader += "<br>" + Environment.NewLine;
            }

            return pageHeader;
        }
        /// <summary>
        /// Returns the bottom block of the HTML invoice: the stored footer image, or the left,
        /// center and right footer texts as centered rows.
        /// </summary>
        private string GetReportFooter(bool footerImage)
        {
            string reportFooter = "";

            if (footerImage)
            {
                reportFooter += "<div>" + Environment.NewLine;
                // As with the header, base64Footer is used directly as the image src.
                reportFooter += "<img src='" + base64Footer + "' style='max-width: 100%;' alt = 'Header' /> " + Environment.NewLine;
                reportFooter += "</div>" + Environment.NewLine;
            }
            else
            {
                // --------------------------   1- left footer, 2-center footer, 3- right footer  [~ new line]  
                string[] temp3 = null;
                // The three footer texts are joined end to end and then split on '~'. C# treats a
                // null part as empty, so "x~" + "y~" + null becomes "x~y~", 3 pieces and 2 rows.
                if (FooterLeft != null || FooterCenter != null || FooterRight != null)
                {
                    temp3 = (FooterLeft + FooterCenter + FooterRight).Split('~');
                }

                int rowsCount = 0;
                if (temp3 != null)
                {
                    // As in the header, the last piece after the final '~' is not printed, so each
                    // footer line should end with '~'.
                    rowsCount = temp3.Length - 1;

                    reportFooter += "<table style='width:100%; '>" + Environment.NewLine;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        reportFooter += "<tr style='width:100%'>" + Environment.NewLine;
                        reportFooter += "<td style='width:100%; text-align: center;'>" + temp3[i] + "</td>" + Environment.NewLine;
                        reportFooter += "</tr>" + Environment.NewLine;
                    }
                }
                reportFooter += "</table>" + Environment.NewLine;
            }
            return reportFooter;
        }
        /// <summary>
        /// Returns the totals table, with the sub total, total and tax rows labelled by print
        /// direction, all in riyal.
        /// </summary>
        private string GetPageFooter()
        {
            int isRTL = Preferences.Get("LORMETROPrintRTL", "0") == "1" ? 1 : 0;  
            string pageFooter = "";

         
             // The same RTL and print-by-image alignment rules as GetPageHeader.
             string _style = isRTL == 1 ? "text-align:right;" : "text-align:left;";

            bool printByImage = false;
            if (Convert.ToBoolean(rptOpt & (Convert.ToInt64(Math.Pow(2, 5))))) //printByImage
            {
                printByImage = true;
            }
            else
            {
                printByImage = false;
            }
            if (printByImage)  
            {
                _style = "text-align:center;";
            }

            pageFooter += "<table style='width:100%; '>" + Environment.NewLine;

            pageFooter += "<tr style='width:100%'>" + Environment.NewLine;
            if (isRTL == 1)
            {
                // The sub total is the items total minus tax, e.g. 115.00 - 15.00 shows 100.00.
                // The "n2" format adds group separators in the current culture, e.g. 1234.5 shows
                // "1,234.50" in en-US.
                pageFooter += "<td style='width:100%; " + _style + "'>مجموع جزئي(ريال) = " + (_viewModel.ItemsSummary - _viewModel.ItemsTax).ToString("n2")  + "</td>" + Environment.NewLine;
            }
            else
            {
                pageFooter += "<td style='width:100%; " + _style + "'>Sub Total(SR) = " + (_viewModel.ItemsSummary - _viewModel.ItemsTax).ToString("n2") + "</td>" + Environment.NewLine;
            }
            pageFooter += "</tr>" + Environment.NewLine;

            pageFooter += "<tr style='width:100%'>" + Environment.NewLine;
            if (isRTL == 1)
            {
                pageFooter += "<td style='width:100%; " + _style + "'>الاجمالي(ريال) = " + _viewModel.ItemsSummary.ToString("n2") + "</td>" + Environment.NewLine;
            }
            else
            {
                pageFooter += "<td style='width:100%; " + _style + "'>Total(SR) = " + _viewModel.ItemsSummary.ToString("n2") + "</td>" + Environment.NewLine;
            }
            pageFooter += "</tr>" + Environment.NewLine;

            pageFooter += "<tr style='width:100%'>" + Environment.NewLine;
            if (isRTL == 1)
            {
                pageFooter += "<td style='width:100%; " + _style + "'>الضريبة(ريال) = " + _viewModel.ItemsTax.ToString("n2") + "</td>" + Environment.NewLine;
            }
            else
            {
                pageFooter += "<td style='width:100%; " + _style + "'>TAX(SR) = " + _viewModel.ItemsTax.ToString("n2") + "</td>" + Environment.NewLine;
            }
            pageFooter += "</tr>" + Environment.NewLine;

            pageFooter += "</table>" + Environment.NewLine;

            return pageFooter;
        }
    
        /// <summary>
        /// Returns the line-item table for every entry in UserGridList. The columns are chosen by
        /// rptOpt bits, the headings come from colsTitle, and the borders or framing rules come
        /// from the border bit.
        /// </summary>
        private string GetReportDetails()
        {
           
            int isRTL = Preferences.Get("LORMETROPrintRTL", "0") == "1" ? 1 : 0;   
            string reportDetails = "";
          
            string _style = isRTL == 1 ? "text-align:right;" : "text-align:left;";
            string _rtlLtr = isRTL == 1 ? "dir='rtl'" : "dir='ltr'";

            // These defaults apply only when rptOpt is 0 or less: item name, quantity and line
            // total are shown, with no code, unit, price or border.
            bool ifCode = false;
            bool ifitemName = true;
            bool ifQty = true;
            bool ifUnit = false;
            bool ifPrice = false;
            bool ifTotal = true;
            bool ifBorder = false;

            long _rptOpts = rptOpt;
            // Once rptOpt is positive, each column flag comes only from its bit, so a mask lacking
            // bits 2, 3 and 6 also drops the default name, quantity and total columns.
            if (rptOpt > 0)
            {
                if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 1)))))   //printWithCode
                {
                    ifCode = true;
                }
                else
                {
                    ifCode = false;
                }
                if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 2)))))   //printWithItem
                {
                    ifitemName = true;
                }
                else
                {
                    ifitemName = false;
                }
                if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 3)))))   //printWithQty
                {
                    ifQty = true;
                }
                else
                {
                    ifQty = false;
                }
                if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 4)))))   //printWithUnit
                {
                    ifUnit = true;
                }
                else
                {
                    ifUnit = false;
                }
                // This tests bit 5, the same bit the other builders read as print-by-image, so on
                // the HTML print path the price column always shows.
                if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 5)))))   //printWithPrice
                {
                    ifPrice = true;
                }
                else
                {
                    ifPrice = false;
                }
                if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 6)))))   //printWithTotal
                {
                    ifTotal = true;
                }
                else
                {
                    ifTotal = false;
                }

                // Bit 16 (value 65536) switches on 1px cell borders.
                if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 16)))))   //gridBorder
                {
                    ifBorder = true;
                }
                else
                {
                    ifBorder = false;
                }

            }

          if (string.IsNullOrEmpty(colsTitle))  
          {
                // Seven empty pieces come from six '~', so every heading falls back to its
                // localized default; piece 0 is never used.
                colsTitle = "~~~~~~";
          }
            string[] labels = colsTitle.Split('~');
            // A stored colsTitle needs at least five '~' so that labels[1] to labels[5] exist;
            // otherwise these lines throw and the exception reaches OnPrintCommand's catch.
            string title1 = labels[1].Length > 0 ? labels[1].Trim() : (isRTL == 1 ? "رمز" : "CODE");
            string title2 = labels[2].Length > 0 ? labels[2].Trim() : (isRTL == 1 ? "الصنف" : "DESCRIPTION");
            string title3 = labels[3].Length > 0 ? labels[3].Trim() : (isRTL == 1 ? "كمية" : "QTY");
            string title4 = labels[4].Length > 0 ? labels[4].Trim() : (isRTL == 1 ? "وحدة" : "UNIT");
            string title5 = labels[5].Length > 0 ? labels[5].Trim() : (isRTL == 1 ? "سعر" : "PRICE");
            // The sixth heading alone is guarded, so a title string with exactly five '~' leaves
            // the total column heading empty.
            string title6 = ""; try { title6 = labels[6].Length > 0 ? labels[6].Trim() : (isRTL == 1 ? "اجمالي" : "TOTAL"); } catch (Exception er) { }


            string tableRowBorder = ifBorder ? "border:1px solid black;" : "border:0px solid black;";
            // Without borders, horizontal rules before and after the table frame the items
            // instead.
            if (!ifBorder)
            {
                reportDetails += "<hr>"; 
            } 

            // The dir attribute sets the column order, so in RTL the code column appears on the
            // right.
            reportDetails += "<table style='width:100%; ' " + _rtlLtr + ">" + Environment.NewLine;

            reportDetails += "<tr style='width:100%; " + tableRowBorder + " background: WhiteSmoke;'>" + Environment.NewLine;
           
            if (ifCode)
            {
                reportDetails += "<th style='width:10%;" + tableRowBorder + _style + "'>" + title1 + "</th>" + Environment.NewLine;
            }
            if (ifitemName)
            {
                reportDetails += "<th style='width:50%;" + tableRowBorder + _style + "'>" + title2 + "</th>" + Environment.NewLine;
            }
            if (ifQty)
            {
                reportDetails += "<th style='width:10%;" + tableRowBorder + _style + "'>" + title3 + "</th>" + Environment.NewLine;
            }
            if (ifUnit)
            {
                reportDetails += "<th style='width:10%;" + tableRowBorder + _style + "'>" + title4 + "</th>" + Environment.NewLine;
            }
            if (ifPrice)
            {
                reportDetails += "<th style='width:10%;" + tableRowBorder + _style + "'>" + title5 + "</th>" + Environment.NewLine;
            }
            if (ifTotal)
            {
                reportDetails += "<th style='width:10%;" + tableRowBorder + _style + "'>" + title6 + "</th>" + Environment.NewLine;
            }

            reportDetails += "</tr>" + Environment.NewLine;          
            
            
            // Each column is written only when its header was written, which keeps every row the
            // same width as the heading row.
            foreach (var item in _viewModel.UserGridList)
            {
                reportDetails += "<tr style='width:100%; " + tableRowBorder + "'>" + Environment.NewLine;

                if (ifCode)
                {
                    reportDetails += "<td style='width:10%; " + tableRowBorder + _style + "'>" +item.Code + "</td>" + Environment.NewLine;
                }
                if (ifitemName)
                {
                    reportDetails += "<td style='width:50%; " + tableRowBorder + _style + "'>" + item.ItemName + "</td>" + Environment.NewLine;
                }
                if (ifQty)
                {
                    reportDetails += "<td style='width:10%; " + tableRowBorder + _style + "'>" + item.Qty.ToString() + "</td>" + Environment.NewLine;
                }
                if (ifUnit)
                {
                    reportDetails += "<td style='width:10%; " + tableRowBorder + _style + "'>" + item.UnitName + "</td>" + Environment.NewLine;
                }
                if (ifPrice)
                {
                    reportDetails += "<td style='width:10%; " + tableRowBorder + _style + "'>" + item.Price.ToString() + "</td>" + Environment.NewLine;
                }
                if (ifTotal)
                {
                    // The line total is computed here as Qty × Price, e.g. 3 × 2.5 gives 7.5,
                    // rather than read from a stored total.
                    reportDetails += "<td style='width:10%; " + tableRowBorder + _style + "'>" + (item.Qty * item.Price).ToString() + "</td>" + Environment.NewLine;
                }



                reportDetails += "</tr>" + Environment.NewLine;
            }

            reportDetails += "</table>" + Environment.NewLine;
            if (!ifBorder)
            {
                reportDetails += "<hr>";
            }
           
            return reportDetails;
        }
       
        /// <summary>
        /// Assembles the full HTML page in a fixed order: report header, page header, item table,
        /// totals, optional QR image, optional rule and report footer. The QR image comes from the
        /// caller's byte array.
        /// </summary>
        private async Task<HtmlWebViewSource> HTML_Invoice(byte[] qrArray)
        {
            MobileCustomer myCust = new MobileCustomer();
            if (MyCustomerList.SelectedIndex != -1)
            {
                myCust = (MobileCustomer)MyCustomerList.SelectedItem;
            }

            string imageDataUrl = "";

            string strDate = _viewModel.GetDateString(MyDate.Date.ToShortDateString() + " " + MyTime.Time.ToString());
            // This QR string uses the full amount and is stored on prnQRCode and the view model;
            // the printed image still comes from qrArray.
            string qrString = _viewModel.GetQRCodeString(strDate, MyAmount.Text, MyTax.Text);
            prnQRCode.BarcodeValue = qrString;

            bool _printAsImage = false;
            bool _printHeaderImage = false;
            bool _printQrBarcode = false;
            bool _printFooterImage = false;
            bool _noFooterLine = false;

            int _isArabic = (Preferences.Get("LORMETROPrintRTL", "0") == "1" ? 1 : 0);
            // The size defaults to "200"; any value under 100 is raised to 300, e.g. a stored "80"
            // prints the code at 300×300 px.
            int _qrCodeSize = clsCommon.ToInt32(Preferences.Get("LORMETROQrCodeSize", "200"));
            if (_qrCodeSize < 100)  
            {
                _qrCodeSize = 300;
            }

            long _rptOpts = rptOpt;

            if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 5)))))
            {
                _printAsImage = true;
            }
            else
            {
                _printAsImage = false;
            }

            // The flags come from these bits: 7 for the QR code, 12 for the header image, 13 for
            // the footer image and 15 for hiding the rule above the footer.
            if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 7)))))   //printQrBarcode
            {
                _printQrBarcode = true;
            }
            else
            {
                _printQrBarcode = false;
            }

            if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 12)))))    //HeaderImage
            {
                _printHeaderImage = true;
            }
            else
            {
                _printHeaderImage = false;
            }
            if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 13)))))    //  footerImage
            {
                _printFooterImage = true;
            }
            else
            {
                _printFooterImage = false;
            }
            if (Convert.ToBoolean(_rptOpts & (Convert.ToInt64(Math.Pow(2, 15)))))   //noFooterLine
            {
                _noFooterLine = true;
            }
            else
            {
                _noFooterLine = false;
            }

            // The caller's bytes are embedded as a base64 PNG data URL, so the page needs no
            // separate image file.
            imageDataUrl = Convert.ToBase64String(qrArray);
            imageDataUrl = "data:image/png;base64," + imageDataUrl;
            _viewModel.QrBarcode = qrString;
            var html = new HtmlWebViewSource();
            html.Html = "<html>" + Environment.NewLine;
            html.Html = html.Html + "<div class='container' style='width:100%'>" + Environment.NewLine;


            // Each builder reads rptOpt and the other report fields independently, so they stay
            // consistent only while those fields are not changed mid-build.
            html.Html = html.Html + GetReportHeader(_printHeaderImage);
            html.Html = html.Html + GetPageHeader();
            html.Html = html.Html + GetReportDetails();
            html.Html = html.Html + GetPageFooter();

            if (_printQrBarcode)  
            {
                html.Html = html.Html + "<div style='text-align:center'; height: 320px;>" + Environment.NewLine;
                html.Html = html.Html + "<img src=' " + imageDataUrl + "' style='width:" + _qrCodeSize.ToString() + "px; height:" + _qrCodeSize.ToString() + "px;'  alt = 'QrCode' /> " + Environment.NewLine;
                html.Html = html.Html + "</div>" + Environment.NewLine;
            }

            if (!_noFooterLine)
            {
                html.Html = html.Html + "<hr>";
            } 
            html.Html = html.Html + GetReportFooter(_printFooterImage ); 


            html.Html = html.Html + "</div>" + Environment.NewLine;
            html.Html = html.Html + "</html>";  

            return html;

        }



        /// <summary>
        /// Prepares the page for printing the text area: it switches to invoice part 4, clears the
        /// background and moves every toolbar item into invToolBar. OnPrnStatusChanged later
        /// reverses these steps.
        /// </summary>
        private async void DoPrintArea()
        {
            ShowInvoicePart(4);

            invMainLayout.BackgroundColor = Color.White;
            BackgroundImageSource = null;
            // Items are copied into invToolBar before the toolbar is cleared so that
            // OnPrnStatusChanged can put the same items back.
            foreach (var tlbItem in lormetroInvoiceForm.ToolbarItems)
            {
                invToolBar.Add(tlbItem);
            }
            lormetroInvoiceForm.ToolbarItems.Clear();
           
            IsPrinting = 0;
            try
            {
                // IsPrinting is reset to 0 first, so it reads 0 while the print call runs and also
                // if the call throws.
                IsPrinting = await appService.Print();
            }
            catch (Exception er)
            {
                await DisplayAlert("Error", er.Message, "Ok");
            }

        }
        /// <summary>
        /// Undoes DoPrintArea when prnStatus text becomes "1": it restores the background and
        /// toolbar items and returns to invoice part 3. Any other number leaves the print layout in
        /// place, and non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        private void OnPrnStatusChanged(object sender, TextChangedEventArgs e)
        {
            if (Convert.ToInt32(prnStatus.Text) == 1)
            {
                invMainLayout.BackgroundColor = Color.DarkSlateGray;
                BackgroundImageSource = "background.jpg";
                // Items go back in the order they were saved, and invToolBar is emptied so that a
                // later print starts from an empty list.
                foreach (var tlbItem in invToolBar)
                {
                    lormetroInvoiceForm.ToolbarItems.Add(tlbItem);
                }
                invToolBar.Clear();
               

                ShowInvoicePart(3);
            }
        }
        private void OnShowItemListViewCommand(object sender, EventArgs e)
        {
            // Both this handler and btnAddItem2 show the shared item list loaded by
            // FullItemsFromCat on invoice part 5.
            itemListGrid.ItemsSource = clsCommon.rptList;
            ShowInvoicePart(5);
        }
        private void OnCloseItemListView(object sender, EventArgs e)
        {
            ShowInvoicePart(1);
        }
        private void gridItemSelected(object sender, ItemTappedEventArgs e)
        {
            // The tapped row becomes the view model's selected detail; a non-MobileInvoiceDetail
            // item is stored as null.
            MobileInvoiceDetail selectedItem = e.Item as MobileInvoiceDetail;
            _viewModel.MyItemSelected = selectedItem;
        }
        /// <summary>
        /// Rebinds the line list to the current UserGridList and ends the pull-to-refresh
        /// indicator.
        /// </summary>
        public void RefreshItemListGrid()
        {
            lstUserItems.ItemsSource = _viewModel.UserGridList;
            lstUserItems.EndRefresh();
        }

        private void ItemQty_Focused(object sender, FocusEventArgs e)
        {
            // The selection is queued onto the main thread so it is applied after the focus event
            // returns, selecting the whole quantity so that typing replaces it.
            this.Dispatcher.BeginInvokeOnMainThread(() => {
                ItemQty.CursorPosition = 0;
                // A null Text selects nothing instead of throwing.
                ItemQty.SelectionLength = ItemQty.Text != null ? ItemQty.Text.Length : 0;
            });
        }

        private void ItemPrice_Focused(object sender, FocusEventArgs e)
        {
            this.Dispatcher.BeginInvokeOnMainThread(() => {
                ItemPrice.CursorPosition = 0;
                ItemPrice.SelectionLength = ItemPrice.Text != null ? ItemPrice.Text.Length : 0;
            });
        }

        private void btnAddItem2(object sender, EventArgs e)
        {
            itemListGrid.ItemsSource = clsCommon.rptList;
            ShowInvoicePart(5);
        }

        private void lstUserItems_Refreshing(object sender, EventArgs e)
        {
            RefreshItemListGrid();
        }

        /// <summary>
        /// A cleared selection (-1) leaves the view model's previous customer in place.
        /// </summary>
        private void OnCustomerChanged(object sender, EventArgs e)
        {
            if (MyCustomerList.SelectedIndex == -1)
            {
                return;
            }

            _viewModel.CustomerSelected = (MobileCustomer)MyCustomerList.SelectedItem;
        }

        private void OnCategoryChanged(object sender, EventArgs e)
        {
            // With no categories loaded the item list is left unchanged.
            if (clsCommon.CategoryList == null || !clsCommon.CategoryList.Any()) { return; }

            SYRENIA.Client.Common.Models.MobileItemCategory selCat = new SYRENIA.Client.Common.Models.MobileItemCategory();
            if (MyCategoryList.SelectedIndex != -1)
            {
                selCat = (SYRENIA.Client.Common.Models.MobileItemCategory)MyCategoryList.SelectedItem;
            }

            // A selected item that casts to null falls back to the first category.
            if (selCat == null)
            {
                selCat = clsCommon.CategoryList[0];
            }

            if (selCat == null) return;

            if (selCat != null)
            {
                FullItemsFromCat(selCat.Id);
            }
        }

        /// <summary>
        /// Reloads the shared item list for one category, or the full list from the server when the
        /// id equals Guid.Empty. The grid is then bound to clsCommon.rptList.
        /// </summary>
        private async void FullItemsFromCat(Guid? cat)
        {
            try
            {
                // clsCommon.rpt is rebuilt from scratch on every call, so items from a previous
                // category do not carry over.
                clsCommon.rpt = new System.Collections.ObjectModel.ObservableCollection<MobileItem>();
                MobileItem rptMobileItem = new MobileItem();
                if (cat != Guid.Empty)
                {
                    await clsCommon.LoadItemsListFromCategory((Guid)cat);
                }
                else
                {
                    await clsCommon.LoadItemsList(true);   // refresh is "true" ( from the server)
                }

                if (clsCommon.rptList != null)
                {
                    foreach (var item in clsCommon.rptList)
                    {
                        {
                            // When the app is in Arabic the English and other-language names and
                            // unit names are swapped, so NameEnglish and UnitNameEnglish hold the
                            // Arabic-facing text.
                            rptMobileItem = new MobileItem
                            {
                                Id = item.Id,
                                NameEnglish = (clsCommon.IsArabic ? item.NameOther : item.NameEnglish),
                                NameOther = (clsCommon.IsArabic ? item.NameEnglish : item.NameOther),
                                Image = item.Image,
                                Price = item.Price,
                                UnitNameEnglish = (clsCommon.IsArabic ? item.UnitNameOther : item.UnitNameEnglish),
                                UnitNameOther = (clsCommon.IsArabic ? item.UnitNameEnglish : item.UnitNameOther),
                                CategoryId = item.CategoryId,

                            };
                            clsCommon.rpt.Add(rptMobileItem);
                        }
                    }
                    itemListGrid.ItemsSource = clsCommon.rptList;
                }

            }
            catch (Exception er)
            {
                await DisplayAlert("Error", er.Message, "Ok");
            }
            finally
            {
                // The grid is rebound in finally so it reflects whatever clsCommon.rptList holds
                // even after a load error.
                itemListGrid.ItemsSource = clsCommon.rptList;
            }
        }
        private void EditUserItem(object sender, EventArgs e)
        {
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
        }

    }
}
