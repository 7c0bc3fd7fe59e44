/*
 * Names six setting keys. Each Description attribute repeats its member's name, so the description
 * and ToString give the same text.
 */
using System.ComponentModel;

namespace SYRENIA.Client.Common.Helpers
{
    public enum enAppSettings
{
        [Description("DebugURL")]
        DebugURL,
        [Description("ServerURL")]
        ServerURL,
        [Description("Language")]
        Language,
        [Description("UserName")]
        UserName,
        [Description("Password")]
        Password,
        [Description("RememberMe")]
        RememberMe
    }
}
