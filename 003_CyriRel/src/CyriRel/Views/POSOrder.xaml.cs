/*
 * Drives the point-of-sale order page: it fills customer, category and item pickers from shared
 * lists in clsCommon, lets the user add or update invoice lines through POSViewModel, and prints
 * the finished invoice. Several regions on one page stand in for separate screens, and
 * ShowInvoicePart switches between them. Printing goes one of two ways. One sends text straight to
 * a Bluetooth printer. The other renders a print area and calls the platform print service. The
 * IsPrinting value flows through the prnStatus label's text, and OnPrnStatusChanged restores the
 * normal screen when that text becomes 1.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Core.Common.Enums;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using System.Collections.ObjectModel;
using CyriRel.ViewModels;
using Xamarin.Essentials;
using Plugin.Connectivity;
using CyriRel.Services;
using ZXing;
using System.Linq;
using Plugin.Multilingual;
using CyriRel.Common;
using System.Runtime.InteropServices;
using SYRENIA.Client.Common.Enums;
using CyriRel.CSV;
using SYRENIA.Client.Common.Models.Entities;
using System.Globalization;
using SYRENIA.Client.Common.Models.API;
using SYRENIA.Client.Common.Models.Security;
using Plugin.XamarinFormsSaveOpenPDFPackage;
using ZXing.Net.Mobile.Forms;

namespace CyriRel.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class POSOrder : ContentPage
    {
        POSViewModel _viewModel;
        private ISettings SettingService = null;
        private IMainService appService = null;
        int itemRowNumber;
        private readonly IBlueToothService _blueToothService;

        /// <summary>
        /// Backing list for DeviceList; it stays null until the getter first runs.
        /// </summary>
        private IList<string> _deviceList = null;

        /// <summary>
        /// The getter creates an empty ObservableCollection on first read, so callers can call
        /// Clear and Add without a null check, even before a list is assigned.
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

        private string _selectedDevice = null;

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

        private int _isPrinting = 0;
        /// <summary>
        /// The setter writes the value into the prnStatus label as text. That text change raises
        /// OnPrnStatusChanged, so any assignment of 1 restores the normal screen and toolbar after
        /// printing.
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

        string lang = "en";

        private double _pageWidth = 0;
        protected ASCIIEncoding m_encoding = new ASCIIEncoding();

        private double _labelStyle = 16;
        /// <summary>
        /// The setters of this and the following size properties raise OnPropertyChanged, so XAML
        /// bindings to these names pick up new values at runtime.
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

        private double _btn__font_Size = 16;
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
            get => _pageWidth;
            set
            {
                _pageWidth = value;
                OnPropertyChanged(nameof(PageWidth));
            }
        }

        private double _detailTabletSize = 0;

        public double DetailTabletSize
        {
            get => _detailTabletSize;
            set
            {
                _detailTabletSize = value;
                OnPropertyChanged(nameof(DetailTabletSize));
            }
        }

        List<ToolbarItem> invToolBar = new List<ToolbarItem>();
        double pFontSize = 18;
        double bFont_Size = 18;
        public POSOrder()
        {
            InitializeComponent();
            // The item picker grid uses a template from PrintTemplateCellLoader, while
            // lstUserItems gets the code-built template further down.
            itemListGrid.ItemTemplate = new DataTemplate(new PrintTemplateCellLoader().LoadDataTemplate);
            clsCommon.TransactionTypeCode = enInvTransactionType.POSOrder;

            SettingService = DependencyService.Get<ISettings>();
            appService = DependencyService.Get<IMainService>();

            // The view model becomes the page's binding context, so XAML bindings resolve against
            // POSViewModel rather than against the page's own properties.
            BindingContext = _viewModel = new POSViewModel();
            lang = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // An Arabic current culture makes the whole form right-to-left, and clsCommon.IsArabic
            // shares that choice with the rest of the app.
            lormetroOrderForm.FlowDirection = (lang == "ar") ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            clsCommon.IsArabic = (lang == "ar") ? true : false;

            MyDate.Date = DateTime.Now;
            MyTime.Time = DateTime.Now.TimeOfDay;

            //------------ check printers -----------------
            _blueToothService = DependencyService.Get<IBlueToothService>();
            // The paired device list is loaded only when a Bluetooth service is registered and
            // returns a non-null list; otherwise DeviceList stays empty.
            if (_blueToothService != null)
            {
                IList<string> devices = _blueToothService.GetDeviceList();
                if (devices != null)
                {
                    DeviceList.Clear();
                    foreach (string device in devices)
                    {
                        DeviceList.Add(device);
                    }
                }
            }
            // Setting 0 here also writes "0" into prnStatus, so the page starts in the
            // not-printing state.
            IsPrinting = 0;
            pFontSize = clsCommon.Font_Size = 18;
            bFont_Size = clsCommon.Font_Size;
            Application.Current.Resources["bFont_Size"] = bFont_Size;
            _viewModel.MyItemSelected = null;
            lstItemsPOS.ItemsSource = clsCommon.rptList;
            itemListGrid.ItemsSource = clsCommon.rptList;
            MyCustomerList.ItemsSource = clsCommon.CustomerList;
            MyCategoryList.ItemsSource = clsCommon.CategoryList;
            RefreshItemListGrid();
            // Sizes are read from stored preferences as strings, with "16" as the default, and
            // then converted to doubles.
            var LblStyle = Preferences.Get("LORMETROLblStyleSize", "16");
            labelStyle = clsCommon.ToDouble(LblStyle);
            var FontSize = Preferences.Get("LORMETROFontSize", "16");
            var myFontSize = clsCommon.ToDouble(FontSize);
            Btn_Font_Size = myFontSize;
            var detailTabletSize = Preferences.Get("LORMETRODetailTabletSize", "16");
            DetailTabletSize = clsCommon.ToDouble(detailTabletSize);
            SetLabelsFontSize(labelStyle, myFontSize);

            // A stored width of 100 or less counts as unknown and falls back to 360. For example,
            // a Page_Width of 80 gives PageWidth 360 and a row-data width of 340.
            if (clsCommon.Page_Width > 100)
                PageWidth = clsCommon.Page_Width;
            else
                PageWidth = 360;

            InvoiceRowData.WidthRequest = PageWidth - 20;
            ShowItemListView.WidthRequest = PageWidth;
            InvItemsHi.HeightRequest = InvoiceGrid.HeightRequest - 160;
            ChangeGirdSize();
            // Builds each invoice-line cell in code. Column 1 is a star column and takes the
            // remaining width. Columns 4 to 9 have zero width, so their bound labels stay in the
            // cell but are not visible.
            lstUserItems.ItemTemplate = new DataTemplate(() =>
            {
                Grid grid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.Transparent,
                    RowSpacing = 0,
                    ColumnSpacing = 0,
                    Padding = new Thickness(10),
                    RowDefinitions =
                        {
                            new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("45")},

                        },
                    ColumnDefinitions =
                        {
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("5") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("60*") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("45") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("60") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") }
                        }
                };

                Label tlbItemFullName = new Label
                {
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                    Text = ""
                };
                tlbItemFullName.SetDynamicResource(Label.StyleProperty, "headerTablet");
                grid.Children.Add(tlbItemFullName, 0, 0);

                Label tlbItemFullNameValue = new Label();
                tlbItemFullNameValue.SetBinding(Label.TextProperty, "ItemFullName");
                tlbItemFullNameValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                // This FontSize binding resolves against the row item's binding context, not
                // against the page's DetailTabletSize property.
                tlbItemFullNameValue.SetBinding(Label.FontSizeProperty, "DetailTabletSize");
                grid.Children.Add(tlbItemFullNameValue, 1, 0);

                Label tlbQtyValue = new Label();
                tlbQtyValue.SetBinding(Label.TextProperty, "Qty");
                tlbQtyValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                tlbQtyValue.SetBinding(Label.FontSizeProperty, "DetailTabletSize");
                grid.Children.Add(tlbQtyValue, 2, 0);

                Label tlbPriceValue = new Label();
                tlbPriceValue.SetBinding(Label.TextProperty, "Price");
                tlbPriceValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                tlbPriceValue.SetBinding(Label.FontSizeProperty, "DetailTabletSize");
                grid.Children.Add(tlbPriceValue, 3, 0);

                Label tlbItemUnitIdValue = new Label();
                tlbItemUnitIdValue.SetBinding(Label.TextProperty, "ItemUnitId");
                tlbItemUnitIdValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                grid.Children.Add(tlbItemUnitIdValue, 4, 0);

                Label tlbUnitIdValue = new Label();
                tlbUnitIdValue.SetBinding(Label.TextProperty, "UnitId");
                tlbUnitIdValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                grid.Children.Add(tlbUnitIdValue, 5, 0);

                Label tlbTaxValue = new Label();
                tlbTaxValue.SetBinding(Label.TextProperty, "Tax");
                tlbTaxValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                grid.Children.Add(tlbTaxValue, 6, 0);

                Label tlbPriceIncludeTaxValue = new Label();
                tlbPriceIncludeTaxValue.SetBinding(Label.TextProperty, "PriceIncludeTax");
                tlbPriceIncludeTaxValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                grid.Children.Add(tlbPriceIncludeTaxValue, 7, 0);

                Label tlbConvertionRateValue = new Label();
                tlbConvertionRateValue.SetBinding(Label.TextProperty, "ConvertionRate");
                tlbConvertionRateValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                grid.Children.Add(tlbConvertionRateValue, 8, 0);

                Label tlbItemCodeValue = new Label();
                tlbItemCodeValue.SetBinding(Label.TextProperty, "ItemCode");
                tlbItemCodeValue.SetDynamicResource(Label.StyleProperty, "ItemCode");
                grid.Children.Add(tlbItemCodeValue, 9, 0);
                return new ViewCell { View = grid };
            });
        }

        /// <summary>
        /// Only the ten posBTN buttons are resized, all to btnSize. The fs argument is not used in
        /// the body.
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

        /// <summary>
        /// Returning true consumes the hardware back button, so it never leaves this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        /// <summary>
        /// Runs on every appearance. It fetches the next invoice number, then reloads categories,
        /// items and customers before rebinding the pickers, so lists refresh each time the page is
        /// shown. Any failure in these awaits is shown in an alert.
        /// </summary>
        protected override async void OnAppearing()
        {
            try
            {
                base.OnAppearing();

                // The number comes from the main service, not from local state, so it reflects
                // whatever that service considers next.
                MyNumber.Text = (await appService.NextInvoiceNumber()).ToString();
                await clsCommon.LoadCategoryList();
                MyCategoryList.ItemsSource = clsCommon.CategoryList;
                await clsCommon.LoadItemsList();
                await clsCommon.LoadCustomersList();
                MyCustomerList.ItemsSource = clsCommon.CustomerList;
                
                if (clsCommon.rptList != null)
                    lstItemsPOS.ItemsSource = clsCommon.rpt;

                InvoiceGrid.WidthRequest = clsCommon.Page_Width - 20;
                InvoiceGrid.HeightRequest = clsCommon.Page_Height - 90;
                _viewModel.ItemListImage = clsCommon.rptList;
                var detailTabletSize = Preferences.Get("LORMETRODetailTabletSize", "16");
                DetailTabletSize = clsCommon.ToDouble(detailTabletSize);

                // Reassigning the binding context after the loads makes bindings re-evaluate
                // against the refreshed view model.
                BindingContext = _viewModel;
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Scans the picker items for a matching Id. There is no break, so when several items share
        /// the Id the last one ends up selected.
        /// </summary>
        private void SetItemSelected(Guid id)
        {
            try
            {
                for (int ix = 0; ix < lstItemsPOS.ItemsSource.Count; ix++)
                {
                    if (((MobileItem)lstItemsPOS.ItemsSource[ix]).Id == id)
                    {
                        lstItemsPOS.SelectedIndex = ix;
                    }
                }

            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Validates the quantity and price fields, then updates the selected invoice line in the
        /// view model, returns to the invoice grid and recomputes the totals.
        /// </summary>
        void btnUpdateItem_Clicked(Object sender, EventArgs e)
        {
            try
            {
                if (lstItemsPOS.SelectedIndex == -1)
                {
                    DisplayAlert("Error", "Please select the item.", "Ok");
                    return;
                }
                // An empty, zero or negative quantity becomes 1. Text that is not a number makes
                // Convert.ToDecimal throw, and the catch below shows the message.
                if (String.IsNullOrEmpty(ItemQty.Text))
                {
                    ItemQty.Text = "1";
                }
                if (Convert.ToDecimal(ItemQty.Text) <= 0)
                {
                    ItemQty.Text = "1";
                }
                // An empty, zero or negative price becomes 0, so the price is never negative when
                // passed on.
                if (String.IsNullOrEmpty(ItemPrice.Text))
                {
                    ItemPrice.Text = "0";
                }
                if (Convert.ToDecimal(ItemPrice.Text) <= 0)
                {
                    ItemPrice.Text = "0";
                }

                var Qty = Convert.ToDecimal(ItemQty.Text);
                var Price = Convert.ToDecimal(ItemPrice.Text);
                // This acts on the view model's MyItemSelected, which gridItemSelected sets when a
                // line is tapped. The picker check above only confirms that some item is chosen.
                _viewModel.UpdateItemListRow(_viewModel.MyItemSelected, Qty, Price);
                ShowInvoicePart(1);
                _viewModel.SetSummaryInvoice();
                BindingContext = _viewModel;
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Shows one region per part number: 1 invoice grid, 2 line entry, 3 payment, 4 print area,
        /// 5 item list. Any value of 1 or less shows the invoice grid only.
        /// </summary>
        void ShowInvoicePart(int part)
        {
            InvoiceGrid.IsVisible = (part > 1) ? false : true;
            InvoiceRowData.IsVisible = (part == 2) ? true : false;
            InvoiceRowPayment.IsVisible = (part == 3) ? true : false;
            MyPrintArea.IsVisible = (part == 4) ? true : false;
            ShowItemListView.IsVisible = (part == 5) ? true : false;
        }

        /// <summary>
        /// Copies the chosen item's unit, price and tax into the entry fields. The price field is
        /// disabled when the item's EditPriceOutputTransaction flag is true.
        /// </summary>
        private void OnItemListSelectedCommand(object sender, EventArgs e)
        {
            try
            {
                if (lstItemsPOS.SelectedIndex == -1)
                    return;

                var itm = (MobileItem)lstItemsPOS.SelectedItem;
                ItemUnit.Text = itm.UnitNameEnglish;
                ItemPrice.Text = itm.Price.ToString();
                ItemTax.Text = itm.Tax.ToString();
                ItemPrice.IsEnabled = !itm.EditPriceOutputTransaction;
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Searches only after at least three characters are typed. The search is case-insensitive
        /// and trimmed. It matches an exact item code, or a substring of the English or
        /// other-language name.
        /// </summary>
        void OnBarcodePressedCommand(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(ItemCode.Text))
                    return;
                if (ItemCode.Text.Length < 3)
                    return;
                var BCode = ItemCode.Text.Trim().ToLower();
                List<MobileItem> rpt = lstItemsPOS.ItemsSource.Cast<MobileItem>().ToList();
                for (int ix = 0; ix < rpt.Count; ix++)
                {
                    string Itm = rpt[ix].NameEnglish.ToLower();
                    // When the other-language name is empty, the English name is reused, so the
                    // second Contains test repeats the first.
                    string ItmOther = (string.IsNullOrEmpty(rpt[ix].NameOther)) ? Itm : rpt[ix].NameOther.ToLower();
                    // The loop does not stop at the first match, so the last matching item wins.
                    // For example, "tea" matching items 2 and 5 selects index 5.
                    if (BCode == rpt[ix].ItemCode?.ToLower() || Itm.Contains(BCode) || ItmOther.Contains(BCode))
                        lstItemsPOS.SelectedIndex = ix;
                }

            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Builds the English invoice text in the view model from the on-screen totals, number,
        /// date and time, and sends it to the Bluetooth printer whose name is stored in
        /// preferences.
        /// </summary>
        async void InvoiceToPrint_En(String CompanyName, String MyAddress, String VATNumber)
        {
            try
            {
                var myText = _viewModel.Invoice_Print_En_Text(CompanyName, MyAddress, VATNumber,
                        MyAmount.Text, MyTax.Text, MyNumber.Text, MyDate.Date, MyTime.Time.ToString());
                SelectedDevice = Preferences.Get("LORMETROPrinterName", "");
                // Without a stored printer name, nothing is sent and the user is asked to choose a
                // printer.
                if (string.IsNullOrEmpty(SelectedDevice))
                {
                    await DisplayAlert("Error", "Please select the printer, and try again.", "Ok");
                    return;
                }
                // The text is printed first, then an image print is sent to the same device; the
                // two calls are awaited in that order.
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

        /// <summary>
        /// Refuses to print when the view model's line list is null or empty. Otherwise it picks
        /// English Bluetooth printing or on-screen area printing from a bit in the stored settings.
        /// </summary>
        async void OnPrintCommand(object sender, EventArgs e)
        {
            try
            {
                if (_viewModel.UserGridList == null)
                {
                    await App.Current.MainPage.DisplayAlert("Error saving",
                    (lang == "ar") ? " ?لا يوجد بيانات للطباعة" : "There is no data to print ?", "Ok");
                    return;
                }
                else if (_viewModel.UserGridList.Count <= 0)
                {
                    await App.Current.MainPage.DisplayAlert("Error saving",
                    (lang == "ar") ? " ?لا يوجد بيانات للطباعة" : "There is no data to print ?", "Ok");
                    return;

                }

                MyPrintArea.HorizontalOptions = (lang == "en") ? LayoutOptions.StartAndExpand : LayoutOptions.StartAndExpand;
                MobileCustomer myCustomer = new MobileCustomer();
                // Without a selected customer, a new empty MobileCustomer is used, so the name
                // passed to the print text comes from that empty object.
                if (MyCustomerList.SelectedIndex != -1)
                {
                    myCustomer = (MobileCustomer)MyCustomerList.SelectedItem;
                }
                var CompanyName = Preferences.Get("LORMETROCompanyName", "");
                var VATNumber = Preferences.Get("SLSVATNumber", "");
                var MyAddress = Preferences.Get("LORMETROAddress", "");
                var Settings = Preferences.Get("LORMETROSettingsOptions", 0);
                String textSample = String.Empty;
                // Settings is a bit field. The option's enum value n selects bit 2^n. For example,
                // with n = 3 the mask is 8, and Settings 9 (binary 1001) has that bit set.
                if (Convert.ToBoolean(Settings & Convert.ToInt64(Math.Pow(2, (int)SettingOpt.PrintInvoiceInEnglish))))
                {

                    // This call is not awaited, so the handler returns before the Bluetooth print
                    // finishes; errors are handled inside InvoiceToPrint_En.
                    InvoiceToPrint_En(CompanyName, MyAddress, VATNumber);
                }
                else
                {
                    // The customer name follows the UI language: English name when the language is
                    // "en", otherwise the other-language name.
                    textSample = _viewModel.Print_Invoice_Data(CompanyName, MyAddress, VATNumber,
                        MyAmount.Text, MyTax.Text, MyNumber.Text, MyDate.Date, MyTime.Time.ToString()
                        , ((lang == "en") ? myCustomer.NameEnglish : myCustomer.NameOther));
                    prnItems.Text = textSample;
                    prnQRCode.HorizontalOptions = LayoutOptions.Center;
                    DoPrintArea();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Switches to the print area, whitens the background and moves the toolbar items into
        /// invToolBar before clearing them, so the printed view shows no toolbar.
        /// OnPrnStatusChanged puts them back.
        /// </summary>
        async void DoPrintArea()
        {
            ShowInvoicePart(4);
            invMainLayout.BackgroundColor = Color.White;
            BackgroundImageSource = null;
            foreach (var toolBarItem in lormetroOrderForm.ToolbarItems)
            {
                invToolBar.Add(toolBarItem);
            }
            lormetroOrderForm.ToolbarItems.Clear();
            // Resetting to 0 before the print call makes sure prnStatus changes again when the
            // service returns 1, which triggers the restore.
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
        /// Acts only when prnStatus reads 1. It restores the background and toolbar items, empties
        /// invToolBar so the items are not added twice next time, and moves to the payment part.
        /// </summary>
        private void OnPrnStatusChanged(object sender, TextChangedEventArgs e)
        {
            // Convert.ToInt32 on this text works because IsPrinting is the only writer shown and
            // always writes an integer.
            if (Convert.ToInt32(prnStatus.Text) == 1)
            {
                invMainLayout.BackgroundColor = Color.DarkSlateGray;
                BackgroundImageSource = "background.jpg";
                foreach (var toolBarItem in invToolBar)
                {
                    lormetroOrderForm.ToolbarItems.Add(toolBarItem);
                }
                invToolBar.Clear();
                ShowInvoicePart(3);
            }
        }

        private void OnShowItemListViewCommand(object sender, EventArgs e)
        {
            // The list source is reassigned before showing part 5, so the item list shows the
            // current shared items.
            itemListGrid.ItemsSource = clsCommon.rptList;
            ShowInvoicePart(5);
        }
        private void OnCloseItemListView(object sender, EventArgs e)
        {
            ShowInvoicePart(1);
        }

        /// <summary>
        /// The tapped item is cast with as, so a tap on something other than a MobileInvoiceDetail
        /// sets MyItemSelected to null.
        /// </summary>
        private void gridItemSelected(object sender, ItemTappedEventArgs e)
        {
            MobileInvoiceDetail myItem = e.Item as MobileInvoiceDetail;
            _viewModel.MyItemSelected = myItem;
        }

        /// <summary>
        /// Rebinds the invoice lines to the view model's current list and ends the pull-to-refresh
        /// indicator.
        /// </summary>
        public void RefreshItemListGrid()
        {
            lstUserItems.ItemsSource = _viewModel.UserGridList;
            lstUserItems.EndRefresh();
        }

        private void ItemQty_Focused(object sender, FocusEventArgs e)
        {
            // Selection is posted to the main thread so it runs after focus handling finishes; the
            // whole text is then selected and typing replaces it.
            this.Dispatcher.BeginInvokeOnMainThread(() =>
            {
                ItemQty.CursorPosition = 0;
                // A null Text gives a selection length of 0 instead of throwing.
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

        void btnAddItem2(Object sender, EventArgs e)
        {
            itemListGrid.ItemsSource = clsCommon.rptList;
            ShowInvoicePart(5);
        }

        private void lstUserItems_Refreshing(object sender, EventArgs e)
        {
            RefreshItemListGrid();
        }

        /// <summary>
        /// A cleared picker (index -1) is ignored, so the view model keeps the last chosen
        /// customer.
        /// </summary>
        void OnCustomerChanged(object sender, EventArgs e)
        {
            if (MyCustomerList.SelectedIndex == -1)
                return;
            _viewModel.CustomerSelected = (MobileCustomer)MyCustomerList.SelectedItem;
        }

    }
}
