/*
 * Declares an app-settings store combined with last-error tracking: SetError records an Exception
 * together with an Errors code, which LastError and LastException then read back. Settings are
 * typed Get/Set overloads keyed by enAppSettings, and every Get takes a default value.
 */
using System;
using SYRENIA.Client.Common.Helpers;

namespace SYRENIA.Client.Common.Interfaces
{
    public interface ISettings
    {
        Errors LastError { get; }
        Exception LastException { get; }
        void SetError(Exception ex, Errors errorCode);
        string DebugURL { get; }
        string LORMETROServer { get; }
        bool IsArabic { get; }

        void ResetSetting();

        void ClearLoginInfo();
        /// <summary>
        /// SaveLoginInfo receives the password as a plain string along with a rememberMe flag;
        /// ClearLoginInfo takes no arguments.
        /// </summary>
        void SaveLoginInfo(string userName, string password, bool rememberMe);
        /// <summary>
        /// The overload is picked by the compile-time type of defaultValue: Get(key, 0) binds to
        /// the int version, Get(key, 0L) to long, Get(key, 0.0) to double and Get(key, 0f) to
        /// float.
        /// </summary>
        string Get(enAppSettings setting, string defaultValue);
        long Get(enAppSettings setting, long defaultValue);
        int Get(enAppSettings setting, int defaultValue);
        double Get(enAppSettings setting, double defaultValue);
        float Get(enAppSettings setting, float defaultValue);
        bool Get(enAppSettings setting, bool defaultValue);
        DateTime Get(enAppSettings setting, DateTime defaultValue);

        void Set(enAppSettings setting, string newValue);
        void Set(enAppSettings setting, long newValue);
        void Set(enAppSettings setting, int newValue);
        void Set(enAppSettings setting, double newValue);
        void Set(enAppSettings setting, float newValue);
        void Set(enAppSettings setting, bool newValue);
        void Set(enAppSettings setting, DateTime newValue);
        void Clear(enAppSettings setting);
    }
}
