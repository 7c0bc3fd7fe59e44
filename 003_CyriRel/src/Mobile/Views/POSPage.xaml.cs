using CyriRel.Model;
using CyriRel.Services;
using CyriRel.ViewModels;
using Plugin.Multilingual;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static CyriRel.Model.Common;

namespace CyriRel.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class POSPage : ContentPage
    {
        public string result;
        POSOutvViewModel viewModelOutV;

        private bool isBasic, isCombo, isLimited;
        private bool isSearchItem, isUserKey;

        public string nameTwo, pPriceTwo, sPriceTwo;
        public bool isAutoMatch = false, isItemSelected;

        public POSPage(bool isSearch, bool isCode)
        {
            InitializeComponent();
            if (CrossMultilingual.Current.CurrentCultureInfo.Name.Contains("fr"))
                this.Title = CyriRel.LORMETRO.POS_TITLE_FR;
            else
                this.Title = CyriRel.LORMETRO.POS_TITLE_EN;

            this.isUserKey = false;
            this.isSearchItem = isSearch;

            isBasic = true;
            isLimited = false;
            isCombo = false;

            if(isCode)
            {
                barcodeScanner.IsVisible = true;
                searchBlock.IsVisible = false;
                codeBlock.IsVisible = true;
            }
        }

        public void setSearchView()
        {
            displayResult.IsVisible = true;
        }

        async private void handlingEvent(int i)
        {
            if (isBasic || isLimited)
                engine.setEngineKeyVisible();

            DeviceMessage device = await LORMETRO.AppVM._api.CheckDeviceMessage(
                      new DeviceMessageRequest() {
                          device_id = string.Empty,
                          section    = 
                              isSearchItem ? "POS Sales Line Search" : 
                              isUserKey ? "POS Sales User Key" : 
                              "POS Sales",
                          message    = 
                              i == 1 ? "POS Affect Item.." : 
                              i == 2 ? "POS Assign Quantity" : 
                              i == 3 ? "POS Vouchers.." : 
                              i == 4 ? "POS Add UserKey.." :
                              i == 5 ? "POS Credit card.." : 
                              "POS Card Check Status.." });

            engine.setDeviceMessageEnable(device);
        }

        async void OnClickedSales() {
            var vm = BindingContext as POSOutvViewModel;
            if (vm != null) {
                if (!vm.Input_SubTotal_IS_NUM) {
                    DependencyService.Get<IAlertView>().Message(CyriRel.LORMETRO.SALES_LINE_EXIT_TITLE, CyriRel.LORMETRO.SALES_LINE_EXIT_ERROR);
                    return;
                } else {
                    displayItemResult.IsVisible = false;
                    this.Title = CyriRel.LORMETRO.POS_TITLE_EN;
                    LORMETRO.AppVM.Switch_App_Login_AL(SalesMode.Null);
                }
                return;
            }
        }

        public void resultPattern() {

            var vm = BindingContext as POSOutvViewModel;
            if (vm != null) {
                if (!vm.Input_SubTotal_IS_NUM) {
                    DependencyService.Get<IAlertView>().Message(CyriRel.LORMETRO.SALES_LINE_EXIT_TITLE, CyriRel.LORMETRO.SALES_LINE_EXIT_ERROR);
                    return;
                }
                NavigationPage.SetBackButtonTitle(this, CyriRel.LORMETRO.POS_TITLE_EN);
                this.Title = CyriRel.LORMETRO.POS_TITLE_EN;
                this.saleType.IsVisible   = true;
                this.knob_Sales.IsVisible = false;
                this.result               = engine.getEmptyString();
                this.engine.isNodeVisible = false;
                LORMETRO.AppVM.Switch_App_Login_AL(SalesMode.Null); 
            }
        }
    }
}
