/*
 * Code-behind for a Xamarin.Forms login page. The constructor binds a LoginViewModel built with
 * the page's Navigation, switches the form to right-to-left when the current culture's two-letter
 * language is "ar", and loads font sizes from Preferences into properties that raise change
 * notifications. The lang field set there also picks Arabic or English text for the exit prompt.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using CyriRel.ViewModels;
using SYRENIA.Client.Common;
using CyriRel.Common;

namespace CyriRel.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();
            // The view model is kept in _viewModel as well, so later code can reach it without
            // casting BindingContext.
            BindingContext = _viewModel = new LoginViewModel(Navigation);
            lang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // Only "ar" flips the layout; any other language, such as "en" or "fr", stays
            // left-to-right.
            lormetroLoginForm.FlowDirection = lang == "ar" ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            _font_Size =clsCommon.Font_Size;
            double labelStyleSize = clsCommon.ToDouble(Preferences.Get("LORMETROLblStyleSize", "16"));
            double fontSize = clsCommon.ToDouble(Preferences.Get("LORMETROFontSize", "16"));
            // Assigning through the property overwrites the clsCommon.Font_Size value from above
            // and raises change notification.
            Font_Size = fontSize;
            SetLabelsFontSize(labelStyleSize , fontSize);
            _viewModel.LogIndecator = false;
        }
        public double labelStyle
        {
            get => _labelStyle;
            set
            {
                _labelStyle = value;
                OnPropertyChanged("labelStyle");
            }
        }
        public double Font_Size
        {
            get => _font_Size;
            set
            {
                _font_Size = value;
                OnPropertyChanged("Font_Size");
            }
        }
        string lang = "en";
        double _labelStyle = 16;
        double _font_Size = 16;
        private void SetLabelsFontSize(double fs,double btnSize)
        {
        }
        /// <summary>
        /// Returning true consumes the back button, so the user cannot leave this page that way.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // For a height of 800, LoginPart2 requests 620. Heights of 200 or less leave the
            // previous request unchanged.
            if(height > 200)
            {
                LoginPart2.HeightRequest = height - 180;
            }
        }
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
         
        }
        void OnExitCommand(object sender, EventArgs e)
        {
            // DisplayAlert is awaited on the main thread.
            Device.BeginInvokeOnMainThread(async() =>
            {
                string Msg = lang != "ar" ? "Are you sure to exit?" : "هل أنت تأكيد الخروج؟";
                bool response = await DisplayAlert(lang != "ar" ? "Exit page?" : "خروج ؟", Msg, "Yes", "No");
                if (response)
                {
                    // Confirming ends the whole app process instead of navigating away.
                    Process.GetCurrentProcess().Kill();
                    Environment.Exit(0);
                }
            });
        }
        LoginViewModel _viewModel;

        private void loginBtn1_Clicked(object sender, EventArgs e)
        {

        }
    }
}
