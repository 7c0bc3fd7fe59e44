/*
 * Sizes the invoice grid, and on UWP the result grid, from the current main page width.
 */
using CyriRel.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CyriRel.Views
{
    public partial class POSOrder : ContentPage
    {
        bool isLoad = false;
        bool isVisible = false;
        void ChangeGirdSize()
        {
            // Width minus width/2.4 keeps about 58%; a 1200-wide page gives 700.
            InvoiceGrid.WidthRequest = Application.Current.MainPage.Width - (Application.Current.MainPage.Width / 2.4);
            // On UWP, half the page width is added, so 1200 gives 1300.
            if (Device.RuntimePlatform == Device.UWP) grdResult.WidthRequest = Application.Current.MainPage.Width - (Application.Current.MainPage.Width / 2.4) + Application.Current.MainPage.Width / 2;
        }
    }
}
