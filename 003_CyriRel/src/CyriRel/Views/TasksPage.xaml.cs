/*
 * A menu page that opens other pages: each click handler pushes a new page instance onto the
 * navigation stack. The constructor reads the language setting to set the form's layout direction,
 * and the hardware back button is swallowed so this page stays open.
 */
using System;
using SYRENIA.Client.Common.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CyriRel.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TasksPage : ContentPage
    {
        ISettings SettingService;
        public TasksPage()
        {
            InitializeComponent();
            SettingService = DependencyService.Get<ISettings>();
            // Only a value of exactly true selects right-to-left; any other value gives
            // left-to-right.
            lormetroTaskForm.FlowDirection = (SettingService.IsArabic == true) ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

        }
        protected override bool OnBackButtonPressed()
        {

            // Returning true marks the back press as handled, so Xamarin.Forms does not pop this
            // page.
            return true;
        }

        /// <summary>
        /// Handlers are async void because event handlers must return void. Each click builds a new
        /// page, so repeated clicks push repeated pages.
        /// </summary>
        async void OpenInvoiceForm(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new POSPage());
        }

        async void OpenLoginForm(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new LoginPage());
        }

        async void OpenSettingsForm(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new SettingsPage());
        }

        async void OpenVoucherForm(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VoucherPage());
        }

        async void OpenRetInvoiceForm(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new POSRetPage());
        }

        async void OpenInfoForm(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new InfoPage());
        }

        async void OpenOrderForm(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new POSOrder());
        }
    }
}
