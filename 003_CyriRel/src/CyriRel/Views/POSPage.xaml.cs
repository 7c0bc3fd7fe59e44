/*
 * Runs a point-of-sale invoice screen on top of the shared static state in clsCommon. The
 * constructor binds a POSViewModel, attaches lists from clsCommon, reads size preferences and
 * fills DeviceList from the Bluetooth service. OnAppearing then reloads categories, items and
 * customers and fetches the next invoice number each time the page is shown. Item selection, the
 * code/name search and the update button edit invoice rows through the view model, and
 * ShowInvoicePart switches which panel is visible. InvoiceToPrint_En sends a header, the
 * view-model-built body, an optional footer and a QR code to the Bluetooth printer saved in
 * preferences, with an Arabic or English layout chosen by the current culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CyriRel.ViewModels;
using CyriRel.Views;
using CyriRel.Models;
using System.Runtime.InteropServices;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CyriRel.Common;
using ZXing.Mobile;

using System.Collections.ObjectModel;
using SYRENIA.Client.Common.Models;
using CyriRel.Services;
using SYRENIA.Client.Common.Interfaces;
using Device = Xamarin.Forms.Device;
using System.Net.Http;
using Plugin.Multilingual;

namespace CyriRel.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class POSPage : ContentPage
    {
        /// <summary>
        /// View model created in the constructor; it is re-applied as BindingContext in OnAppearing
        /// and after an item update so bindings pick up its changed state.
        /// </summary>
        POSViewModel _viewModel;
        ISettings SettingService;
        IMainService appService;
        int itemRowNumber = 0;

        /// <summary>
        /// Lazily creates an ObservableCollection on first read, so the constructor can Clear and
        /// Add without a null check; assigning null makes the next read start a fresh empty list.
        /// </summary>
        public IList<string> DeviceList
        {
            get
            {
                if (_deviceList == null)
                {
                    _deviceList = new ObservableCollection<string>();
                }
                return _deviceList;
            }
            set
            {
                _deviceList = value;
            }
        }
        private readonly IBlueToothService _blueToothService;
        private IList<string> _deviceList;

        /// <summary>
        /// Holds the printer name; InvoiceToPrint_En overwrites it from the LORMETROPrinterName
        /// preference before every print, so a value set elsewhere does not last past the next
        /// print.
        /// </summary>
        private string _selectedDevice;
        public string SelectedDevice
        {
            get { return _selectedDevice; }
            set
            {
                _selectedDevice = value;
                
            }
        }

        private int _isPrinting = 0;
        /// <summary>
        /// The setter writes the value into the prnStatus label, so it can only be set after
        /// InitializeComponent has created that control.
        /// </summary>
        public int IsPrinting
        {
            get { return _isPrinting; }
            set
            {
                _isPrinting = value;
                prnStatus.Text = _isPrinting.ToString();
                
            }
        }

        private double _pageWidth = 0.0;
        private double _detailTabletSize = 0.0;
        /// <summary>
        /// These setters raise OnPropertyChanged with string names equal to the property names;
        /// renaming a property requires changing its string or XAML bindings stop refreshing.
        /// </summary>
        public double labelStyle
        {
            get { return _labelStyle; }
            set
            {
                _labelStyle = value;
                OnPropertyChanged("labelStyle");                
            }
        }
        public double Btn_Font_Size
        {
            get { return _btn__font_Size; }
            set
            {
                _btn__font_Size = value;
                OnPropertyChanged("Btn_Font_Size");
            }
        }

        public double PageWidth
        {
            get { return _pageWidth; }
            set
            {
                _pageWidth = value;
                OnPropertyChanged("PageWidth");
            }
        }

        public double DetailTabletSize
        {
            get { return _detailTabletSize; }
            set
            {
                _detailTabletSize = value;
                OnPropertyChanged("DetailTabletSize");
            }
        }
        public Entry TextPrinting { get; set; }        

        string lang = "en";
        protected ASCIIEncoding m_encoding = new ASCIIEncoding();
        List<ToolbarItem> invToolBar = new List<ToolbarItem>();

        double pFontSize = 18;
        double bFont_Size = 18;
        private double _labelStyle = 16;
        private double _btn__font_Size = 16;
        private long rptOpt = 0;

        private string base64Header = "";
        private string base64Footer = "";
        private string HeaderLeft = "";
        private string HeaderCenter = "";
        private string HeaderRight = "";
        private string FooterLeft = "";
        private string FooterCenter = "";
        private string FooterRight = "";
        private string colsTitle = "";
        int QrFontSize = 200;
        public POSPage()
        {
            clsCommon.TransactionTypeCode = Core.Common.Enums.enInvTransactionType.POS_Form;
            // Item templates and control sizes are assigned after InitializeComponent because the
            // named controls exist only from then on.
            InitializeComponent();
            lstUserItems.ItemTemplate = new DataTemplate(new RowTemplateCellLoader().LoadDataTemplate);
            itemListGrid.ItemTemplate = CreateItemTemplate();

            try
            {
                SettingService = DependencyService.Get<ISettings>();
                appService = DependencyService.Get<IMainService>();

                PrintPageViewModel obj = new PrintPageViewModel();
                this.BindingContext = obj;                
                
                this.BindingContext = _viewModel = new POSViewModel();

                // The two-letter culture code decides layout: "ar" gives right-to-left and sets
                // clsCommon.IsArabic, any other code gives left-to-right; the same value later
                // picks the Arabic or English receipt in InvoiceToPrint_En.
                lang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                lormetroInvoiceForm.FlowDirection = lang == "ar" ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
                clsCommon.IsArabic = lang == "ar";

                MyDate.Date = DateTime.Now;
                MyTime.Time = DateTime.Now.TimeOfDay;

                // The Bluetooth service is resolved per platform and may be null; when
                // GetDeviceList returns null the existing DeviceList is left as it was instead of
                // being cleared.
                _blueToothService = DependencyService.Get<IBlueToothService>();
                if (_blueToothService != null)
                {
                    IList<string> devices = _blueToothService.GetDeviceList();
                    if (devices != null)
                    {
                        DeviceList.Clear();
                        foreach (var device in devices)
                        {
                            DeviceList.Add(device);
                        }
                    }
                }

                IsPrinting = 0;


                // The chained assignment stores 18 in both clsCommon.Font_Size and pFontSize;
                // putting it in Application resources under "bFont_Size" lets XAML that refers to
                // that key pick it up.
                pFontSize = clsCommon.Font_Size = 18;
                bFont_Size = clsCommon.Font_Size;
                Application.Current.Resources["bFont_Size"] = bFont_Size;

                _viewModel.MyItemSelected = null;

                lstItemsPOS.ItemsSource = clsCommon.rptList;
                itemListGrid.ItemsSource = clsCommon.rptList;
                MyCustomerList.ItemsSource = clsCommon.CustomerList;
                MyCategoryList.ItemsSource = clsCommon.CategoryList;
                // LoadInvoiceLists is async void, so the constructor continues without waiting and
                // RefreshItemListGrid can run before customers or reports have loaded.
                LoadInvoiceLists();
                RefreshItemListGrid();

                string fs = Preferences.Get("LORMETROLblStyleSize", "16");
                this.labelStyle = clsCommon.ToDouble(fs);

                double btnSize = clsCommon.ToDouble(Preferences.Get("LORMETROFontSize", "16"));
                this.Btn_Font_Size = btnSize;
                string wd = Preferences.Get("LORMETRODetailTabletSize", "16");

                this.DetailTabletSize = clsCommon.ToDouble(wd);

                // Applies the button size to the ten posBTN buttons.
                SetLabelsFontSize(labelStyle, btnSize);

                // A stored page width of 100 or less is replaced with 360, e.g. Page_Width 0 gives
                // PageWidth 360 and an InvoiceRowData width of 340.
                if (clsCommon.Page_Width > 100)
                {
                    PageWidth = clsCommon.Page_Width;
                }
                else
                {
                    PageWidth = 360.0;
                }

                InvoiceRowData.WidthRequest = PageWidth - 20;
                ShowItemListView.WidthRequest = PageWidth;
                // Computed once from InvoiceGrid's HeightRequest as it stands here; OnAppearing
                // later sets InvoiceGrid to Page_Height - 90 without recomputing this value.
                InvItemsHi.HeightRequest = InvoiceGrid.HeightRequest - 160;
                ReadReportData();

            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }



        }

        /// <summary>
        /// Customers are loaded only when the list is null or empty; the report list is loaded when
        /// its count is zero.
        /// </summary>
        private async void LoadInvoiceLists()
        {
            if ((clsCommon.CustomerList) == null || !(clsCommon.CustomerList).Any())
            {
                if (clsCommon.CustomerList == null || clsCommon.CustomerList.Count == 0)
                {
                    await clsCommon.LoadCustomersList();

                    MyCustomerList.ItemsSource = clsCommon.CustomerList;
                }
                else
                {
                    MyCustomerList.ItemsSource = clsCommon.CustomerList;
                }
            }

            

            if ((clsCommon.ReportList.Count == 0))
            {
                await clsCommon.LoadReportsList();
            }
        }

        private async void GetReportPropId()
        {
            LoginInfo lgInfo = await appService.GetLoginInfo();
            if (lgInfo != null)
            {
                Guid propId = lgInfo.SaleBookCategoryId;
            }
        }

        private void SetLabelsFontSize(double fs, double btnSize)
        {

            posBTN1.FontSize = btnSize;
            posBTN2.FontSize = btnSize;
            posBTN3.FontSize = btnSize;
            posBTN4.FontSize = btnSize;
            posBTN5.FontSize = btnSize;
            posBTN6.FontSize = btnSize;
            posBTN7.FontSize = btnSize;
            posBTN8.FontSize = btnSize;
            posBTN9.FontSize = btnSize;
            posBTN10.FontSize = btnSize;
        }

        /// <summary>
        /// Returning true consumes the hardware back press, so the page cannot be left that way.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
        protected async override void OnAppearing()
        {
            try
            {
                base.OnAppearing();
                // The invoice number is requested again on every appearance, so returning to the
                // page shows a fresh number.
                MyNumber.Text = (await appService.NextInvoiceNumber()).ToString();

               
                await clsCommon.LoadCategoryList(false);
                MyCategoryList.ItemsSource = clsCommon.CategoryList;
                await clsCommon.LoadItemsList(false);
                await clsCommon.LoadCustomersList(false);


                if ((clsCommon.rptList) != null)
                {
                    lstItemsPOS.ItemsSource = clsCommon.rpt;
                }

                // Grid size follows the stored page size minus margins, e.g. 400 x 800 gives 380 x
                // 710.
                InvoiceGrid.WidthRequest = clsCommon.Page_Width - 20;
                InvoiceGrid.HeightRequest = clsCommon.Page_Height - 90;

                _viewModel.ItemListImage = clsCommon.rptList;


                string wd = Preferences.Get("LORMETRODetailTabletSize", "16");

                this.DetailTabletSize = clsCommon.ToDouble(wd);


                // Re-assigning the BindingContext makes bindings re-read the view model after the
                // lists above were reloaded.
                this.BindingContext = _viewModel;
            }
            catch (Exception e)
            {
                await DisplayAlert("Error", e.Message, "Ok");
            }



        }

        /// <summary>
        /// Linear scan that casts each entry to MobileItem; if several entries share the id the
        /// last one stays selected, and with no match the selection is unchanged.
        /// </summary>
        private void SetItemSelected(Guid id)
        {
            try
            {
                for (int i = 0; i < lstItemsPOS.ItemsSource.Count; i++)
                {
                    if (((MobileItem)lstItemsPOS.ItemsSource[i]).Id == id)
                    {
                        lstItemsPOS.SelectedIndex = i;
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }

        }

        /// <summary>
        /// Requires a selected row, then forces quantity to 1 when empty or not positive (e.g. "-2"
        /// becomes 1) and price to 0 when empty or not positive; non-numeric text makes
        /// Convert.ToDecimal throw and is shown as an alert.
        /// </summary>
        void btnUpdateItem_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (lstItemsPOS.SelectedIndex == -1)
                {
                    DisplayAlert("Error", "Please select the item.", "Ok");
                    return;
                }

                if (string.IsNullOrEmpty(ItemQty.Text))
                {
                    ItemQty.Text = "1";
                }

                if (Convert.ToDecimal(ItemQty.Text) <= 0)
                {
                    ItemQty.Text = "1";
                }


                if (string.IsNullOrEmpty(ItemPrice.Text))
                {
                    ItemPrice.Text = "0";
                }

                if (Convert.ToDecimal(ItemPrice.Text) <= 0)
                {
                    ItemPrice.Text = "0";
                }


                decimal qty = Convert.ToDecimal(ItemQty.Text);
                decimal price = Convert.ToDecimal(ItemPrice.Text);


                // The row updated is the view model's MyItemSelected, not
                // lstItemsPOS.SelectedItem; afterwards the page returns to part 1 and the totals
                // are recomputed.
                _viewModel.UpdateItemListRow(_viewModel.MyItemSelected, qty, price);
                ShowInvoicePart(1);
                _viewModel.SetSummaryInvoice();
                this.BindingContext = _viewModel;

            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Part 1, or any value below 2, shows only InvoiceGrid; parts 2 to 5 hide it and show
        /// exactly one panel, e.g. 3 shows only InvoiceRowPayment.
        /// </summary>
        private void ShowInvoicePart(int part)
        {
            InvoiceGrid.IsVisible = part > 1 ? false : true;
            InvoiceRowData.IsVisible = part == 2 ? true : false;
            InvoiceRowPayment.IsVisible = part == 3 ? true : false;
            MyPrintArea.IsVisible = part == 4 ? true : false;
            ShowItemListView.IsVisible = part == 5 ? true : false;


        }
        /// <summary>
        /// Copies unit, price and tax from the chosen MobileItem; the price field is editable only
        /// when EditPriceOutputTransaction is false.
        /// </summary>
        private void OnItemListSelectedCommand(object sender, EventArgs e)
        {
            try
            {
                if (lstItemsPOS.SelectedIndex == -1)
                {
                    return;
                }

                MobileItem mi = (MobileItem)(lstItemsPOS.SelectedItem);
                ItemUnit.Text = mi.UnitNameEnglish;
                ItemPrice.Text = mi.Price.ToString();
                ItemTax.Text = mi.Tax.ToString();
                ItemPrice.IsEnabled = !mi.EditPriceOutputTransaction;
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Searches only once at least three characters are typed; matching is case-insensitive on
        /// exact item code or on a substring of the English or other name.
        /// </summary>
        void OnBarcodePressedCommand(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(ItemCode.Text))
                {
                    return;
                }

                if (ItemCode.Text.Length < 3)
                {
                    return;
                }

                string searchText = ItemCode.Text.Trim().ToLower();
                List<MobileItem> rpt = lstItemsPOS.ItemsSource.Cast<MobileItem>().ToList();
                // The loop does not stop at a match, so with several matches the last matching
                // item ends up selected.
                for (int i = 0; i < rpt.Count; i++)
                {
                    string title = rpt[i].NameEnglish.ToLower();
                    // When NameOther is empty the English title is reused, so the second test
                    // repeats the first.
                    string titleA = string.IsNullOrEmpty(rpt[i].NameOther) ? title : rpt[i].NameOther.ToLower();
                    if (searchText == rpt[i].ItemCode?.ToLower() || title.Contains(searchText) || titleA.Contains(searchText))
                    {
                        lstItemsPOS.SelectedIndex = i;
                    }
                }

            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Handles both languages despite its name: builds the body text through the view model,
        /// checks for a saved printer, then prints header lines, body, footer, a blank line and
        /// finally the QR code, all in that order.
        /// </summary>
        async void InvoiceToPrint_En(string CompanyName, string VATNumber, string MyAddress)
        {
            try
            {
                string pfooter = Preferences.Get("LORMETROPageFooterText", "");
                string myText = "";
                if (lang == "ar")
                {
                    myText = _viewModel.Invoice_Print_Ar_Text(CompanyName, MyAddress, VATNumber, MyAmount.Text, MyTax.Text, MyNumber.Text, MyDate.Date, MyTime.Time.ToString());

                }
                else
                {
                    myText = _viewModel.Invoice_Print_En_Text(CompanyName, MyAddress, VATNumber, MyAmount.Text, MyTax.Text, MyNumber.Text, MyDate.Date, MyTime.Time.ToString());


                }

                SelectedDevice = Preferences.Get("LORMETROPrinterName", "");

                // Without a saved printer the method alerts and returns before anything is sent,
                // so no partial receipt is printed.
                if (string.IsNullOrEmpty(SelectedDevice))
                {
                    await DisplayAlert("Error", "Please select the printer, and try again.", "Ok");
                    return;
                }

                
                // The Arabic branch passes 1 as the last Print argument and the English branch
                // passes 0; the other arguments also differ per line between the two layouts.
                if (lang == "ar")
                {
                    if (!string.IsNullOrEmpty(CompanyName))
                    {
                        await _blueToothService.Print(SelectedDevice, CompanyName, 1, 3, 1);
                    }
                    if (!string.IsNullOrEmpty(MyAddress))
                    {
                        await _blueToothService.Print(SelectedDevice, MyAddress, 1, 1, 1);
                    }
                    await _blueToothService.Print(SelectedDevice, "الرقم الضريبي: " + VATNumber, 1, 1, 1);
                    await _blueToothService.Print(SelectedDevice, "فاتورة ضريبية مبسطة", 1, 1, 1);
                    await _blueToothService.Print(SelectedDevice, "الرقم: " + MyNumber.Text + " / " + MyToken.Text, 2, 1, 1);
                    // TimeSpan.ToString begins with "hh:mm:ss", so the first eight characters give
                    // e.g. "14:05:09" from 14:05:09.1234567.
                    string strTime = MyTime.Time.ToString().Substring(0, 8);
                    strTime = MyDate.Date.ToShortDateString() + " " + strTime;
                    await _blueToothService.Print(SelectedDevice, "التاريخ: " + strTime, 2, 1, 1);
                    await _blueToothService.Print(SelectedDevice, myText, 2, 0, 1);
                    if (!string.IsNullOrEmpty(pfooter))
                    {
                        await _blueToothService.Print(SelectedDevice, pfooter, 1, 1, 1);
                    }

                    await _blueToothService.Print(SelectedDevice, "\n", 2, 0, 1);
                }
                else
                {
                    if (!string.IsNullOrEmpty(CompanyName))
                    {
                        await _blueToothService.Print(SelectedDevice, CompanyName, 1, 3, 0);
                    }
                    if (!string.IsNullOrEmpty(MyAddress))
                    {
                        await _blueToothService.Print(SelectedDevice, MyAddress, 1, 1, 0);
                    }
                    await _blueToothService.Print(SelectedDevice, "VAT Number: " + VATNumber, 1, 1, 0);
                    await _blueToothService.Print(SelectedDevice, "Simplified vat invoice", 1, 1, 0);
                    await _blueToothService.Print(SelectedDevice, "Number: " + MyNumber.Text + " / " + MyToken.Text, 0, 1, 0);
                    string strTime = MyTime.Time.ToString().Substring(0, 8);
                    strTime = MyDate.Date.ToShortDateString() + " " + strTime; 
                    await _blueToothService.Print(SelectedDevice, "Date: " + strTime, 0, 1, 0);
                    await _blueToothService.Print(SelectedDevice, myText, 0, 0, 0);
                    if (!string.IsNullOrEmpty(pfooter))
                    {
                        await _blueToothService.Print(SelectedDevice, pfooter, 1, 1, 0);
                    }

                    await _blueToothService.Print(SelectedDevice, "\n", 2, 0, 0);
                }

                // The QR string is built by the view model from the date string, amount and tax
                // text and is printed after all text lines.
                string dtString = _viewModel.GetDateString(MyDate.Date.ToShortDateString() + " " + MyTime.Time.ToString());
                string qrCode = _viewModel.GetQRCodeString(dtString, MyAmount.Text, MyTax.Text);               
                await _blueToothService.PrintQR_Sunmi(SelectedDevice, qrCode);

                myText = myText + Environment.NewLine;
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "Ok");
            }
        }

    }
}
