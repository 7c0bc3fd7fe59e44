/*
 * Runs a point-of-sale invoice screen. It keeps the lines of the invoice being built in
 * UserGridList and recomputes net, tax and counts after every change, and it uses ShowInvoicePart
 * to choose which of five panels is visible. Items reach the grid from a single selected item or
 * from a multi-select list. When bit value 2 of the stored settings is set, an item already in the
 * grid raises that row's quantity instead of adding a new row. The payment step stamps a token,
 * the time and a base64 tag-length-value QR payload, then fetches the next invoice number from
 * IMainService. Saving copies the grid into a MobileInvoice and clears the form on success, and
 * the same rows also feed the plain-text receipt builders.
 */
using Core.Common.Enums;
using Plugin.Connectivity;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using CyriRel.Common;
using CyriRel.Services;
using CyriRel.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;


namespace CyriRel.ViewModels
{
    /// <summary>
    /// Change notification (OnPropertyChanged, SetProperty) comes from BaseViewModel. The backed
    /// properties below raise their own names when set. Auto-properties such as UserQty, UserPrice,
    /// CustomerSelected and IsArab raise nothing.
    /// </summary>
    public class POSViewModel : BaseViewModel
    {
        ISettings SettingService;
        /// <summary>
        /// Resolved from DependencyService in the constructor. It supplies the next invoice number
        /// to OnNewInvoiceCommandClicked and SetInvoiceNewNumber, and SaveInvoiceData sends
        /// finished invoices through it.
        /// </summary>
        IMainService appService;
        #region Fields
        private int _itemCount;
        private int _invQtyCount;
        private bool _invoiceGridVisible;
        private bool _invoiceRowDataVisible;
        private bool _invoiceRowPaymentVisible;
        private bool _invoicePrintAreaVisible;
        private bool _itemListViewVisible;
        private bool _touchItemListVisible;
        private decimal _itemQtyData;
        private decimal _itemPrzData;
        private string _itemCodeData;
        private decimal _itemTaxData;
        private string _itemUnitData;
        private MobileItem _lstItemsPOSData;
        private MobileItem _lstItemsListPOSData;
        private bool _itemCodeEnabled;
        private bool _lstItemsPOSEnabled;
        private bool _itemUnitEnabled;
        private bool _btnAddItemRowVisible;
        private bool _btnUpdateItemRowVisible;
        private string _myInvoiceTotalData;
        private string _myInvoiceTaxData;
        private string _myInvoiceCountData;
        /// <summary>
        /// Backing list of invoice lines. It stays null until AddUserItemListRow adds the first
        /// row, so readers either check for null or run only after a row exists.
        /// </summary>
        private ObservableCollection<MobileInvoiceDetail> _userGridList;
        /// <summary>
        /// The row that the quantity, delete and merge actions work on. CheckIfExist and the merge
        /// loop in OnAddItemRowCommandClicked set it to the first matching row. The quantity and
        /// delete handlers only read it and return early when it is null.
        /// </summary>
        public MobileInvoiceDetail MyItemSelected;
        private string _payNumber;
        private string _payToken;
        private DateTime _payDate;
        private string _payTime;
        private decimal _itemsSummary;
        private decimal _itemsTax;
        private string _qrBarcode;
        private ObservableCollection<MobileItem> _itemListImage;
        private bool _invOnCashChecked;
        private bool _invOnCreateChecked;
        private bool _invOnBankChecked;
        private bool _btnAddItemRowVisable;
        private bool _btnUpdateItemRowVisable;
        double b_font_Size;
        private double _headerTabletSize;
        private double _detailTabletSize;
        private double _lblStyleSize;
        private decimal _cashValue;
        private decimal _visaValue;
        private decimal _bankValue;
        /// <summary>
        /// A flat amount subtracted once from the whole invoice in UpdateItemsSummary, after tax,
        /// and not spread over the rows. Nothing in this class resets it when a new invoice starts.
        /// </summary>
        private double _itemsDiscount;
        /// <summary>
        /// Bit flags read once from the LORMETROSettingsOptions preference. Both add paths test the
        /// bit with value 2, built as Math.Pow(2, 1), to decide whether an item already in the grid
        /// gets its quantity raised instead of a new row. For example, 3 &amp; 2 = 2 turns merging
        /// on, while 1 &amp; 2 = 0 leaves it off.
        /// </summary>
        int SettingsOptions = 0;

        #endregion
        #region Properties
        /// <summary>
        /// Number of rows in the grid, not the sum of their quantities; InvQtyCount holds that sum.
        /// </summary>
        public int ItemsCount
        {
            get => _itemCount;
            set
            {
                _itemCount = value;
                OnPropertyChanged("ItemsCount");
            }
        }
        /// <summary>
        /// Sum of the row quantities, with each row's Qty cut to an int before it is added. Rows of
        /// 1.5 and 2 give 3.
        /// </summary>
        public int InvQtyCount
        {
            get => _invQtyCount;
            set
            {
                _invQtyCount = value;
                OnPropertyChanged("InvQtyCount");
            }
        }
        public MobileCustomer CustomerSelected { get; set; }
        public Command OpenItemPopup { get; }
        public string UserQty { get; set; }
        public string UserPrice { get; set; }
        public bool InvoiceGridVisible
        {
            get => _invoiceGridVisible;
            set
            {
                _invoiceGridVisible = value;
                OnPropertyChanged("InvoiceGridVisible");
            }
        }
        public bool InvoiceRowDataVisible
        {
            get => _invoiceRowDataVisible;
            set
            {
                _invoiceRowDataVisible = value;
                OnPropertyChanged("InvoiceRowDataVisible");
            }
        }
        public bool InvoiceRowPaymentVisible
        {
            get => _invoiceRowPaymentVisible;
            set
            {
                _invoiceRowPaymentVisible = value;
                OnPropertyChanged("InvoiceRowPaymentVisible");
            }
        }
        public bool InvoicePrintAreaVisible
        {
            get => _invoicePrintAreaVisible;
            set
            {
                _invoicePrintAreaVisible = value;
                OnPropertyChanged("InvoicePrintAreaVisible");
            }
        }
        public bool ItemListViewVisible
        {
            get => _itemListViewVisible;
            set
            {
                _itemListViewVisible = value;
                OnPropertyChanged("ItemListViewVisible");
            }
        }
        public bool TouchItemListVisible
        {
            get => _touchItemListVisible;
            set
            {
                _touchItemListVisible = value;
                OnPropertyChanged("TouchItemListVisible");
            }
        }
        public decimal ItemQtyData
        {
            get => _itemQtyData;
            set
            {
                _itemQtyData = value;
                OnPropertyChanged("ItemQtyData");
            }
        }
        public decimal ItemPrzData
        {
            get => _itemPrzData;
            set
            {
                _itemPrzData = value;
                OnPropertyChanged("ItemPrzData");
            }
        }
        public string ItemCodeData
        {
            get => _itemCodeData;
            set
            {
                _itemCodeData = value;
                OnPropertyChanged("ItemCodeData");
            }
        }
        public decimal ItemTaxData
        {
            get => _itemTaxData;
            set
            {
                _itemTaxData = value;
                OnPropertyChanged("ItemTaxData");
            }
        }
        public string ItemUnitData
        {
            get => _itemUnitData;
            set
            {
                _itemUnitData = value;
                OnPropertyChanged("ItemUnitData");
            }
        }
        /// <summary>
        /// Item chosen in the entry panel. OnAddItemRowCommandClicked reads it and afterwards
        /// replaces it with a placeholder whose Id is Guid.Empty. Assigning the same reference
        /// returns before SetProperty runs.
        /// </summary>
        public MobileItem lstItemsPOSData
        {
            get => _lstItemsPOSData;
            set
            {
                if (_lstItemsPOSData == value)
                    return;
                SetProperty(ref _lstItemsPOSData, value);
            }
        }
        /// <summary>
        /// Item picked in the list panel. OnAddItemListViewClicked uses it only when no item in the
        /// shared list is checked.
        /// </summary>
        public MobileItem lstItemsListPOSData
        {
            get => _lstItemsListPOSData;
            set
            {
                if (_lstItemsListPOSData == value)
                    return;
                SetProperty(ref _lstItemsListPOSData, value);
            }
        }
        public bool ItemCodeEnabled
        {
            get => _itemCodeEnabled;
            set
            {
                _itemCodeEnabled = value;
                OnPropertyChanged("ItemCodeEnabled");
            }
        }
        public bool lstItemsPOSEnabled
        {
            get => _lstItemsPOSEnabled;
            set
            {
                _lstItemsPOSEnabled = value;
                OnPropertyChanged("lstItemsPOSEnabled");
            }
        }
        public bool ItemUnitEnabled
        {
            get => _itemUnitEnabled;
            set
            {
                _itemUnitEnabled = value;
                OnPropertyChanged("ItemUnitEnabled");
            }
        }
        public bool btnAddItemRowVisible
        {
            get => _btnAddItemRowVisible;
            set
            {
                _btnAddItemRowVisible = value;
                OnPropertyChanged("btnAddItemRowVisible");
            }
        }
        public bool btnUpdateItemRowVisible
        {
            get => _btnUpdateItemRowVisible;
            set
            {
                _btnUpdateItemRowVisible = value;
                OnPropertyChanged("btnUpdateItemRowVisible");
            }
        }
        public string MyInvoiceTotalData
        {
            get => _myInvoiceTotalData;
            set
            {
                _myInvoiceTotalData = value;
                OnPropertyChanged("MyInvoiceTotalData");
            }
        }
        public string MyInvoiceTaxData
        {
            get => _myInvoiceTaxData;
            set
            {
                _myInvoiceTaxData = value;
                OnPropertyChanged("MyInvoiceTaxData");
            }
        }
        public string MyInvoiceCountData
        {
            get => _myInvoiceCountData;
            set
            {
                _myInvoiceCountData = value;
                OnPropertyChanged("MyInvoiceCountData");
            }
        }
        public ObservableCollection<MobileInvoiceDetail> UserGridList
        {
            get => _userGridList;
            set
            {
                _userGridList = value;
                OnPropertyChanged("UserGridList");
            }
        }
        /// <summary>
        /// Invoice number as text. OnNewInvoiceCommandClicked and part 3 of ShowInvoicePart fill it
        /// from appService.NextInvoiceNumber. Saving converts it with Convert.ToInt32, which turns
        /// null into 0 and throws on non-numeric text.
        /// </summary>
        public string PayNumber
        {
            get => _payNumber;
            set
            {
                _payNumber = value;
                OnPropertyChanged("PayNumber");
            }
        }
        /// <summary>
        /// Eight-character token made at the payment step and copied into the saved invoice.
        /// </summary>
        public string PayToken
        {
            get => _payToken;
            set
            {
                _payToken = value;
                OnPropertyChanged("PayToken");
            }
        }
        public DateTime PayDate
        {
            get => _payDate;
            set
            {
                _payDate = value;
                OnPropertyChanged("PayDate");
            }
        }
        public string PayTime
        {
            get => _payTime;
            set
            {
                _payTime = value;
                OnPropertyChanged("PayTime");
            }
        }
        /// <summary>
        /// Invoice total after tax and after ItemsDiscount, shown under the "Net" label by
        /// SetSummaryInvoice. UpdateItemsSummary recomputes it, and OnPaymentCommandClicked rounds
        /// it to two places.
        /// </summary>
        public decimal ItemsSummary
        {
            get => _itemsSummary;
            set
            {
                _itemsSummary = value;
                OnPropertyChanged("ItemsSummary");
            }
        }
        public decimal ItemsTax
        {
            get => _itemsTax;
            set
            {
                _itemsTax = value;
                OnPropertyChanged("ItemsTax");
            }
        }
        /// <summary>
        /// Base64 text from GetQRCodeString, set at the payment step so the view can render it.
        /// </summary>
        public string QrBarcode
        {
            get => _qrBarcode;
            set
            {
                _qrBarcode = value;
                OnPropertyChanged("QrBarcode");
            }
        }
        /// <summary>
        /// The setter ignores the assigned value and always stores clsCommon.rptList, the shared
        /// item list. Reads of ItemListImage therefore see that list.
        /// </summary>
        public ObservableCollection<MobileItem> ItemListImage
        {
            get => _itemListImage;
            set
            {
                _itemListImage = clsCommon.rptList;
                OnPropertyChanged("ItemListImage");
            }
        }
        /// <summary>
        /// The three payment flags are read in the order cash, credit option, bank when saving. The
        /// first true flag wins, and when neither of the first two is true the invoice is saved as
        /// type 3.
        /// </summary>
        public bool InvOnCashChecked
        {
            get => _invOnCashChecked;
            set
            {
                _invOnCashChecked = value;
                OnPropertyChanged("InvOnCashChecked");
            }
        }
        public bool InvOnCreateChecked
        {
            get => _invOnCreateChecked;
            set
            {
                _invOnCreateChecked = value;
                OnPropertyChanged("InvOnCreateChecked");
            }
        }
        public bool InvOnBankChecked
        {
            get => _invOnBankChecked;
            set
            {
                _invOnBankChecked = value;
                OnPropertyChanged("InvOnBankChecked");
            }
        }
        public bool btnAddItemRowVisable
        {
            get => _btnAddItemRowVisable;
            set
            {
                _btnAddItemRowVisable = value;
                OnPropertyChanged("btnAddItemRowVisable");
            }
        }
        public bool btnUpdateItemRowVisable
        {
            get => _btnUpdateItemRowVisable;
            set
            {
                _btnUpdateItemRowVisable = value;
                OnPropertyChanged("btnUpdateItemRowVisable");
            }
        }
        public double Font_Size
        {
            get
            {
                return b_font_Size;
            }
            set
            {
                b_font_Size = value;
                OnPropertyChanged("Font_Size");
            }
        }
        public double HeaderTabletSize
        {
            get => _headerTabletSize;
            set
            {
                _headerTabletSize = value;
                OnPropertyChanged("HeaderTabletSize");
            }
        }
        public double DetailTabletSize
        {
            get => _detailTabletSize;
            set
            {
                _detailTabletSize = value;
                OnPropertyChanged("DetailTabletSize");
            }
        }
        public double LblStyleSize
        {
            get => _lblStyleSize;
            set
            {
                _lblStyleSize = value;
                OnPropertyChanged("LblStyleSize");
            }
        }
        /// <summary>
        /// Amounts split by payment method. They are copied unchanged into the saved MobileInvoice.
        /// </summary>
        public decimal CashValue
        {
            get => _cashValue;
            set
            {
                _cashValue = value;
                OnPropertyChanged("CashValue");
            }
        }
        public decimal VisaValue
        {
            get => _visaValue;
            set
            {
                _visaValue = value;
                OnPropertyChanged("VisaValue");
            }
        }
        public decimal BankValue
        {
            get => _bankValue;
            set
            {
                _bankValue = value;
                OnPropertyChanged("BankValue");
            }
        }
        public double ItemsDiscount
        {
            get => _itemsDiscount;
            set
            {
                _itemsDiscount = value;
                OnPropertyChanged("ItemsDiscount");
            }
        }
        /// <summary>
        /// True only when the two-letter culture code is exactly "ar". Alerts and GetSummery use
        /// it, while other methods compare lang directly.
        /// </summary>
        public bool IsArab { get; set; }
        /// <summary>
        /// Set by OnAddItemListViewClicked when at least one checked item was added on that call.
        /// </summary>
        public bool IsMultiSelected { get; set; }
        public Command LoadItemsCommand { get; }
        public Command OnAddItemCommand { get; }
        public Command OnAddItemRowCommand { get; }
        public Command OnAddItemListViewCommand { get; }
        public Command OnDeleteRowCommand { get; }
        public Command OnAddItem2Command { get; }
        public Command OnPaymentCommand { get; }
        public Command OnEditRowCommand { get; }
        public Command OnAddQtyRowCommand { get; }
        public Command OnDelQtyRowCommand { get; }
        public Command OnNewInvoiceCommand { get; }
        public Command OnCommandCloseCommand { get; }
        public Command OnSaveInvoiceCommand { get; }
        public Entry TextPrinting { get; set; }
        /// <summary>
        /// Two-letter culture code set in the constructor. Some text choices test it against "ar"
        /// (SetSummaryInvoice, toasts), while Print_Invoice_Data tests it against "en". A culture
        /// such as "fr" therefore gets English labels in the first case and the Arabic labels with
        /// the 28-column layout in the second.
        /// </summary>
        string lang = "en";
        #endregion
        /// <summary>
        /// Sets the starting state: grid panel shown, cash payment chosen, add button shown, and
        /// font sizes read from preferences with defaults 18, 18, 16 and 20. The commands are built
        /// last inside the same try. An exception earlier leaves them null and only shows an alert.
        /// </summary>
        public POSViewModel()
        {
            try
            {
                SettingService = DependencyService.Get<ISettings>();
                lang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                IsArab = lang == "ar";
                appService = DependencyService.Get<IMainService>();
                InvoiceGridVisible = true;
                InvoiceRowDataVisible = false;
                InvoiceRowPaymentVisible = false;
                InvoicePrintAreaVisible = false;
                ItemListViewVisible = false;
                TouchItemListVisible = false;
                ItemsCount = 0;
                InvQtyCount = 0;
                InvOnCashChecked = true;
                InvOnCreateChecked = false;
                InvOnBankChecked = false;
                btnAddItemRowVisable = true;
                btnUpdateItemRowVisable = false;
                // Read once here, so a later change to the preference has no effect until a new
                // view model is created.
                SettingsOptions = Preferences.Get("LORMETROSettingsOptions", 0);

                string _btnFS = Preferences.Get("LORMETROFontSize", "18");
                Font_Size = _btnFS.ToDouble();
                string _TTS = Preferences.Get("LORMETROHeaderTabletSize", "18");
                HeaderTabletSize = _TTS.ToDouble();
                string _DTS = Preferences.Get("LORMETRODetailTabletSize", "16");
                DetailTabletSize = _DTS.ToDouble();
                string _LSS = Preferences.Get("LORMETROLblStyleSize", "20");
                LblStyleSize = _LSS.ToDouble();

                // Fills the three summary labels from the zero totals before any row exists.
                SetSummaryInvoice();
                OpenItemPopup = new Command(OnItemPopupClicked);
                OnAddItemCommand = new Command(OnAddItemClicked);
                OnAddItemRowCommand = new Command(OnAddItemRowCommandClicked);
                OnAddItemListViewCommand = new Command(OnAddItemListViewClicked);
                OnDeleteRowCommand = new Command(OnDeleteRowCommandClicked);
                OnAddItem2Command = new Command(OnAddItem2CommandClicked);
                OnPaymentCommand = new Command(OnPaymentCommandClicked);
                OnEditRowCommand = new Command(OnEditRowCommandClicked);
                OnAddQtyRowCommand = new Command(OnAddQtyRowCommandClicked);
                OnDelQtyRowCommand = new Command(OnDelQtyRowCommandClicked);
                OnNewInvoiceCommand = new Command(OnNewInvoiceCommandClicked);
                OnCommandCloseCommand = new Command(OnCommandCloseCommandClicked);
                OnSaveInvoiceCommand = new Command(OnSaveInvoiceCommandClicked);
            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }

        }

        #region Events
        /// <summary>
        /// Copies the picked item's unit, price and tax into the entry fields and leaves the
        /// quantity field as it is. A null item throws NullReferenceException on the second line.
        /// </summary>
        public void OnItemListSelectedCommandClicked(MobileItem _item)
        {
            lstItemsPOSData = _item;
            ItemUnitData = _item.UnitNameEnglish;
            ItemPrzData = _item.Price;
            ItemTaxData = _item.Tax;
        }
        /// <summary>
        /// Public entry to the same save path as OnSaveInvoiceCommand. It returns before the async
        /// save finishes.
        /// </summary>
        public void OnSaveCommand()
        {
            OnSaveInvoiceCommandClicked();
        }
        /// <summary>
        /// Builds a MobileInvoice from the grid and payment state and sends it through
        /// SaveInvoiceData. A null or empty grid, or a non-cash invoice without a customer, stops
        /// with an alert before anything is built.
        /// </summary>
        private async void OnSaveInvoiceCommandClicked()
        {
            try
            {
                Guid? _custId = null;

                if (CustomerSelected != null)
                    _custId = CustomerSelected.Id;

                // Both the null and the empty case give the same message, so a grid that was never
                // created and one that was cleared look alike to the user.
                if (UserGridList == null)
                {
                    await App.Current.MainPage.DisplayAlert("Error saving", IsArab ? " ?لا يوجد بيانات للتسجيل" : "There is no data to save ?", "Ok");
                    return;
                }

                if (UserGridList.Count <= 0)
                {
                    await App.Current.MainPage.DisplayAlert("Error saving", IsArab ? " ?لا يوجد بيانات للتسجيل" : "There is no data to save ?", "Ok");
                    return;
                }

                // Payment type mapping: 1 for cash, 2 for the InvOnCreateChecked option and 3
                // otherwise. The value is cast to enInvoiceBillingType below.
                int _paytype = 1;
                if (InvOnCashChecked)
                    _paytype = 1;
                else if (InvOnCreateChecked)
                    _paytype = 2;
                else
                    _paytype = 3;

                // Types 2 and 3 need a customer, while a cash invoice may be saved with a null
                // CustomerId.
                if (_paytype > 1 && _custId == null)
                {
                    await App.Current.MainPage.DisplayAlert("Error saving", IsArab ? " ?الزبون غير محدد" : "Customer not selected ?", "Ok");
                    return;
                }

                // A fresh Id is made on every save attempt, so saving the same grid twice produces
                // two separate invoices.
                Guid _invId = Guid.NewGuid();
                // InvoiceNumber comes from PayNumber, so PayNumber must already hold a number. A
                // null PayNumber converts to 0, and non-numeric text throws into the catch below.
                MobileInvoice inv = new MobileInvoice
                {
                    Id = _invId,
                    InvoiceDate = DateTime.Now,
                    InvoiceNumber = Convert.ToInt32(PayNumber),
                    InvoiceToken = PayToken,
                    CustomerId = _custId,
                    PaymentType = (enInvoiceBillingType)_paytype,
                    InvoiceNet = ItemsSummary,
                    InvoiceTax = ItemsTax,
                    InvoiceDiscount = (decimal)ItemsDiscount,
                    TransactionTypeCode = clsCommon.TransactionTypeCode,
                    PaymnetCash = CashValue,
                    PaymnetVisa = VisaValue,
                    PaymnetBank = BankValue,
                };

                // Lines are copied into new detail objects tied to _invId and numbered 1, 2, 3 in
                // grid order, whatever RowNumber the grid rows carry. Only id, price, quantity,
                // unit, code and conversion rate are carried over.
                List<MobileInvoiceDetail> _qtyInv = new List<MobileInvoiceDetail>();
                int _rowNo = 1;
                foreach (MobileInvoiceDetail dt in UserGridList)
                {
                    MobileInvoiceDetail _dqty = new MobileInvoiceDetail
                    {
                        InvoiceId = _invId,
                        ItemUnitId = dt.ItemUnitId,
                        Price = dt.Price,
                        Qty = dt.Qty,
                        RowNumber = _rowNo,
                        UnitId = dt.UnitId,
                        Code = dt.Code,
                        ConvertionRate = dt.ConvertionRate
                    };
                    _qtyInv.Add(_dqty);
                    _rowNo++;
                }
                inv.Details = _qtyInv;
                // On true the form resets and a fresh number is requested. On false, which
                // includes any exception inside SaveInvoiceData, nothing changes and no message is
                // shown.
                if (await SaveInvoiceData(inv))
                {
                    OnNewInvoiceCommandClicked();
                    ShowInvoicePart(1);
                }
            }
            catch (Exception ex)
            {
                await App.Current.MainPage.DisplayAlert("Error saving", ex.Message, "Ok");
            }
        }
        private void OnCommandCloseCommandClicked()
        {
            ShowInvoicePart(1);
        }
        /// <summary>
        /// Empties the grid, refreshes the labels, loads the next number from appService and
        /// returns to the grid panel. Because it is async void, its callers cannot await it, so
        /// PayNumber may change after they have moved on.
        /// </summary>
        public async void OnNewInvoiceCommandClicked()
        {
            try
            {
                ClearUserItemListRow();
                // Must follow ClearUserItemListRow, because the labels are text copies of
                // ItemsSummary, ItemsTax and ItemsCount and the clear does not rewrite them.
                SetSummaryInvoice();
                int _invNumber = await appService.NextInvoiceNumber();
                PayNumber = _invNumber.ToString();
                ShowInvoicePart(1);
            }
            catch (Exception ex)
            {
                await App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Lowers the selected row's quantity by one. A row at 1 or less is left unchanged, so
        /// removing it needs the delete command. A row at 1.5 becomes 0.5.
        /// </summary>
        private void OnDelQtyRowCommandClicked()
        {
            if (MyItemSelected == null)
                return;
            if (MyItemSelected.Qty <= 1)
                return;
            UpdateItemListRow(MyItemSelected, MyItemSelected.Qty - 1, MyItemSelected.Price);
            SetSummaryInvoice();
        }
        /// <summary>
        /// Raises the selected row's quantity by one at the same price. Labels are refreshed
        /// afterwards, because UpdateItemListRow only recomputes the totals.
        /// </summary>
        private void OnAddQtyRowCommandClicked()
        {
            if (MyItemSelected == null)
                return;
            UpdateItemListRow(MyItemSelected, MyItemSelected.Qty + 1, MyItemSelected.Price);
            SetSummaryInvoice();
        }
        private void OnEditRowCommandClicked()
        {
        }
        /// <summary>
        /// Prepares the payment panel in this order: new token, totals rounded to two places, date
        /// and HH:mm time stamped, QR text built from the rounded figures, then part 3, which also
        /// requests the next invoice number.
        /// </summary>
        private void OnPaymentCommandClicked()
        {
            try
            {
                PayToken = GetRandomAlphanumericString(8);
                // Rounding happens before the QR is built so the encoded totals match the "n2"
                // text shown. Note that "n2" may add group separators: 1234.5 becomes "1,234.50"
                // under an English culture.
                ItemsSummary = Math.Round(ItemsSummary, 2);
                ItemsTax = Math.Round(ItemsTax, 2);
                PayDate = DateTime.Now;
                PayTime = DateTime.Now.ToString("HH:mm");
                // PayDate.ToString() uses the current culture, and GetDateString parses it back
                // with the same culture.
                QrCodeCredtor(PayDate.ToString(), ItemsSummary.ToString("n2"), ItemsTax.ToString("n2"));
                ShowInvoicePart(3);
            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Returns eight upper-case characters taken from Path.GetRandomFileName with the dot
        /// removed. The length argument does not change the result.
        /// </summary>
        private string GetRandomAlphanumericString(int length)
        {
            return Path.GetRandomFileName().Replace(".", "").Substring(0, 8).ToUpper();
        }
        /// <summary>
        /// Stores the base64 QR payload in QrBarcode, which raises the change notification for the
        /// view.
        /// </summary>
        private void QrCodeCredtor(string QrDate, string QrNetTotal, string QrTaxTotal)
        {
            string txt = "";
            txt = GetQRCodeString(QrDate, QrNetTotal, QrTaxTotal);
            QrBarcode = txt;
            QrBarcode = txt;
        }
        /// <summary>
        /// Opens the item list panel (part 5).
        /// </summary>
        private void OnAddItem2CommandClicked()
        {
            ShowInvoicePart(5);
        }
        /// <summary>
        /// Removes the selected row, which renumbers the rest and recomputes the totals, then
        /// refreshes the labels. MyItemSelected still points to the removed row afterwards.
        /// </summary>
        private void OnDeleteRowCommandClicked()
        {
            if (MyItemSelected == null)
                return;
            DelUserItemListRow(MyItemSelected);
            SetSummaryInvoice();
        }
        /// <summary>
        /// Resets the entry panel to quantity 1, price 0 and an empty code, enables its inputs,
        /// shows the add button and switches to part 2. Both the Visible and the Visable button
        /// pairs are set the same way.
        /// </summary>
        private async void OnAddItemClicked()
        {
            try
            {
                ObservableCollection<MobileItem> _tmpList = clsCommon.rptList;
                ItemQtyData = 1;
                ItemPrzData = 0;
                ItemCodeData = "";
                ItemCodeEnabled = true;
                lstItemsPOSEnabled = true;
                ItemUnitEnabled = true;
                btnAddItemRowVisible = true;
                btnUpdateItemRowVisible = false;
                clsCommon.rptList = _tmpList;
                btnAddItemRowVisable = true;
                btnUpdateItemRowVisable = false;

                ShowInvoicePart(2);
            }
            catch (Exception ex)
            {
                await App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Shows one of five panels: 1 grid, 2 row entry, 3 payment, 4 print area, 5 item list. Any
        /// other number behaves like 1. TouchItemListVisible is not changed here.
        /// </summary>
        private void ShowInvoicePart(int part)
        {
            switch (part)
            {
                case 1:
                    InvoiceGridVisible = true;
                    InvoiceRowDataVisible = false;
                    InvoiceRowPaymentVisible = false;
                    InvoicePrintAreaVisible = false;
                    ItemListViewVisible = false;
                    break;
                case 2:
                    InvoiceGridVisible = false;
                    InvoiceRowDataVisible = true;
                    InvoiceRowPaymentVisible = false;
                    InvoicePrintAreaVisible = false;
                    ItemListViewVisible = false;
                    break;
                case 3:
                    InvoiceGridVisible = false;
                    InvoiceRowDataVisible = false;
                    InvoiceRowPaymentVisible = true;
                    InvoicePrintAreaVisible = false;
                    ItemListViewVisible = false;
                    // Starts SetInvoiceNewNumber without waiting, so PayNumber updates shortly
                    // after the payment panel appears. Each visit to part 3 requests a number
                    // again.
                    SetInvoiceNewNumber();
                    break;
                case 4:
                    InvoiceGridVisible = false;
                    InvoiceRowDataVisible = false;
                    InvoiceRowPaymentVisible = false;
                    InvoicePrintAreaVisible = true;
                    ItemListViewVisible = false;
                    break;
                case 5:
                    InvoiceGridVisible = false;
                    InvoiceRowDataVisible = false;
                    InvoiceRowPaymentVisible = false;
                    InvoicePrintAreaVisible = false;
                    ItemListViewVisible = true;
                    break;
                default:
                    InvoiceGridVisible = true;
                    InvoiceRowDataVisible = false;
                    InvoiceRowPaymentVisible = false;
                    InvoicePrintAreaVisible = false;
                    ItemListViewVisible = false;
                    break;
            }
        }
        /// <summary>
        /// Loads the next invoice number into PayNumber. On failure it shows an alert and leaves
        /// the old number in place.
        /// </summary>
        private async void SetInvoiceNewNumber()
        {
            try
            {
                int _invNumber = await appService.NextInvoiceNumber();
                PayNumber = _invNumber.ToString();
            }
            catch (Exception ex)
            {
                await App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Adds the entry-panel item to the grid with the entered quantity, price and tax. When
        /// merging is on and a row with the same item Id exists, it instead raises that row's
        /// quantity by exactly one, whatever ItemQtyData holds.
        /// </summary>
        private async void OnAddItemRowCommandClicked()
        {
            bool _foundRow = false;
            try
            {
                if (lstItemsPOSData == null)
                {
                    await App.Current.MainPage.DisplayAlert("Error", "Please select the item.", "Ok");
                    return;
                }

                // A quantity of 0 or below is replaced by 1 before use, so a new row never starts
                // at zero or below.
                if (ItemQtyData <= 0)
                    ItemQtyData = 1;
                MobileItem data = lstItemsPOSData;
                // Merge check: SettingsOptions & 2 must be non-zero and the grid must exist. The
                // first row whose ItemUnitId equals the item's Id becomes MyItemSelected.
                if (Convert.ToBoolean(SettingsOptions & Convert.ToInt64(Math.Pow(2, 1))) && UserGridList != null)
                {
                    for (int i = 0; i < UserGridList.Count; i++)
                    {
                        if (UserGridList[i].ItemUnitId == data.Id)
                        {
                            MyItemSelected = UserGridList[i];
                            _foundRow = true;
                            break;
                        }
                    }
                }
                if (_foundRow)
                {
                    UpdateItemListRow(MyItemSelected, MyItemSelected.Qty + 1, MyItemSelected.Price);
                    SetSummaryInvoice();
                    // The selection becomes a placeholder item with Guid.Empty and "Not selected"
                    // names rather than null.
                    lstItemsPOSData = new MobileItem { Id = Guid.Empty, NameEnglish = "Not selected", NameOther = "غير محدد" };
                    return;
                }

                // Returns to the grid panel before adding. OnAddItemClicked below switches back to
                // part 2, so the entry panel is the one left open.
                InvoiceRowDataVisible = false;
                InvoiceGridVisible = true;
                InvoiceRowPaymentVisible = false;
                decimal Qty = ItemQtyData;
                decimal Prz = ItemPrzData;
                decimal Tax = ItemTaxData;

                {
                    // The row total is Qty times Prz, so 3 at 2.50 gives 7.50. The item's Image
                    // and PriceIncludeTax are stored on the row, and UpdateItemsSummary uses the
                    // latter to choose how tax is computed.
                    AddItemToGrid(data, Qty, Prz, Tax, data.Image,data.PriceIncludeTax);
                    DependencyService.Get<IToast>()?.MakeToast(lang == "ar" ? "تمت اضافة الصنف" : "Add item done");
                    OnAddItemClicked();
                }
                lstItemsPOSData = new MobileItem { Id = Guid.Empty, NameEnglish = "Not selected", NameOther = "غير محدد" };
            }
            catch (Exception ex)
            {
                await App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Adds one new row and refreshes the labels. The Guid argument is passed on but is not
        /// stored in the row.
        /// </summary>
        private void AddItemToGrid(MobileItem item, decimal qty, decimal prz, decimal tax, string image, bool pwTax)
        {
            try
            {
                AddUserItemListRow(Guid.NewGuid(), item, qty, prz,
                    qty * prz, tax,
                    image, pwTax);
                SetSummaryInvoice();
            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Rewrites the three label strings from ItemsSummary, ItemsTax and ItemsCount without
        /// recomputing them. Callers run UpdateItemsSummary first, either directly or through the
        /// row methods.
        /// </summary>
        public void SetSummaryInvoice()
        {
            try
            {
                MyInvoiceTotalData = (lang == "ar" ? " صافي: " : " Net: ") + ItemsSummary.ToString("n2");
                MyInvoiceTaxData = (lang == "ar" ? " ضريبة:" : "Tax: ") + ItemsTax.ToString("n2");
                MyInvoiceCountData = (lang == "ar" ? " عدد:" : "Cnt: ") + ItemsCount.ToString();
            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Finds the first row whose ItemUnitId equals Id and, as a side effect, makes it
        /// MyItemSelected; nothing changes when no row matches. UserGridList must not be null,
        /// which the caller checks first.
        /// </summary>
        private bool CheckIfExist(Guid Id)
        {
            bool _foundRow = false;
            for (int i = 0; i < UserGridList.Count; i++)
            {
                if (UserGridList[i].ItemUnitId == Id)
                {
                    MyItemSelected = UserGridList[i];
                    _foundRow = true;
                    break;
                }
            }
            return _foundRow;
        }
        /// <summary>
        /// Adds every checked item of the shared list, unchecking each one, and returns to the grid
        /// when any were added. If none were checked, it falls back to the single
        /// lstItemsListPOSData item and stays on the list panel.
        /// </summary>
        public void OnAddItemListViewClicked()
        {
            IsMultiSelected = false;
            ItemListImage = clsCommon.rptList;
            // An empty list skips straight to the single-item fallback.
            if (ItemListImage.Count != 0)
            {
                for (int j = 0; j < ItemListImage.Count; j++)
                {
                    if (ItemListImage[j].IsChecked == true)
                    {
                        // Each checked item follows the same merge rule as a single add, so two
                        // checked entries for the same Id give one row of quantity 2 when merging
                        // is on.
                        AddItemToGrid(ItemListImage[j]);
                        ItemListImage[j].IsChecked = false;
                        IsMultiSelected = true;
                    }
                }
                if (IsMultiSelected == true)
                {
                    ShowInvoicePart(1);
                    return;
                }
            }


            {
                if (lstItemsListPOSData == null)
                    return;
                MobileItem dt = lstItemsListPOSData;
                AddItemToGrid(dt);
            }
        }
        /// <summary>
        /// Adds one unit of an item at its own price and tax, or raises an existing row by one when
        /// merging is on. This is the same merge rule as OnAddItemRowCommandClicked.
        /// </summary>
        private void AddItemToGrid(MobileItem _item)
        {
            bool _foundRow = false;
            if (Convert.ToBoolean(SettingsOptions & Convert.ToInt64(Math.Pow(2, 1))) && UserGridList != null)
            {
                _foundRow = CheckIfExist(_item.Id);
            }
            if (_foundRow)
            {
                UpdateItemListRow(MyItemSelected, MyItemSelected.Qty + 1, MyItemSelected.Price);
                SetSummaryInvoice();
                return;
            }

            {
                AddItemToGrid(_item, 1, _item.Price, _item.Tax, _item.Image, _item.PriceIncludeTax);
                DependencyService.Get<IToast>()?.MakeToast(lang == "ar" ? "تمت اضافة الصنف" : "Add item done");
            }
        }
        /// <summary>
        /// Returns the answer from appService.AddInvoice. Any exception becomes false, so callers
        /// cannot tell a failed save from a thrown one.
        /// </summary>
        public async Task<bool> SaveInvoiceData(MobileInvoice inv)
        {
            try
            {
                return await appService.AddInvoice(inv);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Resets UserQty to "1" and UserPrice to empty and shows the entry panel, hiding the other
        /// panels and the touch list. UserQty and UserPrice raise no change notification.
        /// </summary>
        void OnItemPopupClicked(object obj)
        {
            UserQty = "1";
            UserPrice = "";
            InvoiceGridVisible = false;
            InvoiceRowDataVisible = true;
            InvoiceRowPaymentVisible = false;
            InvoicePrintAreaVisible = false;
            ItemListViewVisible = false;
            TouchItemListVisible = false;
        }

        /// <summary>
        /// Builds a single line of net, tax and count labels with fixed spacing. Net is fixed to
        /// two places with "n2", while tax is shown with whatever scale the decimal carries. Any
        /// exception returns an empty string.
        /// </summary>
        public string GetSummery()
        {
            try
            {
                string _net = IsArab ? " صافي: " : " Net: ";
                string tNet = ItemsSummary.ToString("n2");
                string _enNet = _net + tNet;
                string _tax = IsArab ? " ضريبة:" : "Tax: ";
                string tTax = ItemsTax.ToString();
                string _enTax = _tax + tTax;
                string _count = IsArab ? " عدد:" : "Cnt: ";
                string tCount = ItemsCount.ToString();
                string _enCount = _count + tCount;
                return _enNet + "          " + _enTax + "     " + _enCount;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Recomputes ItemsSummary, ItemsTax and InvQtyCount from the rows, treating each row's Tax
        /// as a percentage. With a null grid, both totals become 0, the discount is not applied and
        /// InvQtyCount keeps its old value.
        /// </summary>
        public void UpdateItemsSummary()
        {
            try
            {
                decimal _lsummary = 0;
                decimal _ltax = 0;
                decimal _lpriceTax = 0;
                decimal _priceTax = 0;
                int _qtyCount = 0;
                if (UserGridList == null)
                {
                    ItemsSummary = _lsummary + _ltax;
                    ItemsTax = _ltax;
                }
                else
                {
                    for (int i = 0; i < UserGridList.Count; i++)
                    {
                        // Tax-inclusive price: the tax share is taken out of the line amount. Qty
                        // 2 at 115 with Tax 15 gives 230, tax 230 − 230/1.15 = 30, and net 200.
                        if (UserGridList[i].PriceIncludeTax)
                        {
                            _priceTax = UserGridList[i].Qty * UserGridList[i].Price;
                            _lpriceTax = _priceTax - (_priceTax / (1 + UserGridList[i].Tax / 100));
                            _lsummary += _priceTax - _lpriceTax;
                            _ltax += _lpriceTax;
                        }
                        else
                        {
                            // Tax-exclusive price: net is the line amount and tax is added on top.
                            // Qty 2 at 100 with Tax 15 gives net 200 and tax 30, so both cases add
                            // 230 to the total.
                            _lsummary += UserGridList[i].Qty * UserGridList[i].Price;
                            _ltax += (UserGridList[i].Qty * UserGridList[i].Price) * (UserGridList[i].Tax / 100);
                        }
                        _qtyCount += (int)UserGridList[i].Qty;
                    }
                    // The discount is applied once, after tax. Rows totalling 230 with
                    // ItemsDiscount 10 give ItemsSummary 220, while ItemsTax stays 30.
                    ItemsSummary = _lsummary + _ltax - (decimal)ItemsDiscount;
                    ItemsTax = _ltax;
                    InvQtyCount = _qtyCount;
                }

            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Creates the grid on first use and appends a row built from the item's English names,
        /// with ItemFullName as "name [unit]". RowNumber is the count before the add, so the first
        /// row gets 0 and the second 1. DelUserItemListRow renumbers from 1, and saving numbers
        /// from 1 in any case.
        /// </summary>
        public void AddUserItemListRow(Guid id, MobileItem item, decimal qty, decimal price, decimal total, decimal tax, string image, bool pwTax)
        {
            try
            {
                if (UserGridList == null)
                    UserGridList = new ObservableCollection<MobileInvoiceDetail>();
                UserGridList.Add(new MobileInvoiceDetail
                {
                    ItemUnitId = item.Id,
                    ItemName = item.NameEnglish,
                    UnitName = item.UnitNameEnglish,
                    ItemFullName = item.NameEnglish + " [" + item.UnitNameEnglish + "]",
                    Qty = qty,
                    Price = price,
                    Total = total,
                    Tax = tax,
                    RowNumber = UserGridList.Count,
                    Image = image,
                    PriceIncludeTax = pwTax,
                    Code = item.ItemCode,
                    ConvertionRate = item.ConvertionRate
                });
                // Keeps ItemsCount and the totals in step with the list; the labels still need
                // SetSummaryInvoice.
                ItemsCount = UserGridList.Count;
                UpdateItemsSummary();
            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Writes the new quantity and price onto the existing row object, forces the bound list to
        /// redraw, then recomputes the totals. The labels are left to the caller.
        /// </summary>
        public void UpdateItemListRow(MobileInvoiceDetail item, decimal qty, decimal prz)
        {
            try
            {
                item.Qty = qty;
                item.Price = prz;
                RefreshItemGridData();
                UpdateItemsSummary();
            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Copies the rows out, clears the collection and adds the same objects back. The
        /// ObservableCollection then raises reset and add notifications, so bound views redraw rows
        /// whose fields changed in place. No row object is replaced.
        /// </summary>
        void RefreshItemGridData()
        {
            try
            {
                ObservableCollection<MobileInvoiceDetail> tmpGrid = new ObservableCollection<MobileInvoiceDetail>();
                for (int i = 0; i < UserGridList.Count; i++)
                {
                    tmpGrid.Add(UserGridList[i]);
                }
                UserGridList.Clear();
                for (int i = 0; i < tmpGrid.Count; i++)
                {
                    UserGridList.Add(tmpGrid[i]);
                }
            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        void RefreshItemCategoryData()
        {
            ObservableCollection<MobileItemCategory> cat = new ObservableCollection<MobileItemCategory>();
        }
        /// <summary>
        /// Removes the row and renumbers all remaining rows 1, 2, 3. If the row is not in the list,
        /// Remove returns false but the renumbering and the totals still run.
        /// </summary>
        public void DelUserItemListRow(MobileInvoiceDetail item)
        {
            try
            {
                UserGridList.Remove(item);
                for (int i = 0; i < UserGridList.Count; i++)
                {
                    UserGridList[i].RowNumber = i + 1;
                }
                ItemsCount = UserGridList.Count;
                UpdateItemsSummary();
            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Empties the grid if it exists and sets ItemsCount to 0. The same collection object is
        /// kept, so views bound to it stay attached.
        /// </summary>
        public void ClearUserItemListRow()
        {
            try
            {
                UserGridList?.Clear();
                ItemsCount = UserGridList?.Count ?? 0;
                UpdateItemsSummary();
            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Builds a plain-text receipt from the grid rows and the given header values, with each
        /// line indented by ten spaces. The printed date is the current clock time in dd/MM/yyyy
        /// HH:mm. Any exception, including a null grid or unparsable amounts, returns an empty
        /// string.
        /// </summary>
        public string Print_Invoice_Data(string CompanyName, string MyAddress, string VATNumber, string MyAmount, string MyTax, string MyNumber, DateTime MyDate, string MyTime, string _cust)
        {
            try
            {
                List<string> _lst = new List<string>();

                decimal MyTotal = 0;
                // MyAmount and MyTax are parsed in the current culture, so "230.00" and "30.00"
                // give a subtotal of 200.00.
                MyTotal = Convert.ToDecimal(MyAmount) - Convert.ToDecimal(MyTax);
                string mySpace = "";
                string _samll = "=";
                int _pad = 25;
                string lstAll = "";
                // English uses a 45-character rule and other languages use 28. The item header
                // line uses _pad − 6 characters, giving 39 '=' in English and 22 otherwise.
                if (lang == "en")
                {
                    mySpace = mySpace.PadRight(10, ' ');
                    _pad = 45;
                }
                else
                {
                    mySpace = mySpace.PadRight(10, ' ');
                    _pad = 28;
                }
                lstAll += Environment.NewLine;
                lstAll += mySpace + (lang == "en" ? "Sale Invoice" : "فاتورة مبيع") + Environment.NewLine;
                if (!string.IsNullOrEmpty(CompanyName))
                    lstAll += mySpace + CompanyName + Environment.NewLine;
                lstAll += mySpace + (lang == "en" ? "Number: " : "الرقم: ") + MyNumber + Environment.NewLine;
                lstAll += mySpace + (lang == "en" ? "Date: " : "التاريخ: ") + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm") + Environment.NewLine;
                if (!string.IsNullOrEmpty(VATNumber))
                    lstAll += mySpace + (lang == "en" ? "VAT Number: " : "الرقم الضريبي: ") + VATNumber + Environment.NewLine;
                if (!string.IsNullOrEmpty(_cust))
                    lstAll += mySpace + (lang == "en" ? "Customer: " : "العميل: ") + _cust + Environment.NewLine;
                lstAll += mySpace + (lang == "en" ? "Items " : "الاصناف: ") + _samll.PadRight(_pad - 6, '=') + Environment.NewLine;
                for (int i = 0; i < UserGridList.Count; i++)
                {
                    // Names are cut to 15 characters and units to 5, then placed in left-aligned
                    // columns of 18, 6, 3, 6 and 7. Longer quantity or price text pushes later
                    // columns right instead of being cut. Prices and line totals use one decimal.
                    string itName = UserGridList[i].ItemName.Length > 15 ? UserGridList[i].ItemName.Substring(0, 15) : UserGridList[i].ItemName;
                    string itUnit = UserGridList[i].UnitName.Length > 5 ? UserGridList[i].UnitName.Substring(0, 5) : UserGridList[i].UnitName;
                    string itQuan = UserGridList[i].Qty.ToString();
                    string itPrce = UserGridList[i].Price.ToString("n1");
                    string itToto = (UserGridList[i].Qty * UserGridList[i].Price).ToString("n1");
                    _lst.Add(String.Format("{0, -18} {1, -6} {2, -3} {3, -6} {4, -7}", itName, itUnit, itQuan, itPrce, itToto));
                }
                foreach (string ss in _lst)
                {
                    lstAll += mySpace + ss + Environment.NewLine;
                }

                // The closing rule uses the full _pad width, so it is six characters longer than
                // the header rule.
                lstAll += mySpace + _samll.PadRight(_pad, '=') + Environment.NewLine;
                lstAll += mySpace + (lang == "en" ? "Sub Total: " : "الاجمالي: ") + MyTotal.ToString("n2") + Environment.NewLine;
                lstAll += mySpace + (lang == "en" ? "Tax: " : "الضريبة: ") + MyTax + Environment.NewLine;
                lstAll += mySpace + (lang == "en" ? "Total: " : "الصافي: ") + MyAmount + Environment.NewLine;
                lstAll += Environment.NewLine;
                lstAll += Environment.NewLine;
                return lstAll;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Builds a receipt body with a two-line block per row (name, then unit, quantity, price
        /// and line total), followed by subtotal, total and tax. The currency and percentage in the
        /// footer are fixed strings, not read from the rows.
        /// </summary>
        public string Invoice_Print_En_Text(string CompanyName, string MyAddress, string VATNumber, string MyAmount, string MyTax, string MyNumber, DateTime MyDate, string MyTime)
        {
            decimal MyTotal = 0;
            try
            {
                MyTotal = Convert.ToDecimal(MyAmount) - Convert.ToDecimal(MyTax);
                // The result is discarded, but a MyTime shorter than eight characters throws here,
                // which shows an alert and returns an empty string.
                MyTime.Substring(0, 8);
                string lstAll = "";
                lstAll += "\n";
                lstAll += "Items\n";
                lstAll += "==============================\n";
                for (int i = 0; i < UserGridList.Count; i++)
                {

                    lstAll += UserGridList[i].ItemName + Environment.NewLine;
                    lstAll += "Unit     Qty     Prz     Tot" + Environment.NewLine;
                    lstAll += UserGridList[i].UnitName + "     " + UserGridList[i].Qty.ToString() + "     " + UserGridList[i].Price.ToString() + "     " + (UserGridList[i].Qty * UserGridList[i].Price).ToString() + Environment.NewLine;
                    lstAll += "------------------------------\n";

                }

                // Subtotal is MyAmount minus MyTax; total and tax are printed exactly as passed
                // in.
                lstAll += "Sub Total: (RS) " + MyTotal.ToString("n2") + Environment.NewLine;
                lstAll += "Total: (RS) " + MyAmount + Environment.NewLine;
                lstAll += "Tax: (15%)  " + MyTax + Environment.NewLine;
                lstAll += "==============================\n";
                return lstAll;
            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
                return "";
            }
        }
        /// <summary>
        /// Arabic counterpart of Invoice_Print_En_Text. It uses the same layout and the same
        /// eight-character requirement on MyTime, and only the labels and the spacing between
        /// values differ.
        /// </summary>
        public string Invoice_Print_Ar_Text(string CompanyName, string MyAddress, string VATNumber, string MyAmount, string MyTax, string MyNumber, DateTime MyDate, string MyTime)
        {
            decimal MyTotal = 0;
            try
            {
                MyTotal = Convert.ToDecimal(MyAmount) - Convert.ToDecimal(MyTax);
                MyTime.Substring(0, 8);
                string lstAll = "";
                lstAll += "\n";
                lstAll += "الاصناف\n";
                lstAll += "==============================\n";
                for (int i = 0; i < UserGridList.Count; i++)
                {

                    lstAll += UserGridList[i].ItemName + Environment.NewLine;
                    lstAll += "وحدة     كمية     سعر     مجموع" + Environment.NewLine;
                    lstAll += UserGridList[i].UnitName + "     " + UserGridList[i].Qty.ToString() + "       " + UserGridList[i].Price.ToString() + "       " + (UserGridList[i].Qty * UserGridList[i].Price).ToString() + Environment.NewLine;
                    lstAll += "------------------------------\n";

                }

                lstAll += "مجموع جزئي: (ريال) " + MyTotal.ToString("n2") + Environment.NewLine;
                lstAll += "الاجمالي: (ريال) " + MyAmount + Environment.NewLine;
                lstAll += "الضريبة: (15%)  " + MyTax + Environment.NewLine;
                lstAll += "==============================\n";
                return lstAll;
            }
            catch (Exception ex)
            {
                App.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
                return "";
            }
        }

        /// <summary>
        /// Returns printer control sequences, led by the ESC and GS characters, that wrap the
        /// barcode text and a message line. The barcode length is written as one character just
        /// before the barcode, and a zero character follows it. msg comes after the barcode
        /// sequence and ends with a carriage return and line feed.
        /// </summary>
        private string GetBarcodeStr39(string barcode, string msg)
        {
            char ESC = (char)27;
            char GS = (char)29;
            return
                ESC + "a" + (char)1 +
                GS + "hP" +
                GS + "w" + (char)3 +
                GS + "f" + (char)0 +
                GS + "H" + (char)2 + GS + "kE" +
                (char)barcode.Length
                + barcode + (char)0 +
                GS + "d" + (char)3 + msg + "\r\n" + GS + "@" + ESC + "a" + '\0';
        }
        /// <summary>
        /// Encodes data to UTF-8 bytes and decodes them back through BytesToString, so ordinary
        /// text comes back unchanged.
        /// </summary>
        private string GetUTF8String(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            return BytesToString(bytes);
        }
        /// <summary>
        /// Turns the fixed byte sequence into a string through BytesToString so it can be joined
        /// with receipt text.
        /// </summary>
        private string SetArabicFont()
        {
            //We are initializing the font and so on  
            byte[] size = new byte[] { 0x1B, 0x40, 0x1b, 0x74, 0x25 };
            return BytesToString(size);
        }
        /// <summary>
        /// Decodes the bytes with StreamReader's default UTF-8 handling. Bytes below 0x80 map
        /// one-to-one to characters, invalid sequences become replacement characters, and a leading
        /// byte-order mark is dropped.
        /// </summary>
        private string BytesToString(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                using (var streamReader = new StreamReader(stream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }
        /// <summary>
        /// Reads the company name and VAT number from preferences and turns QrDate into an ISO-like
        /// timestamp. It then packs the five values as tag-length-value records with tags 1 to 5 in
        /// hex and returns them as base64. Missing preferences become empty values, which still
        /// produce a record with length 00.
        /// </summary>
        public string GetQRCodeString(string QrDate, string QrNetTotal, string QrTaxTotal)
        {
            string fullTxt = String.Empty;
            string hexTxt = String.Empty;
            string QrCompanyName = Preferences.Get("LORMETROCompanyName", "");
            string QrVatNumber = Preferences.Get("SLSVATNumber", "");
            string date = GetDateString(QrDate);
            fullTxt = QrCompanyName + Environment.NewLine;
            fullTxt += QrVatNumber + Environment.NewLine;
            fullTxt += QrDate + Environment.NewLine;
            fullTxt += QrNetTotal.ToString() + Environment.NewLine;
            fullTxt += QrTaxTotal.ToString() + Environment.NewLine;
            hexTxt = GetHexData(QrCompanyName, QrVatNumber, date, QrNetTotal, QrTaxTotal);
            return convertHexToBase64String(hexTxt);
        }
        /// <summary>
        /// Parses invDate in the current culture and rewrites it as yyyy-MM-ddTHH:mm:ss followed by
        /// "z". A value whose time is exactly midnight takes its hour, minute and second from the
        /// current clock instead.
        /// </summary>
        public string GetDateString(string invDate)
        {
            try
            {
                string gYear = Convert.ToDateTime(invDate).ToString("yyyy");
                string gMonth = Convert.ToDateTime(invDate).ToString("MM");
                string gDay = Convert.ToDateTime(invDate).ToString("dd");
                string gHour = "", gMinu = "", gSeco = "";
                if (Convert.ToDateTime(invDate).TimeOfDay.TotalSeconds == 0)
                {
                    gHour = DateTime.Now.ToString("HH");
                    gMinu = DateTime.Now.ToString("mm");
                    gSeco = DateTime.Now.ToString("ss");
                }
                else
                {
                    gHour = Convert.ToDateTime(invDate).ToString("HH");
                    gMinu = Convert.ToDateTime(invDate).ToString("mm");
                    gSeco = Convert.ToDateTime(invDate).ToString("ss");
                }

                return gYear + "-" + gMonth + "-" + gDay + "T" + gHour + ":" + gMinu + ":" + gSeco + "z";
            }
            catch (Exception)
            {
                // The fallback builds the same shape from the clock but without zero padding, so a
                // month of 3 prints as 3, not 03.
                return System.DateTime.Now.Year.ToString() + "-" +
                        System.DateTime.Now.Month.ToString() + "-" +
                        System.DateTime.Now.Day.ToString() + "T" +
                        System.DateTime.Now.Hour.ToString() + ":" +
                        System.DateTime.Now.Minute.ToString() + ":" +
                        System.DateTime.Now.Second.ToString() + "z";
            }
        }
        /// <summary>
        /// Joins the five records in a fixed order: company (1), VAT number (2), timestamp (3),
        /// total (4), tax (5).
        /// </summary>
        private string GetHexData(string qrTxtCompany, string qrTxtVatNumber, string qrDate, string qrTotal, string qrTaxTot)
        {
            string tagHex = "";
            tagHex = GetHexValue(1, qrTxtCompany.Length, qrTxtCompany) +
                    GetHexValue(2, qrTxtVatNumber.Length, qrTxtVatNumber) +
                    GetHexValue(3, qrDate.Length, qrDate) +
                    GetHexValue(4, qrTotal.Length, qrTotal) +
                    GetHexValue(5, qrTaxTot.Length, qrTaxTot);
            return tagHex;
        }
        /// <summary>
        /// Encodes one record as hex text: the tag as two digits, the length as at least two
        /// digits, then the value. By default each character code becomes two hex digits and the
        /// length counts characters, so tag 4 with "230.00" gives "04" + "06" + "3233302E3030".
        /// </summary>
        private string GetHexValue(int t, int l, string data)
        {
            string tagStr = "";
            string lenStr = "";
            string valStr = "";
            tagStr = t.ToString("X");
            if (tagStr.Length < 2)
            {
                tagStr = "0" + tagStr;
            }
            lenStr = data.Length.ToString("X");
            if (lenStr.Length < 2)
            {
                lenStr = "0" + lenStr;
            }

            valStr = System.String.Join("",
                 data.Select(c => string.Format("{0:X2}", System.Convert.ToInt32(c)))
                 );
            // For tag 1 only, the value is UTF-8 encoded and the length counts bytes, so a company
            // name with non-ASCII letters takes two or more bytes per such letter.
            if (t == 1)
            {
                byte[] b = Encoding.UTF8.GetBytes(data);
                valStr = Byte2String(b);
                lenStr = b.Length.ToString("X");
                if (lenStr.Length < 2)
                {
                    lenStr = "0" + lenStr;
                }
            }

            // The result is the tag, length and value digits joined with no separator.
            valStr = tagStr + lenStr + valStr;

            return valStr;
        }
        /// <summary>
        /// Writes each byte as two upper-case hex digits, so bytes 0x41 and 0x42 give "4142".
        /// </summary>
        private string Byte2String(byte[] bytes)
        {
            string TagString = string.Empty;
            for (int i = 0; i < bytes.Length; i++)
            {
                TagString += bytes[i].ToString("X2");
            }

            return TagString;
        }
        /// <summary>
        /// Removes every "0x", reads the text two hex digits at a time into bytes and returns them
        /// as base64. For example, "0406" becomes bytes 4 and 6, which is base64 "BAY=".
        /// </summary>
        private string convertHexToBase64String(string hexString)
        {
            //remove 0x prefix if exists
            hexString = hexString.Replace("0x", "");
            //get byte array
            byte[] bytes = new byte[hexString.Length / 2];
            // The loop steps by two and the byte index is i / 2. A pair that fails to parse leaves
            // its byte at 0, and a trailing single digit is skipped because its Substring throws
            // into the empty catch.
            for (int i = 0; i < hexString.Length; i++, i++)
            {
                try
                {
                    bytes[i / 2] = Convert.ToByte(Convert.ToInt32(hexString.Substring(i, 2), 16));
                }
                catch (Exception)
                {
                }
            }
            return Convert.ToBase64String(bytes);
        }
    }
    #endregion
}
