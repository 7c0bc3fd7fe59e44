/*
 * ISettings implementation over Xamarin.Essentials Preferences: every value is stored under the
 * name of its enAppSettings member, the typed Get, Set and Clear wrappers do all storage, and the
 * computed properties read Preferences again on each access, so they reflect a change at once. It
 * also keeps the last error code and exception, in memory only, set together by SetError.
 */
using SYRENIA.Client.Common.Helpers;
using SYRENIA.Client.Common.Interfaces;
using System;
using System.Globalization;
using Xamarin.Essentials;

namespace CyriRel.Services
{
    public class Settings : ISettings
    {
        public Errors LastError { get; private set; }
        public Exception LastException { get; private set; }

        public void SetError(Exception ex, Errors errorCode)
        {
            LastException = ex;
            LastError = errorCode;
        }

        public string DebugURL => Get(enAppSettings.DebugURL, "http://127.0.0.1:5000/");
        public string LORMETROServer => Get(enAppSettings.ServerURL, DebugURL);
        /// <summary>
        /// Compares the saved Language, or the device culture's two-letter code when none is saved,
        /// with "ar"; a device in ar-SA with nothing saved gives true.
        /// </summary>
        public bool IsArabic => Get(enAppSettings.Language, CultureInfo.CurrentCulture.TwoLetterISOLanguageName) == "ar";

        /// <summary>
        /// Removes every key named by an enAppSettings member; keys stored under other names are
        /// left in place.
        /// </summary>
        public void ResetSetting()
        {
            foreach (enAppSettings setting in Enum.GetValues(typeof(enAppSettings)))
                Clear(setting);
        }

        /// <summary>
        /// Removes only the three credential keys; every other setting stays.
        /// </summary>
        public void ClearLoginInfo()
        {
            Clear(enAppSettings.UserName);
            Clear(enAppSettings.Password);
            Clear(enAppSettings.RememberMe);
        }

        public void SaveLoginInfo(string userName, string password, bool rememberMe)
        {
            Set(enAppSettings.UserName, userName);
            Set(enAppSettings.Password, password);
            Set(enAppSettings.RememberMe, rememberMe);
        }

        /// <summary>
        /// Each overload uses the same key for a setting, so read a setting with the same type it
        /// was saved with.
        /// </summary>
        public string Get(enAppSettings setting, string defaultValue) => Preferences.Get(setting.ToString(), defaultValue);
        public long Get(enAppSettings setting, long defaultValue) => Preferences.Get(setting.ToString(), defaultValue);
        public int Get(enAppSettings setting, int defaultValue) => Preferences.Get(setting.ToString(), defaultValue);
        public double Get(enAppSettings setting, double defaultValue) => Preferences.Get(setting.ToString(), defaultValue);
        public float Get(enAppSettings setting, float defaultValue) => Preferences.Get(setting.ToString(), defaultValue);
        public bool Get(enAppSettings setting, bool defaultValue) => Preferences.Get(setting.ToString(), defaultValue);
        public DateTime Get(enAppSettings setting, DateTime defaultValue) => Preferences.Get(setting.ToString(), defaultValue);

        public void Set(enAppSettings setting, string newValue) => Preferences.Set(setting.ToString(), newValue);
        public void Set(enAppSettings setting, long newValue) => Preferences.Set(setting.ToString(), newValue);
        public void Set(enAppSettings setting, int newValue) => Preferences.Set(setting.ToString(), newValue);
        public void Set(enAppSettings setting, double newValue) => Preferences.Set(setting.ToString(), newValue);
        public void Set(enAppSettings setting, float newValue) => Preferences.Set(setting.ToString(), newValue);
        public void Set(enAppSettings setting, bool newValue) => Preferences.Set(setting.ToString(), newValue);
        public void Set(enAppSettings setting, DateTime newValue) => Preferences.Set(setting.ToString(), newValue);

        public void Clear(enAppSettings setting) => Preferences.Remove(setting.ToString());
    }
}
