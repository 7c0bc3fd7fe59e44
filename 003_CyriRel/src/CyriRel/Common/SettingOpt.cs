/*
 * An enum whose only member has the explicit value 3.
 */
namespace CyriRel.Common
{
    public enum SettingOpt
    {
        PrintInvoiceInEnglish = 3
    }
}
