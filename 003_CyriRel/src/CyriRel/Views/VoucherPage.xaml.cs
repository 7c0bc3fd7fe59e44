/*
 * Code-behind for a payment voucher entry page. The constructor wires up services and the view
 * model, then applies saved font sizes. Each time the page appears it fetches the next voucher
 * number and reloads the shared customer list into the picker. Typing in the customer code box
 * either jumps the picker to a matching customer or narrows the picker's items, and the picker
 * selection is passed to the view model.
 */
using System;
using System.Globalization;
using System.Linq;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using CyriRel.Common;
using CyriRel.Models;
using CyriRel.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CyriRel.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VoucherPage : ContentPage
    {
        private ISettings SettingService;
        private VoucherViewModel _viewModel;
        IMainService appService;

        private double _labelStyle = 16;
        public double labelStyle
        {
            get
            {
                return _labelStyle;
            }
            set
            {
                _labelStyle = value;
                OnPropertyChanged(nameof(labelStyle));
            }
        }
        private double _font_Size = 16;
        public double Font_Size
        {
            get
            {
                return _font_Size;
            }
            set
            {
                _font_Size = value;
                OnPropertyChanged(nameof(Font_Size));
            }
        }
        /// <summary>
        /// InitializeComponent must run first, because every later step touches named XAML controls
        /// such as MyDate, MyCustomerList and lormetroVoucherForm.
        /// </summary>
        public VoucherPage()
        {
            InitializeComponent();
            appService = DependencyService.Get<IMainService>();
            BindingContext = _viewModel = new VoucherViewModel();

            SettingService = DependencyService.Get<ISettings>();
            FullCustomerList();
            MyDate.Date = DateTime.Now;
            MyTime.Time = DateTime.Now.TimeOfDay;

            var culture = CultureInfo.CurrentCulture;
            // The form is laid out right to left only when the current culture's two-letter
            // language code is Arabic.
            lormetroVoucherForm.FlowDirection = culture.TwoLetterISOLanguageName == "ar" ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            _font_Size = clsCommon.Font_Size;
            if (clsCommon.CustomerList != null)
            {
                MyCustomerList.ItemsSource = clsCommon.CustomerList;
            }

            _font_Size = clsCommon.Font_Size;

            // Both sizes are read from stored preferences as strings, with "16" as the default
            // when no value is stored.
            double labelStyleSize = clsCommon.ToDouble(Preferences.Get("LORMETROLblStyleSize", "16"));
            double fontSize = clsCommon.ToDouble(Preferences.Get("LORMETROFontSize", "16"));
            // Assigning through the property raises a change notification for bindings, which
            // writing _font_Size directly does not.
            Font_Size = fontSize;
            SetLabelsFontSize(labelStyleSize, fontSize);
        }

        /// <summary>
        /// Labels, inputs, the picker and the two checkable options take fs; only voucherBtn1 takes
        /// btnSize.
        /// </summary>
        private void SetLabelsFontSize(double fs, double btnSize)
        {
            voucherLabel1.FontSize = fs;
            voucherLabel2.FontSize = fs;
            voucherLabel3.FontSize = fs;
            voucherLabel4.FontSize = fs;
            voucherLabel5.FontSize = fs;
            MyNumber.FontSize = fs;
            MyDate.FontSize = fs;
            MyTime.FontSize = fs;
            MyAmount.FontSize = fs;
            MyNumber.FontSize = fs;
            voucherBtn1.FontSize = btnSize;
            MyCustomerList.FontSize = fs;
            InvOnCash.FontSize = fs;
            InvOnBank.FontSize = fs;
        }

        /// <summary>
        /// Runs on every appearance, so returning to the page refreshes the voucher number and
        /// customer list. Because the method is async void, exceptions are caught here and shown as
        /// an alert.
        /// </summary>
        protected override async void OnAppearing()
        {
            try
            {
                base.OnAppearing();

                MyNumber.Text = (await appService.NextPaymentVoucherNumber()).ToString();
                await clsCommon.LoadCustomersList(false);
                if (clsCommon.CustomerList != null)
                {
                    MyCustomerList.ItemsSource = clsCommon.CustomerList;
                }
                BindingContext = _viewModel;
            }
            catch (Exception EX)
            {
                await DisplayAlert("Error", EX.Message, "Ok");
            }
        }

        /// <summary>
        /// Returning true consumes the hardware back press, so it does not navigate away from this
        /// page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        private void FullCustomerList()
        {
            // Adds ten entries, "Customer 0" to "Customer 9".
            for (int iCounter = 0; iCounter < 10; iCounter++)
            {
                MyCustomerList.Items.Add("Customer " + iCounter);
            }
        }

        private void MyAmount_Focused(object sender, FocusEventArgs e)
        {
            // The selection is set through the dispatcher so that it runs after the focus change
            // is handled. A cursor at 0 plus a length equal to the text length selects all of the
            // text; for "125" that is 3 characters.
            this.Dispatcher.BeginInvokeOnMainThread(() =>
            {
                MyAmount.CursorPosition = 0;
                MyAmount.SelectionLength = MyAmount.Text != null
                    ? MyAmount.Text.Length
                    : 0;
            });
        }

        private void OnCustomerChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so no customer is passed on.
            if (MyCustomerList.SelectedIndex == -1)
            {
                return;
            }
            // The cast requires the selected item to be a MobileCustomer.
            _viewModel.CustomerSelected = (MobileCustomer)MyCustomerList.SelectedItem;
        }

        /// <summary>
        /// Runs on each text change and does nothing until at least 3 characters are entered. The
        /// search is case-insensitive and checks NameEnglish, or NameOther when that is not empty.
        /// The loop does not stop at the first hit, so the last match wins: "ali" matching indexes
        /// 2 and 7 selects 7.
        /// </summary>
        private void OnSearchPressedCommand(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(CustomerCode.Text))
                {
                    return;
                }
                if (CustomerCode.Text.Length < 3)
                {
                    return;
                }
                string custCode = CustomerCode.Text.Trim().ToLower();

                for (int iCounter = 0; iCounter < clsCommon.CustomerList.Count; iCounter++)
                {
                    string t1 = clsCommon.CustomerList[iCounter].NameEnglish.ToLower();
                    string t2 = string.IsNullOrEmpty(clsCommon.CustomerList[iCounter].NameOther)
                        ? t1
                        : clsCommon.CustomerList[iCounter].NameOther.ToLower();
                    if (t1.ToLower().Contains(custCode) || t2.ToLower().Contains(custCode))
                    {
                        MyCustomerList.SelectedIndex = iCounter;
                    }
                }
            }
            catch (Exception EX)
            {
                DisplayAlert("Error", EX.Message, "Ok");
            }
        }

        private void voucherBtn1_Clicked(object sender, EventArgs e)
        {
            // Selects the first entry in the picker.
            MyCustomerList.SelectedIndex = 0;
        }
        /// <summary>
        /// Replaces the picker's items with the customers whose English or other name contains the
        /// text, ignoring case. Empty text restores the full list, and a null NameOther is skipped
        /// rather than compared.
        /// </summary>
        void OnCommandSearchCustomers(object sender, EventArgs e)
        {
            try
            {
                string txtStr = CustomerCode.Text;
                if (string.IsNullOrEmpty(txtStr))
                {
                    MyCustomerList.ItemsSource = clsCommon.CustomerList;
                    return;
                }

                txtStr = txtStr.ToLower();

                var filteredCustomers = clsCommon.CustomerList.Where(x => (x.NameOther != null && x.NameOther.ToLower().Contains(txtStr)) || x.NameEnglish.ToLower().Contains(txtStr)).ToList();
                MyCustomerList.ItemsSource = filteredCustomers;
            }
            catch (Exception EX)
            {
                Application.Current.MainPage.DisplayAlert("Error saving", EX.Message, "Ok");
            }
        }
    }
}
