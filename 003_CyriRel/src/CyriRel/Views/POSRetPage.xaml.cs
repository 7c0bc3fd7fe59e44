/*
 * Drives a point-of-sale return invoice screen: items are picked into the view model's invoice
 * rows, edited, totalled and printed. The constructor wires the pickers and lists to shared lists
 * on clsCommon, applies stored font and size preferences and sizes the layout; OnAppearing then
 * reloads the invoice number, categories, items and customers. ShowInvoicePart switches which
 * section is visible by number. Printing either sends English text to a Bluetooth printer, or
 * fills the on-screen print area and awaits appService.Print. That result is written to
 * IsPrinting, which mirrors it into the prnStatus label, and the label's change handler restores
 * the page.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Globalization;
using SYRENIA.Client.Common.Helpers;
using SYRENIA.Client.Common.Models;
using System.Text;
using CyriRel.Services;
using CyriRel.Common;
using CyriRel.ViewModels;
using SYRENIA.Client.Common.Interfaces;
using Xamarin.Essentials;
using Core.Common.Enums;

namespace CyriRel.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class POSRetPage : ContentPage
    {
        /// <summary>
        /// Serves as the page's BindingContext and holds the invoice rows (UserGridList), the
        /// selected row and the selected customer.
        /// </summary>
        private POSViewModel _viewModel;
        ISettings SettingService = DependencyService.Get<ISettings>();
        IMainService appService = DependencyService.Get<IMainService>();
        private int itemRowNumber;
        /// <summary>
        /// Resolved as a global instance in the constructor; if it is null the device list simply
        /// stays empty.
        /// </summary>
        private readonly IBlueToothService _blueToothService;
        private IList<string> _deviceList;
        private string _selectedDevice;

        /// <summary>
        /// Print status: reset to 0 before each on-screen print, then set to the value returned by
        /// appService.Print.
        /// </summary>
        private int _isPrinting;
        private double _pageWidth;
        private double _detailTabletSize;

        public IList<string> DeviceList
        {
            get
            {
                // Created lazily as an ObservableCollection, so the constructor can Clear and Add
                // without a null check.
                if (_deviceList == null)
                {
                    _deviceList = new System.Collections.ObjectModel.ObservableCollection<string>();
                }
                return _deviceList;
            }
            set
            {
                _deviceList = value;
            }
        }

        /// <summary>
        /// Overwritten from the LORMETROPrinterName preference before each English receipt is sent.
        /// </summary>
        public string SelectedDevice
        {
            get
            {
                return _selectedDevice;
            }
            set
            {
                _selectedDevice = value;
            }
        }

        public int IsPrinting
        {
            get
            {
                return _isPrinting;
            }
            set
            {
                _isPrinting = value;
                // Copying the value into prnStatus raises that label's TextChanged, which is how
                // OnPrnStatusChanged learns the print result.
                prnStatus.Text = _isPrinting.ToString();
            }
        }

        /// <summary>
        /// Setters on the page's own properties raise OnPropertyChanged so XAML bindings to them
        /// refresh.
        /// </summary>
        public double labelStyle
        {
            get => _labelStyle;
            set
            {
                _labelStyle = value;
                OnPropertyChanged(nameof(labelStyle));
            }
        }

        public double Btn_Font_Size
        {
            get => _btn__font_Size;
            set
            {
                _btn__font_Size = value;
                OnPropertyChanged(nameof(Btn_Font_Size));
            }
        }

        public double PageWidth
        {
            get
            {
                return _pageWidth;
            }
            set
            {
                _pageWidth = value;
                OnPropertyChanged("PageWidth");
            }
        }

        public double DetailTabletSize
        {
            get
            {
                return _detailTabletSize;
            }
            set
            {
                _detailTabletSize = value;
                OnPropertyChanged("DetailTabletSize");
            }
        }

        /// <summary>
        /// Two-letter culture code: "ar" selects right-to-left layout and the other-language
        /// customer name when printing.
        /// </summary>
        private string lang = "en";
        protected System.Text.ASCIIEncoding m_encoding = new System.Text.ASCIIEncoding();
        List<ToolbarItem> invToolBar = new List<ToolbarItem>();
        private double pFontSize = 18;
        private double bFont_Size = 18;
        private double _labelStyle = 16;
        private double _btn__font_Size = 16;
        public POSRetPage()
        {
            // The transaction type is set on shared state first, so everything built afterwards
            // sees a return invoice.
            clsCommon.TransactionTypeCode = enInvTransactionType.POSRetInv;
            InitializeComponent();
            // The template is assigned before any ItemsSource is set, so rows are built with it.
            itemListGrid.ItemTemplate = CreateItemTemplate();
            _viewModel = new POSViewModel();
            BindingContext = _viewModel;
            lang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // Arabic switches the whole form to right-to-left; any other language uses
            // left-to-right.
            lormetroRetInvoiceForm.FlowDirection = lang == "ar" ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            clsCommon.IsArabic = lang == "ar" ? true : false;
            MyDate.Date = DateTime.Now;
            MyTime.Time = DateTime.Now.TimeOfDay;
            _blueToothService = DependencyService.Get<IBlueToothService>(DependencyFetchTarget.GlobalInstance);
            if (_blueToothService != null)
            {
                IList<string> dlist = _blueToothService.GetDeviceList();
                if (dlist != null)
                {
                    DeviceList.Clear();
                    foreach (string deviceItem in dlist)
                    {
                        DeviceList.Add(deviceItem);
                    }
                }
            }
            IsPrinting = 0;
            // Chained assignment: clsCommon.Font_Size, pFontSize and then bFont_Size all become
            // 18, and the value is published as an application resource.
            pFontSize = clsCommon.Font_Size = 18;
            bFont_Size = clsCommon.Font_Size;
            Application.Current.Resources["bFont_Size"] = bFont_Size;
            _viewModel.MyItemSelected = null;
            lstItemsPOS.ItemsSource = clsCommon.rptList;
            itemListGrid.ItemsSource = clsCommon.rptList;
            MyCustomerList.ItemsSource = clsCommon.CustomerList;
            MyCategoryList.ItemsSource = clsCommon.CategoryList;
            // Binds the invoice row list to the view model's current rows.
            RefreshItemListGrid();

            string myStyle = Preferences.Get("LORMETROLblStyleSize", "16");
            labelStyle = clsCommon.ToDouble(myStyle);

            string myFont = Preferences.Get("LORMETROFontSize", "16");
            double myFontSize = clsCommon.ToDouble(myFont);
            Btn_Font_Size = myFontSize;

            string strTablet = Preferences.Get("LORMETRODetailTabletSize", "16");
            DetailTabletSize = clsCommon.ToDouble(strTablet);
            SetLabelsFontSize(labelStyle, myFontSize);

            // A stored width of 100 or less counts as unset; for example, a width of 0 gives
            // PageWidth 360 and a row editor width of 340.
            if (clsCommon.Page_Width > 100)
            {
                PageWidth = clsCommon.Page_Width;
            }
            else
            {
                PageWidth = 360;
            }
            InvoiceRowData.WidthRequest = PageWidth - 20;
            ShowItemListView.WidthRequest = PageWidth;
            InvItemsHi.HeightRequest = InvoiceGrid.HeightRequest - 160;
        }
        /// <summary>
        /// Applies the button size to all ten posBTN buttons.
        /// </summary>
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
        protected override bool OnBackButtonPressed()
        {
            // Returning true swallows the hardware back button, so the page is left only through
            // its own controls.
            return true;
        }
        /// <summary>
        /// An async void override cannot pass exceptions to its caller, so every step is wrapped
        /// and failures are shown as an alert.
        /// </summary>
        protected override async void OnAppearing()
        {
            try
            {
                base.OnAppearing();

                // The next invoice number is fetched each time the page appears.
                MyNumber.Text = (await appService.NextInvoiceNumber()).ToString();
                await clsCommon.LoadCategoryList(false);
                MyCategoryList.ItemsSource = clsCommon.CategoryList;
                await clsCommon.LoadItemsList(false);
                await clsCommon.LoadCustomersList(false);
                MyCustomerList.ItemsSource = clsCommon.CustomerList;
                if (clsCommon.rptList != null)
                {
                    lstItemsPOS.ItemsSource = clsCommon.rpt;
                }
                // The invoice grid is sized from the stored page dimensions minus fixed margins of
                // 20 and 90.
                InvoiceGrid.WidthRequest = clsCommon.Page_Width - 20;
                InvoiceGrid.HeightRequest = clsCommon.Page_Height - 90;
                _viewModel.ItemListImage = clsCommon.rptList;
                string strTablet = Preferences.Get("LORMETRODetailTabletSize", "16");
                DetailTabletSize = clsCommon.ToDouble(strTablet);
                // Reassigning the context makes bindings re-read the view model after the reloads.
                BindingContext = _viewModel;
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Linear scan by Id; if several entries match, the last one ends up selected.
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
        /// Edits the row chosen in the invoice list (MyItemSelected), although the guard checks
        /// that an item is selected in the item picker.
        /// </summary>
        void btnUpdateItem_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (lstItemsPOS.SelectedIndex == -1)
                {
                    DisplayAlert("Error", "Please select the item.", "Ok"); return;
                }

                if (string.IsNullOrEmpty(ItemQty.Text)) { ItemQty.Text = "1"; }
                // Empty or non-positive quantities become 1, so "-2" is stored as 1; non-numeric
                // text makes Convert.ToDecimal throw, which is caught and shown.
                if (Convert.ToDecimal(ItemQty.Text) <= 0) { ItemQty.Text = "1"; }
                if (string.IsNullOrEmpty(ItemPrice.Text)) { ItemPrice.Text = "0"; }
                // Empty or negative prices become 0.
                if (Convert.ToDecimal(ItemPrice.Text) <= 0) { ItemPrice.Text = "0"; }
                decimal ItemResetQty = Convert.ToDecimal(ItemQty.Text);
                decimal ItemResetPrice = Convert.ToDecimal(ItemPrice.Text);
                _viewModel.UpdateItemListRow(_viewModel.MyItemSelected, ItemResetQty, ItemResetPrice);
                ShowInvoicePart(1);
                // Totals are recalculated after the row changes, and the grid section is shown
                // again.
                _viewModel.SetSummaryInvoice();
                BindingContext = _viewModel;
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Part 1 (or lower) shows the invoice grid, 2 the row editor, 3 the payment section, 4 the
        /// print area and 5 the item list; any value above 5 hides all five.
        /// </summary>
        void ShowInvoicePart(int part)
        {
            InvoiceGrid.IsVisible = part <= 1 ? true : false;
            InvoiceRowData.IsVisible = part == 2 ? true : false;
            InvoiceRowPayment.IsVisible = part == 3 ? true : false;
            MyPrintArea.IsVisible = part == 4 ? true : false;
            ShowItemListView.IsVisible = part == 5 ? true : false;
        }
        private void OnItemListSelectedCommand(object sender, EventArgs e)
        {
            try
            {
                if (lstItemsPOS.SelectedIndex == -1) { return; }
                MobileItem item = (MobileItem)lstItemsPOS.SelectedItem;
                ItemUnit.Text = item.UnitNameEnglish;
                ItemPrice.Text = item.Price.ToString();
                ItemTax.Text = item.Tax.ToString();
                // Price editing is disabled when the item's EditPriceOutputTransaction flag is
                // set.
                ItemPrice.IsEnabled = !item.EditPriceOutputTransaction;
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        private void OnBarcodePressedCommand(object sender, EventArgs e)
        {
            try
            {
                // Searching starts only from three characters, so short input does not select the
                // first loose match.
                if (string.IsNullOrEmpty(ItemCode.Text)) { return; }
                if (ItemCode.Text.Length < 3) { return; }
                string searchText = ItemCode.Text.Trim().ToLower();
                List<MobileItem> rpt = lstItemsPOS.ItemsSource.Cast<MobileItem>().ToList();
                for (int i = 0; i < rpt.Count; i++)
                {
                    string myName = rpt[i].NameEnglish.ToLower();
                    // Items without an other-language name are matched on the English name twice.
                    string myOtherName = string.IsNullOrEmpty(rpt[i].NameOther) ? myName : rpt[i].NameOther.ToLower();
                    // Matches are an exact item code, or a substring of either name, ignoring
                    // case. The loop does not stop at the first hit, so if "abc" matches entries 2
                    // and 7, entry 7 is selected.
                    if ((searchText == rpt[i].ItemCode?.ToLower()) || (myName.Contains(searchText)) || (myOtherName.Contains(searchText)))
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
        async void InvoiceToPrint_En(string CompanyName, string MyAddress, string VATNumber)
        {
            try
            {
                string myText = _viewModel.Invoice_Print_En_Text(CompanyName, MyAddress, VATNumber, 
                                                                MyAmount.Text, MyTax.Text,
                                                                MyNumber.Text, MyDate.Date, MyTime.Time.ToString());

                // An empty printer name stops printing with an alert asking the user to choose a
                // printer.
                SelectedDevice = Preferences.Get("LORMETROPrinterName", "");
                if (string.IsNullOrEmpty(SelectedDevice))
                {
                    await DisplayAlert("Error", "Please select the printer, and try again.", "Ok");
                    return;
                }
                // The receipt text is sent first, then the image, both to the same device.
                await _blueToothService.Print(SelectedDevice, myText, 0, 0, 0);
                await _blueToothService.PrintImage(SelectedDevice, "www.pos-vendor.example");
                myText += Environment.NewLine;
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        void PrintPDFDoc()
        {
        }
        private async void OnPrintCommand(object sender, EventArgs e)
        {
            try
            {
                // A null or empty row list stops printing with a localized alert.
                if (_viewModel.UserGridList == null)
                {
                    await App.Current.MainPage.DisplayAlert("Error saving", lang == "ar" ? " ?لا يوجد بيانات للطباعة" : "There is no data to print ?", "Ok");
                    return;
                }
                if (_viewModel.UserGridList.Count <= 0)
                {
                    await App.Current.MainPage.DisplayAlert("Error saving", lang == "ar" ? " ?لا يوجد بيانات للطباعة" : "There is no data to print ?", "Ok");
                    return;
                }
                MyPrintArea.HorizontalOptions = lang == "en" ? LayoutOptions.StartAndExpand : LayoutOptions.StartAndExpand;
                // If no customer is picked, a new empty customer supplies the name passed to the
                // print text.
                MobileCustomer myCustomer = new MobileCustomer();
                if (MyCustomerList.SelectedIndex != -1)
                {
                    myCustomer = (MobileCustomer)MyCustomerList.SelectedItem;
                }
                string CompanyName = Preferences.Get("LORMETROCompanyName", "");
                string VATNumber = Preferences.Get("SLSVATNumber", "");
                string MyAddress = Preferences.Get("LORMETROAddress", "");

                // Options are a bit mask, and the bit position comes from
                // SettingOpt.PrintInvoiceInEnglish. If that value were 3, the mask would be 8, and
                // options 10 (binary 1010) would select the English Bluetooth path.
                int myOptions = Preferences.Get("LORMETROSettingsOptions", 0);

                string myText = "";
                if (Convert.ToBoolean(myOptions & Convert.ToInt64(Math.Pow(2, (int)SettingOpt.PrintInvoiceInEnglish))))
                {
                    // The English path prints over Bluetooth and returns without using the
                    // on-screen print area.
                    InvoiceToPrint_En(CompanyName, MyAddress, VATNumber);
                    return;
                }
                myText = _viewModel.Print_Invoice_Data(CompanyName, MyAddress, VATNumber, MyAmount.Text, MyTax.Text, MyNumber.Text, MyDate.Date, MyTime.Time.ToString(), lang == "en" ? myCustomer.NameEnglish : myCustomer.NameOther);
                prnItems.Text = myText;
                prnQRCode.HorizontalOptions = LayoutOptions.Center;
                // Otherwise the formatted text goes into prnItems and the print area is shown and
                // printed.
                DoPrintArea();
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Switches to the print area and moves the toolbar items into invToolBar, so the print
        /// view shows without them until OnPrnStatusChanged puts them back.
        /// </summary>
        private async void DoPrintArea()
        {
            ShowInvoicePart(4);
            invMainLayout.BackgroundColor = Color.White;
            BackgroundImageSource = null;
            foreach (ToolbarItem tI in lormetroRetInvoiceForm.ToolbarItems)
            {
                invToolBar.Add(tI);
            }
            lormetroRetInvoiceForm.ToolbarItems.Clear();

            // Setting 0 first means that a later result of 1 arrives as new label text and raises
            // TextChanged.
            IsPrinting = 0;
            try
            {
                IsPrinting = await appService.Print();
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Only a status of 1 restores the page. The label text always comes from an int, so the
        /// conversion parses.
        /// </summary>
        private void OnPrnStatusChanged(object sender, TextChangedEventArgs e)
        {
            if (Convert.ToInt32(prnStatus.Text) == 1)
            {
                invMainLayout.BackgroundColor = Color.DarkSlateGray;
                BackgroundImageSource = "background.jpg";
                foreach (ToolbarItem tI in invToolBar)
                {
                    lormetroRetInvoiceForm.ToolbarItems.Add(tI);
                }
                // Clearing the stash stops the next print from adding the same toolbar items
                // twice.
                invToolBar.Clear();
                // After a successful print the payment section is shown.
                ShowInvoicePart(3);
            }
        }
        private void OnShowItemListViewCommand(object sender, EventArgs e)
        {
            // The source is reassigned before the list is shown, so it reflects the current shared
            // item list.
            itemListGrid.ItemsSource = clsCommon.rptList;
            ShowInvoicePart(5);
        }

        private void OnCloseItemListView(object sender, EventArgs e)
        {
            ShowInvoicePart(1);
        }

        private void gridItemSelected(object sender, ItemTappedEventArgs e)
        {
            // The 'as' cast leaves the selection null if the tapped item is not an invoice row.
            MobileInvoiceDetail theRow = e.Item as MobileInvoiceDetail;
            _viewModel.MyItemSelected = theRow;
        }


        /// <summary>
        /// Reassigns the rows and ends the pull-to-refresh indicator, which this method also serves
        /// through lstUserItems_Refreshing.
        /// </summary>
        public void RefreshItemListGrid()
        {
            lstUserItems.ItemsSource = _viewModel.UserGridList;
            lstUserItems.EndRefresh();
        }

        private void ItemQty_Focused(object sender, FocusEventArgs e)
        {
            // Posting to the main thread lets the selection apply after focus has settled, so
            // typing replaces the whole value; null text selects nothing.
            this.Dispatcher.BeginInvokeOnMainThread(() =>
            {
                ItemQty.CursorPosition = 0;
                ItemQty.SelectionLength = ItemQty.Text != null ? ItemQty.Text.Length : 0;
            });
        }
        private void ItemPrice_Focused(object sender, FocusEventArgs e)
        {
            this.Dispatcher.BeginInvokeOnMainThread(() =>
            {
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

        private void OnCustomerChanged(object sender, EventArgs e)
        {
            // Clearing the picker leaves the previously chosen customer in the view model.
            if (MyCustomerList.SelectedIndex == -1) { return; }
            _viewModel.CustomerSelected = (MobileCustomer)MyCustomerList.SelectedItem;
        }
    }
}
