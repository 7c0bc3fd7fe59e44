/*
 * View model of the login page: the constructor takes its services from DependencyService and,
 * when RememberMe was saved, prefills the saved user name and password. LoginCommand calls
 * IMainService.LoginAsync and pushes TasksPage on success; LogIndecator is true while that call
 * runs, and every property setter raises PropertyChanged for binding.
 */
using SYRENIA.Client.Common.Helpers;
using SYRENIA.Client.Common.Interfaces;
using CyriRel.Views;
using System;
using Xamarin.Forms;

namespace CyriRel.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        INavigation navigation;
        ISettings SettingService;
        IMainService appService;
        private string _userName;
        private string _password;
        private bool _savePassword;
        private bool _logIndecator;

        public string UserName { get => _userName; set { _userName = value; OnPropertyChanged(nameof(UserName)); } }
        public string Password { get => _password; set { _password = value; OnPropertyChanged(nameof(Password)); } }
        public bool SavePassword { get => _savePassword; set { _savePassword = value; OnPropertyChanged(nameof(SavePassword)); } }
        public bool LogIndecator { get => _logIndecator; set { _logIndecator = value; OnPropertyChanged(nameof(LogIndecator)); } }
        public Command LoginCommand { get; }

        /// <summary>
        /// DependencyService.Get gives null for an unregistered service, so App's registrations
        /// must run before this constructor.
        /// </summary>
        public LoginViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            SettingService = DependencyService.Get<ISettings>();
            appService = DependencyService.Get<IMainService>();
            // Credentials load only when RememberMe was saved as true; otherwise UserName and
            // Password start null.
            SavePassword = SettingService.Get(enAppSettings.RememberMe, false);
            if (SavePassword)
            {
                UserName = SettingService.Get(enAppSettings.UserName, "");
                Password = SettingService.Get(enAppSettings.Password, "");
            }
            LoginCommand = new Command(OnLoginClicked);
        }

        /// <summary>
        /// async void because Command takes an Action; the catch below is needed since an exception
        /// escaping here could not be awaited or observed by any caller.
        /// </summary>
        async void OnLoginClicked()
        {
            try
            {
                LogIndecator = true;
                // SavePassword is passed through as the remember flag; this class does not save
                // the credentials itself.
                var auth = await appService.LoginAsync(UserName, Password, SavePassword);
                LogIndecator = false;
                // A null result and IsLogin false are both reported as a wrong user name or
                // password.
                if (auth == null || !auth.IsLogin)
                {
                    await Application.Current.MainPage.DisplayAlert("Login", "Invalid user name or password", "OK");
                    return;
                }
                await navigation.PushAsync(new TasksPage());
            }
            catch (Exception ex)
            {
                // Cleared here too, because LoginAsync may throw before the flag is reset above.
                LogIndecator = false;
                await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
