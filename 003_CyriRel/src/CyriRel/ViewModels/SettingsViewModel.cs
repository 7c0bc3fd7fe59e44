/*
 * Edits the app's printing and display settings. Bindable properties hold the values, toggle
 * commands flip the boolean options, ReadSettingsOptions loads everything from Xamarin.Essentials
 * Preferences, and the save command writes it all back and shows a toast. Five of the booleans are
 * packed into one integer bitmask under a single key, while print direction is stored separately
 * as "1" or "0" and sizes are stored as strings. ReadSettingsOptions needs to run before the page
 * is edited; until then the strings are null and every size except FontSize is 0.
 */
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Services;
using CyriRel.Common;
using CyriRel.Services.Interfaces;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CyriRel.ViewModels
{
    public class SettingsViewModel : BaseViewModel
    {
        ISettings SettingService;
        IMainService appService;
        private bool _lormetroOption1;
        private bool _lormetroOption2;
        private bool _lormetroOption3;
        private bool _lormetroOptionHTML;
        private bool _lormetroPrintAfterSave;
        private bool _lormetroPrintRTL;
        private string _myCompanyName;
        private string _myVATNumber;
        private string _myAddress;
        private string _selectedDevice;
        private double _fontSize;
        private double _buttonSize;
        private double _headerTabletSize;
        private double _detailTabletSize;
        private double _lblStyleSize;
        private string _printerName;
        private string _pageFooterText;
        private string _reportPropId;
        private string _qrCodeSize;

        /// <summary>
        /// Each setter raises PropertyChanged even when the value is unchanged, so bound controls
        /// refresh on every assignment, including those made while loading.
        /// </summary>
        public bool lormetroOption1 { get => _lormetroOption1; set { _lormetroOption1 = value; OnPropertyChanged(nameof(lormetroOption1)); } }
        public bool lormetroOption2 { get => _lormetroOption2; set { _lormetroOption2 = value; OnPropertyChanged(nameof(lormetroOption2)); } }
        public bool lormetroOption3 { get => _lormetroOption3; set { _lormetroOption3 = value; OnPropertyChanged(nameof(lormetroOption3)); } }
        public bool lormetroOptionHTML { get => _lormetroOptionHTML; set { _lormetroOptionHTML = value; OnPropertyChanged(nameof(lormetroOptionHTML)); } }
        public bool lormetroPrintAfterSave { get => _lormetroPrintAfterSave; set { _lormetroPrintAfterSave = value; OnPropertyChanged(nameof(lormetroPrintAfterSave)); } }
        public bool lormetroPrintRTL { get => _lormetroPrintRTL; set { _lormetroPrintRTL = value; OnPropertyChanged(nameof(lormetroPrintRTL)); } }
        public string MyCompanyName { get => _myCompanyName; set { _myCompanyName = value; OnPropertyChanged(nameof(MyCompanyName)); } }
        public string MyVATNumber { get => _myVATNumber; set { _myVATNumber = value; OnPropertyChanged(nameof(MyVATNumber)); } }
        public string MyAddress { get => _myAddress; set { _myAddress = value; OnPropertyChanged(nameof(MyAddress)); } }
        public string SelectedDevice { get => _selectedDevice; set { _selectedDevice = value; OnPropertyChanged(nameof(SelectedDevice)); } }
        public double FontSize { get => _fontSize; set { _fontSize = value; OnPropertyChanged(nameof(FontSize)); } }
        public double ButtonSize { get => _buttonSize; set { _buttonSize = value; OnPropertyChanged(nameof(ButtonSize)); } }
        public double HeaderTabletSize { get => _headerTabletSize; set { _headerTabletSize = value; OnPropertyChanged(nameof(HeaderTabletSize)); } }
        public double DetailTabletSize { get => _detailTabletSize; set { _detailTabletSize = value; OnPropertyChanged(nameof(DetailTabletSize)); } }
        public double LblStyleSize { get => _lblStyleSize; set { _lblStyleSize = value; OnPropertyChanged(nameof(LblStyleSize)); } }
        public string PrinterName { get => _printerName; set { _printerName = value; OnPropertyChanged(nameof(PrinterName)); } }
        public string PageFooterText { get => _pageFooterText; set { _pageFooterText = value; OnPropertyChanged(nameof(PageFooterText)); } }
        public string ReportPropId { get => _reportPropId; set { _reportPropId = value; OnPropertyChanged(nameof(ReportPropId)); } }
        public string QrCodeSize { get => _qrCodeSize; set { _qrCodeSize = value; OnPropertyChanged(nameof(QrCodeSize)); } }
        public Command OnSaveSettingsCommand { get; }
        public Command ChangeLormetroOption1Command { get; }
        public Command ChangeLormetroOption2Command { get; }
        public Command ChangeLormetroOption3Command { get; }
        public Command ChangeLormetroOptionHTMLCommand { get; }
        public Command ChangeLormetroPrintAfterSaveCommand { get; }
        public Command ChangeLormetroPrintRTLCommand { get; }

        /// <summary>
        /// Replaced in the constructor by the current culture's two-letter code. It only decides
        /// whether the save toast is in Arabic (for "ar") or English.
        /// </summary>
        string lang = "en";
        public SettingsViewModel()
        {
            lang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // Commands are created once here and exposed through get-only properties, so bindings
            // always see the same instances.
            OnSaveSettingsCommand = new Command(OnSaveSettingsCommandClicked);
            ChangeLormetroOption1Command = new Command(ChangeLormetroOption1CommandClicked);
            ChangeLormetroOption2Command = new Command(ChangeLormetroOption2CommandClicked);
            ChangeLormetroOption3Command = new Command(ChangeLormetroOption3CommandClicked);
            ChangeLormetroOptionHTMLCommand = new Command(ChangeLormetroOptionHTMLCommandClicked);
            ChangeLormetroPrintAfterSaveCommand = new Command(ChangeLormetroPrintAfterSaveCommandClicked);
            ChangeLormetroPrintRTLCommand = new Command(ChangeLormetroPrintRTLCommandClicked);
            // Only FontSize gets a starting value. The other sizes stay 0, which a save made
            // before ReadSettingsOptions would turn into the stored defaults.
            FontSize = 16;
        }
        void ChangeLormetroPrintRTLCommandClicked()
        {
            // Each toggle command flips its flag through the property, so the view is notified of
            // the new state.
            lormetroPrintRTL = !lormetroPrintRTL;
        }
        void ChangeLormetroPrintAfterSaveCommandClicked()
        {
            lormetroPrintAfterSave = !lormetroPrintAfterSave;
        }
        void ChangeLormetroOption1CommandClicked()
        {
            lormetroOption1 = !lormetroOption1;
        }
        void ChangeLormetroOption2CommandClicked()
        {
            lormetroOption2 = !lormetroOption2;
        }
        void ChangeLormetroOption3CommandClicked()
        {
            lormetroOption3 = !lormetroOption3;
        }
        void ChangeLormetroOptionHTMLCommandClicked()
        {
            lormetroOptionHTML = !lormetroOptionHTML;
        }

        void OnSaveSettingsCommandClicked()
        {
            // Builds the bitmask by adding a power of two for each enabled option: option1 adds 2,
            // option2 adds 4, option3 adds 2 raised to SettingOpt.PrintInvoiceInEnglish,
            // print-after-save adds 16 and HTML adds 32. Bit 0 is never set. For example, option1
            // plus print-after-save gives 2 + 16 = 18.
            var option = 0;
            if (lormetroOption1)
            {
                // Math.Pow returns a double, so each power is passed through clsCommon.ToInt32
                // before being added.
                option += clsCommon.ToInt32(Math.Pow(2, 1));
            }
            if (lormetroOption2)
            {
                option += clsCommon.ToInt32(Math.Pow(2, 2));
            }
            if (lormetroOption3)
            {
                option += clsCommon.ToInt32(Math.Pow(2, (int)SettingOpt.PrintInvoiceInEnglish));
            }
            if (lormetroPrintAfterSave)
            {
                option += clsCommon.ToInt32(Math.Pow(2, 4));
            }
            if (lormetroOptionHTML)
            {
                option += clsCommon.ToInt32(Math.Pow(2, 5));
            }
            // These keys must match the ones read in ReadSettingsOptions, including the VAT
            // number, which is stored under an SLS prefix rather than LORMETRO.
            Preferences.Set("LORMETROSettingsOptions", option);
            Preferences.Set("LORMETROCompanyName", MyCompanyName);
            Preferences.Set("SLSVATNumber", MyVATNumber);
            Preferences.Set("LORMETROAddress", MyAddress);
            Preferences.Set("LORMETROPrinterName", PrinterName);
            // Sizes below 6, including the 0 of a value that was never loaded, are replaced by a
            // default: 16 for all except DetailTabletSize, which falls back to 12. Values are
            // saved with double.ToString under the current culture.
            if (FontSize >= 6)
            {
                Preferences.Set("LORMETROFontSize", FontSize.ToString());
            }
            else
            {
                Preferences.Set("LORMETROFontSize", "16");
            }
            if (ButtonSize >= 6)
            {
                Preferences.Set("LORMETROButtonSize", ButtonSize.ToString());
            }
            else
            {
                Preferences.Set("LORMETROButtonSize", "16");
            }

            if (HeaderTabletSize >= 6)
            {
                Preferences.Set("LORMETROHeaderTabletSize", HeaderTabletSize.ToString());
            }
            else
            {
                Preferences.Set("LORMETROHeaderTabletSize", "16");
            }

            if (DetailTabletSize >= 6)
            {
                Preferences.Set("LORMETRODetailTabletSize", DetailTabletSize.ToString());
            }
            else
            {
                Preferences.Set("LORMETRODetailTabletSize", "12");
            }
            if (LblStyleSize >= 6)
            {
                Preferences.Set("LORMETROLblStyleSize", LblStyleSize.ToString());
            }
            else
            {
                Preferences.Set("LORMETROLblStyleSize", "16");
            }
            Preferences.Set("LORMETROPageFooterText", PageFooterText);
            Preferences.Set("LORMETROSaleReportPropId", ReportPropId);
            // Print direction lives outside the bitmask, under its own key as a "1" or "0" string.
            Preferences.Set("LORMETROPrintRTL", lormetroPrintRTL ? "1" : "0");
            Preferences.Set("LORMETROQrCodeSize", QrCodeSize);
            // The toast service is optional; if none is registered the save still completes, just
            // without feedback.
            var tost = DependencyService.Get<IToast>();
            tost?.MakeToast(lang == "ar" ? "تم حفظ الاعدادات" : "Save settings done");
        }


        public void ReadSettingsOptions()
        {
            // Missing string keys load as empty strings, so after this call the text properties
            // are no longer null.
            MyCompanyName = Preferences.Get("LORMETROCompanyName", "");
            MyVATNumber = Preferences.Get("SLSVATNumber", "");
            MyAddress = Preferences.Get("LORMETROAddress", "");
            PrinterName = Preferences.Get("LORMETROPrinterName", "");
            // The stored int is tested bit by bit with the same powers of two used on save. The
            // AND with a long gives a long, and Convert.ToBoolean treats any nonzero result as
            // true. With 18 stored, 18 & 2 = 2 turns option1 on, and 18 & 4 = 0 turns option2 off.
            var option = Preferences.Get("LORMETROSettingsOptions", 0);
            if (Convert.ToBoolean(option & Convert.ToInt64(Math.Pow(2, 1))))
            {
                lormetroOption1 = true;
            }
            else
            {
                lormetroOption1 = false;
            }
            if (Convert.ToBoolean(option & Convert.ToInt64(Math.Pow(2, 2))))
            {
                lormetroOption2 = true;
            }
            else
            {
                lormetroOption2 = false;
            }
            // Tests the bit named by SettingOpt.PrintInvoiceInEnglish, the same enum value the
            // save method uses for this flag, so the two stay aligned through that enum.
            if (Convert.ToBoolean(option & Convert.ToInt64(Math.Pow(2, (int)SettingOpt.PrintInvoiceInEnglish))))
            {
                lormetroOption3 = true;
            }
            else
            {
                lormetroOption3 = false;
            }
            if (Convert.ToBoolean(option & Convert.ToInt64(Math.Pow(2, 4))))
            {
                lormetroPrintAfterSave = true;
            }
            else
            {
                lormetroPrintAfterSave = false;
            }
            if (Convert.ToBoolean(option & Convert.ToInt64(Math.Pow(2, 5))))
            {
                lormetroOptionHTML = true;
            }
            else
            {
                lormetroOptionHTML = false;
            }
            var fsize = Preferences.Get("LORMETROFontSize", "16");
            var font = clsCommon.ToDouble(fsize);
            FontSize = font;
            ButtonSize = clsCommon.ToDouble(Preferences.Get("LORMETROButtonSize", "16"));
            var htsize = Preferences.Get("LORMETROHeaderTabletSize", "16");
            HeaderTabletSize = clsCommon.ToDouble(htsize);
            var dtsize = Preferences.Get("LORMETRODetailTabletSize", "12");
            DetailTabletSize = clsCommon.ToDouble(dtsize);
            var ltsize = Preferences.Get("LORMETROLblStyleSize", "16");
            LblStyleSize = clsCommon.ToDouble(ltsize);
            var ftext = Preferences.Get("LORMETROPageFooterText", "");
            PageFooterText = ftext;
            var rText = Preferences.Get("LORMETROSaleReportPropId", "");
            ReportPropId = rText;
            var printRtl = Preferences.Get("LORMETROPrintRTL", "0");
            // Only the exact string "1" turns right-to-left printing on; any other stored value
            // reads as off.
            lormetroPrintRTL = printRtl == "1" ? true : false;
            // QrCodeSize stays a string and defaults to "200" when the key has never been saved.
            var qrCodeSizeText = Preferences.Get("LORMETROQrCodeSize", "200");
            QrCodeSize = qrCodeSizeText;
        }
    }
}
