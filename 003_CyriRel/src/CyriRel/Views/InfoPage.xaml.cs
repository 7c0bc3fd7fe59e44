/*
 * Loads three counts for items, customers and sales from a service resolved through
 * DependencyService and shows them in labels, and lays out a form right-to-left when the current
 * culture's language is "ar". The constructor builds the view, resolves the service, sets a new
 * view model as binding context, and then starts the asynchronous load.
 */
namespace CyriRel.Views {
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class InfoPage : global::Xamarin.Forms.ContentPage {
        
        private global::SYRENIA.Client.Common.Interfaces.IMainService appService;

        private global::CyriRel.ViewModels.InfoViewModel _infoViewModel;

        public InfoPage() {
            this.InitializeComponent();
            appService = DependencyService.Get<SYRENIA.Client.Common.Interfaces.IMainService>();
            BindingContext = _infoViewModel = new ViewModels.InfoViewModel();            

            var cultureInfo = System.Globalization.CultureInfo.CurrentCulture;
            var lang = cultureInfo.TwoLetterISOLanguageName;
            this.lormetroInfoForm.FlowDirection = (lang == "ar") ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

            // The async void call is not awaited, so the constructor returns before any count
            // arrives.
            GetAllInformations();
        }

        public async void GetAllInformations()
        {
            // Each call is awaited before the next starts, so the three queries run one after
            // another.
            var itemCount = await appService.GetItemsCountAsync();
            var customerCount = await appService.GetCustomerCountAsync();
            var invoiceCount =await appService.GetSaleCountAsync();

            // The labels change only after all three counts have arrived.
            this.MyItemCount.Text = itemCount.ToString();
            this.MyCustomerCount.Text = customerCount.ToString();
            this.MyInvoiceCount.Text = invoiceCount.ToString();
        }
    }
}
