/*
 * Inherits every member of MobileItem and adds none of its own.
 */
namespace SYRENIA.Client.Common.Models
{
    public class MobileTouchItem : MobileItem
    {
    }
}
