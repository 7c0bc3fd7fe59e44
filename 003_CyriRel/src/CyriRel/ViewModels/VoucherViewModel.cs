using Core.Common.Enums;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using CyriRel.Common;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CyriRel.ViewModels
{
    public class VoucherViewModel : BaseViewModel
    {
        ISettings SettingService;
        IMainService appService;
        private string _voNumber;
        private DateTime _voDate;
        private string _voTime;
        private decimal _voAmount;
        private bool _voCashChecked;
        private bool _voBankChecked;
        private double b_font_Size;
        private double _lblStyleSize;
        private MobileCustomer _customerListSelected;
        public string VoNumber { get => _voNumber; set { _voNumber = value; OnPropertyChanged(nameof(VoNumber)); } }
        public DateTime VoDate { get => _voDate; set { _voDate = value; OnPropertyChanged(nameof(VoDate)); } }
        public string VoTime { get => _voTime; set { _voTime = value; OnPropertyChanged(nameof(VoTime)); } }
        public decimal VoAmount { get => _voAmount; set { _voAmount = value; OnPropertyChanged(nameof(VoAmount)); } }
        public bool VoCashChecked { get => _voCashChecked; set { _voCashChecked = value; OnPropertyChanged(nameof(VoCashChecked)); } }
        public bool VoBankChecked { get => _voBankChecked; set { _voBankChecked = value; OnPropertyChanged(nameof(VoBankChecked)); } }
        public double Font_Size { get => b_font_Size; set { b_font_Size = value; OnPropertyChanged(nameof(Font_Size)); } }
        public double LblStyleSize { get => _lblStyleSize; set { _lblStyleSize = value; OnPropertyChanged(nameof(LblStyleSize)); } }

        public MobileCustomer CustomerListSelected
        {
            get { return _customerListSelected; }
            set
            {
                if (_customerListSelected != value)
                {
                    SetProperty(ref _customerListSelected, value);
                }
            }
        }

        public bool IsArab { get; set; }
        public MobileCustomer CustomerSelected { get; set; }

        public Command OnSaveVoucherCommand { get; }
        public Command OnNewVoucherCommand { get; }
        string lang = "en";
        public VoucherViewModel()
        {
            SettingService = DependencyService.Get<ISettings>();
            lang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            IsArab = lang == "ar" ? true : false;
            appService = DependencyService.Get<IMainService>();
            VoCashChecked = true;
            VoBankChecked = false;
            var fsize = Preferences.Get("LORMETROFontSize", "16");
            Font_Size = clsCommon.ToDouble(fsize);
            var ltsize = Preferences.Get("LORMETROLblStyleSize", "16");
            LblStyleSize = clsCommon.ToDouble(ltsize);
            // Create Commands
            OnSaveVoucherCommand = new Command(OnSaveVoucherCommandClicked);
            OnNewVoucherCommand = new Command(OnNewVoucherCommandClicked);
            // The call is async void, so the constructor returns before the number arrives.
            // VoNumber stays null until NextPaymentVoucherNumber completes, and a failure there
            // surfaces only as an alert.
            OnNewVoucherCommandClicked();
        }

        async void OnNewVoucherCommandClicked()
        {
            try
            {
                var number = await appService.NextPaymentVoucherNumber();
                VoNumber = $"{number}";
                VoDate = DateTime.Now.Date;
                VoTime = DateTime.Now.ToString("HH:mm");
                VoAmount = 0.0M;
                // This placeholder uses Guid.Empty to mean no customer chosen. The same literal is
                // repeated after a successful save, so keep both in step.
                CustomerListSelected = new MobileCustomer
                {
                    Id = Guid.Empty,
                    NameEnglish = "Not selected",
                    NameOther = "غير محدد",
                    Code = ""
                };
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "Ok");
            }
        }
        async void OnSaveVoucherCommandClicked()
        {
            try
            {
                // Validation reads CustomerSelected, which this class never sets. It must be
                // assigned from outside, and the CustomerListSelected placeholder does not satisfy
                // it.
                if (CustomerSelected == null)
                {
                    await Application.Current.MainPage.DisplayAlert("Error saving", IsArab ? " ?الزبون غير محدد" : "Customer not selected ?", "Ok");
                    return;
                }
                if (VoAmount <= 0)
                {
                    await Application.Current.MainPage.DisplayAlert("Error saving", IsArab ? "قيمة السند غير صحيحة ؟" : "Amount not currect?", "Ok");
                    return;
                }
                // VoNumber must parse as an int; non-numeric text throws and is reported by the
                // catch below. The saved Date is DateTime.Now, so VoDate and VoTime are for
                // display only and edits to them are not stored.
                var CustomerId = CustomerSelected.Id;
                var header = new MobilPaymentVoucher
                {
                    Id = Guid.NewGuid(),
                    Date = DateTime.Now,
                    Number = Convert.ToInt32(VoNumber),
                    CustomerId = CustomerId,
                    PaymentType = VoCashChecked? enumPaymentMethodType.CASH : enumPaymentMethodType.BANK_TRANSFER,
                    Amount = VoAmount
                };
                var r = await SaveVoucherData(header);
                // The form is reset only after a successful save. On failure the entered values
                // stay so the user can retry, and no alert is shown for a false result.
                if (r)
                {
                    var number = await appService.NextPaymentVoucherNumber();
                    VoNumber = $"{number}";
                    VoDate = DateTime.Now.Date;
                    VoTime = DateTime.Now.ToString("HH:mm");
                    VoAmount = 0.0M;
                    CustomerListSelected = new MobileCustomer
                    {
                        Id = Guid.Empty,
                        NameEnglish = "Not selected",
                        NameOther = "غير محدد",
                        Code = ""
                    };
                }
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert("Error saving", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Any exception from AddPaymentVoucher is swallowed and turned into false, so callers
        /// cannot tell a thrown error from a refused save.
        /// </summary>
        public async Task<bool> SaveVoucherData(MobilPaymentVoucher voucher)
        {
            try
            {
                var result = await appService.AddPaymentVoucher(voucher);
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
