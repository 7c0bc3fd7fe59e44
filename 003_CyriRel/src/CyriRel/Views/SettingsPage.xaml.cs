/*
 * Runs the settings screen: it binds to a settings view model, fills a printer picker and a report
 * picker, and forwards picker choices into that view model. The constructor sets right-to-left
 * layout when the current culture's language is "ar". It then reads the saved options, lists
 * printers from a print view model, sizes the labels from stored preferences and starts loading
 * the shared report list held in clsCommon. The reload buttons refresh a cache through
 * IMainService on a background task, rebuild the matching clsCommon list, and show an Arabic or
 * English alert.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using CyriRel.Common;
using CyriRel.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CyriRel.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        ISettings SettingService;
        SettingsViewModel _viewModel;
        PrintPageViewModel _prnView;
        IMainService appService;

        /// <summary>
        /// Replaced in the constructor by the two-letter language code of the current culture; only
        /// "ar" changes the layout direction and the alert texts.
        /// </summary>
        string lang = "en";
        double font_Size = 16;

        public SettingsPage()
        {
            InitializeComponent();
            // BindingContext is set twice, so the settings view model assigned next is the one the
            // page binds to; _prnView is kept for its device list.
            BindingContext = _prnView = new PrintPageViewModel();
            BindingContext = _viewModel = new SettingsViewModel();
            SettingService = DependencyService.Get<ISettings>();
            appService = DependencyService.Get<IMainService>();
            lang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // For a culture such as ar-SA the code is "ar", so the form lays out right to left;
            // any other language, such as "en" or "fr", stays left to right.
            lormetroSettingsForm.FlowDirection = (lang == "ar") ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

            _viewModel.ReadSettingsOptions();

            font_Size = clsCommon.Font_Size;
            btnCommand1.FontSize = font_Size;
            btnCommand2.FontSize = font_Size;

            // Any exception while reading the device list is swallowed, and the printer picker
            // keeps whatever devices were added before the failure.
            try
            {
                //find a printer
                foreach (string device in _prnView.DeviceList)
                {
                    PrnDevice.Items.Add(device);
                }

            }
            catch (Exception) { }
            double lblStyleSize = clsCommon.ToDouble(Preferences.Get("LORMETROLblStyleSize", "16"));
            double fontSize = clsCommon.ToDouble(Preferences.Get("LORMETROFontSize", "16"));

            // LoadAllReportsList is async void, so the constructor does not wait for it; the
            // report picker is filled when the load completes.
            LoadAllReportsList();
            SetLabelsFontSize(lblStyleSize, fontSize);
        }

        /// <summary>
        /// A null list and an empty list both trigger a load with false before binding; a non-empty
        /// list from an earlier load is bound directly without reloading.
        /// </summary>
        private async void LoadAllReportsList()
        {
            if (clsCommon.ReportList == null)
            {
                await clsCommon.LoadReportsList(false);
                SaleReportPropList.ItemsSource = clsCommon.ReportList;
            }
            else if (clsCommon.ReportList.Count == 0)
            {
                await clsCommon.LoadReportsList(false);
                SaleReportPropList.ItemsSource = clsCommon.ReportList;
            }
            else
            {
                SaleReportPropList.ItemsSource = clsCommon.ReportList;
            }
        }

        /// <summary>
        /// fs sizes the labels, the company entries and the size pickers; btnSize applies only to
        /// settingsBtn1.
        /// </summary>
        void SetLabelsFontSize(double fs, double btnSize)
        {
            settingsLabel1.FontSize = fs;
            settingsLabel2.FontSize = fs;
            settingsLabel3.FontSize = fs;
            settingsLabel4.FontSize = fs;
            settingsLabel5.FontSize = fs;
            settingsLabel6.FontSize = fs;
            settingsLabel7.FontSize = fs;

            MyCompanyName.FontSize = fs;
            MyVATNumber.FontSize = fs;
            MyAddress.FontSize = fs;
            settingsBtn1.FontSize = btnSize;

            pickerFontSize.FontSize = fs;
            pickerHeaderTabletSize.FontSize = fs;
            pickerDetailTabletSize.FontSize = fs;
            pickerLblStyleSize.FontSize = fs;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back button, so pressing it does not leave this
            // page.
            return true;
        }

        private void OnCompanyNameChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void OnVatNumberChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void OnAddressChanged(object sender, TextChangedEventArgs e)
        {
        }

        private async void OnPrintingCommand(object sender, EventArgs e)
        {
        }

        private void OnDeviceSelectedCommand(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when the selection is cleared, and nothing is changed then.
                if (PrnDevice.SelectedIndex == -1)
                {
                    return;
                }

                String deviceName = (String)PrnDevice.SelectedItem;

                // An empty name leaves the previously chosen PrinterName in place.
                if (!String.IsNullOrEmpty(deviceName))
                {
                    _viewModel.PrinterName = deviceName;
                }
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// The refresh runs inside Task.Run, and ok becomes true only after it finishes; if the
        /// refresh throws, the exception surfaces at this await, so the method in effect returns
        /// true or throws.
        /// </summary>
        private async Task<bool> LoadItems()
        {
            bool ok = false;
            await Task.Run(async () =>
            {
                //get all items
                await appService.RefreshItemCacheAsync();
                ok = true;
                // The shared item list is rebuilt only after the cache refresh, so it reflects the
                // refreshed data.
                await clsCommon.LoadItemsList(true);
                return ok;
            });
            return ok;
        }

        private async Task<bool> LoadCustomers()
        {
            bool ok = false;
            await Task.Run(async () =>
            {
                //get all customers
                await appService.RefreshCustomerCacheAsync();
                ok = true;
                await clsCommon.LoadCustomersList(true);
                return ok;
            });
            return ok;
        }

        private async Task<bool> LoadReports()
        {
            bool ok = false;
            await Task.Run(async () =>
            {
                //get all reports
                await appService.RefreshReportCasheAsync();
                ok = true;
                await clsCommon.LoadReportsList(false);
                return ok;
            });
            return ok;
        }



        private async void OnLoadItemListCommand(object sender, EventArgs e)
        {
            // Category loading has its own try, so a failure there is ignored and item loading
            // still runs.
            try
            {
                await appService.GetItemCategories();
            }
            catch (Exception) { }

            try
            {
                // Errors from the refresh reach the catch below and are shown as an alert instead
                // of the success message.
                await LoadItems();
                await DisplayAlert("Ok", (lang == "ar") ? "تم تحميل المواد بنجاح." :
                    "Load items successfully.", "Ok");
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        private async void OnLoadCustomerListCommand(object sender, EventArgs e)
        {
            try
            {
                await LoadCustomers();
                await DisplayAlert("Ok", (lang == "ar") ? "تم تحميل الزبائن بنجاح." :
                    "Load customers successfully.", "Ok");
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        private void OnpickerFontSizeChange(object sender, EventArgs e)
        {
            if (pickerFontSize.SelectedIndex == -1)
            {
                return;
            }

            // The picker item is converted to a number; choosing "18", for example, sets FontSize
            // to 18.0.
            double fs = clsCommon.ToDouble(pickerFontSize.SelectedItem);
            _viewModel.FontSize = fs;

        }

        private void OnpickerHeaderTabletSizeChange(object sender, EventArgs e)
        {
            if (pickerHeaderTabletSize.SelectedIndex == -1)
            {
                return;
            }

            // Same pattern as the font size picker, writing the header size for tablets.
            double fs = clsCommon.ToDouble(pickerHeaderTabletSize.SelectedItem);
            _viewModel.HeaderTabletSize = fs;

        }

        private void OnpickerDetailTabletSizeChange(object sender, EventArgs e)
        {
            if (pickerDetailTabletSize.SelectedIndex == -1)
            {
                return;
            }

            // Same pattern, writing the detail size for tablets.
            double fs = clsCommon.ToDouble(pickerDetailTabletSize.SelectedItem);
            _viewModel.DetailTabletSize = fs;

        }

        private void OnpickerLblStyleSizeChange(object sender, EventArgs e)
        {
            if (pickerLblStyleSize.SelectedIndex == -1)
            {
                return;
            }

            // Same pattern, writing the label style size that the constructor reads back from
            // preferences.
            double fs = clsCommon.ToDouble(pickerLblStyleSize.SelectedItem);
            _viewModel.LblStyleSize = fs;
        }

        private async void OnLoadReportListCommand(object sender, EventArgs e)
        {
            try
            {
                // LoadReports already reloads the list after refreshing the cache; the reload and
                // rebinding here update the report picker on this page.
                await LoadReports();
                await clsCommon.LoadReportsList(false);
                SaleReportPropList.ItemsSource = clsCommon.ReportList;

                await DisplayAlert("Ok", (lang == "ar") ? "تم تحميل البيانات بنجاح." :
                    "Load data successfully.", "Ok");
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        private void OnSalePropCommand(object sender, EventArgs e)
        {
            try
            {
                if (SaleReportPropList.SelectedIndex == -1)
                {
                    return;
                }

                // Items come from clsCommon.ReportList, so the selection is cast to
                // MobileReportData.
                MobileReportData md = (MobileReportData)SaleReportPropList.SelectedItem;
                Guid Id = md.Id;

                // An empty Guid is skipped, so ReportPropId keeps its earlier value; otherwise the
                // id is stored as a string.
                if (Id != Guid.Empty)
                {
                    _viewModel.ReportPropId = Id.ToString();
                }
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }
    }
}
